#!/bin/sh
# The runner script for the DALI stand-in: a socat pty pair with the stand-in DALI-485 gateway
# (stubs/DaliGateway, with its simulated gear) on one end, and the program or its tests on the other.
#   dali-bus.sh gateway LINK [gear...]  stand-in on LINK.gw, the program's side is LINK; its output
#                                       is this script's; stops when this script's stdin closes
#   dali-bus.sh start [gear...]         builds, runs the program on a fresh bus (default 6:0 8:1 6:-)
#   dali-bus.sh test                    dotnet test DaliController.slnx with LD_PRELOAD set
# A gear is TYPE:ADDR: device type 0-254 (6 LED, 8 colour), short address 0-63 or - for none.
set -u
stubs=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$stubs")
so=$stubs/bin/libptyioctl.so
exe=$stubs/DaliGateway/bin/Debug/net48/DaliGateway.exe
socat_pid= gw_pid= cat_pid= link= tmp=

build_so() {
    if [ ! -f "$so" ] || [ "$stubs/ptyioctl.c" -nt "$so" ]; then
        mkdir -p "$stubs/bin" &&
            gcc -shared -fPIC -O2 -o "$so.$$" "$stubs/ptyioctl.c" -ldl &&
            mv -f "$so.$$" "$so" || exit 1
    fi
}

build_gw() {
    [ -f "$exe" ] || dotnet build "$stubs/DaliGateway" -v q >&2 || exit 1
}

# bus LINK LOG gear...: socat pair LINK <-> LINK.gw, the stand-in on LINK.gw (LOG - = stdout).
bus() {
    link=$1 log=$2
    shift 2
    rm -f "$link" "$link.gw"
    socat pty,raw,echo=0,link="$link" pty,raw,echo=0,link="$link.gw" &
    socat_pid=$!
    n=0
    while [ ! -e "$link" ] || [ ! -e "$link.gw" ]; do
        n=$((n + 1))
        [ $n -le 100 ] || { echo "dali-bus.sh: socat made no $link" >&2; exit 1; }
        sleep 0.1
    done
    if [ "$log" = - ]; then
        mono "$exe" "$link.gw" "$@" &
    else
        mono "$exe" "$link.gw" "$@" >"$log" 2>&1 &
    fi
    gw_pid=$!
}

stop() {
    [ -z "$gw_pid" ] || kill "$gw_pid" 2>/dev/null
    [ -z "$socat_pid" ] || kill "$socat_pid" 2>/dev/null
    [ -z "$cat_pid" ] || kill "$cat_pid" 2>/dev/null
    wait
    [ -z "$link" ] || rm -f "$link" "$link.gw"
    [ -z "$tmp" ] || rm -rf "$tmp"
}
trap stop EXIT
trap 'exit 129' HUP
trap 'exit 130' INT
trap 'exit 143' TERM

# Runs a command under xvfb-run when there is no X display.
x11() {
    if [ -z "${DISPLAY:-}" ]; then xvfb-run -a "$@"; else "$@"; fi
}

case ${1:-} in
gateway)
    [ $# -ge 2 ] || { echo "usage: $0 gateway LINK [gear...]" >&2; exit 2; }
    l=$2
    shift 2
    build_so
    build_gw
    bus "$l" - "$@"
    # cat in the background on a copy of stdin, so that a signal also ends the wait
    exec 3<&0
    cat <&3 >/dev/null &
    cat_pid=$!
    wait "$cat_pid"
    ;;
start)
    shift
    [ $# -gt 0 ] || set -- 6:0 8:1 6:-
    dotnet build "$root/DaliController.slnx" -v q || exit 1
    build_so
    tmp=$(mktemp -d)
    bus "$tmp/dali" "$tmp/gateway.log" "$@"
    echo "gateway log: $tmp/gateway.log"
    n=0
    until grep -qx ready "$tmp/gateway.log" 2>/dev/null; do
        n=$((n + 1))
        [ $n -le 300 ] && kill -0 "$gw_pid" 2>/dev/null || { cat "$tmp/gateway.log" >&2; exit 1; }
        sleep 0.1
    done
    cd "$root" && x11 env LD_PRELOAD="$so" mono bin/Debug/net48/DaliController.exe "$tmp/dali"
    exit $?
    ;;
test)
    build_so
    export LD_PRELOAD="$so"
    cd "$root" && x11 dotnet test DaliController.slnx
    exit $?
    ;;
*)
    echo "usage: $0 gateway LINK [gear...] | start [gear...] | test" >&2
    exit 2
    ;;
esac
