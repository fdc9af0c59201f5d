using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaliController.Tests
{
    /// <summary>
    /// The stand-in gateway with the given gear (stubs/dali-bus.sh gateway), and the form joined to
    /// its pty as Main joins it, shown so that its buttons can be clicked.
    /// </summary>
    public sealed class DaliBus : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Link;
        public DaliForm Form;
        readonly Process gateway;

        public DaliBus(params string[] gear) : this(true, gear)
        {
        }

        public DaliBus(bool openForm, params string[] gear)
        {
            string folder = Path.Combine(Path.GetTempPath(), "dali-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Link = Path.Combine(folder, "dali");
            gateway = Process.Start(new ProcessStartInfo("sh", Root + "/stubs/dali-bus.sh gateway " + Link + " " + string.Join(" ", gear))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            string line;
            while ((line = gateway.StandardOutput.ReadLine()) != "ready")
                Assert.True(line != null, "the stand-in gateway did not start");
            new Thread(() => gateway.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
            if (openForm)
            {
                Form = new DaliForm(Link);
                Form.Show();
                Application.DoEvents();
            }
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/dali-bus.sh")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public string Text(string name)
        {
            return Form.Controls.Find(name, true)[0].Text;
        }

        /// <summary>The actual level that Read variables shows.</summary>
        public string ActualLevel()
        {
            Click("buttonReadVariables");
            return Text("textBoxActualDimLevel");
        }

        public void SetText(string name, string text)
        {
            Form.Controls.Find(name, true)[0].Text = text;
        }

        /// <summary>Shows the control's tab page, then clicks it as a user would.</summary>
        public void Click(string name)
        {
            Button button = Find<Button>(name);
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
            {
                TabPage page = parent as TabPage;
                if (page != null)
                    ((TabControl)page.Parent).SelectedTab = page;
            }
            Application.DoEvents();
            button.PerformClick();
            Application.DoEvents();
        }

        public void Tick(string name, bool ticked)
        {
            Find<CheckBox>(name).Checked = ticked;
        }

        /// <summary>
        /// Moves a scroll bar and raises its Scroll events as a mouse drag does under Mono: the
        /// mouse stays captured until after the EndScroll event.
        /// </summary>
        public void Scroll(string name, int value)
        {
            ScrollBar bar = Find<ScrollBar>(name);
            MethodInfo onScroll = typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance);
            bar.Capture = true;
            bar.Value = value;
            onScroll.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbTrack, value) });
            onScroll.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.EndScroll, value) });
            bar.Capture = false;
        }

        TreeView Tree
        {
            get { return Find<TreeView>("treeViewDali"); }
        }

        /// <summary>The texts under the devices root of the tree.</summary>
        public string[] Devices()
        {
            return Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        /// <summary>The texts under group g's node.</summary>
        public string[] Group(int g)
        {
            return Tree.Nodes[1].Nodes[g].Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        /// <summary>Selects the device at short address n (-1: the devices root, all gear).</summary>
        public void Select(int n)
        {
            Tree.SelectedNode = n < 0 ? Tree.Nodes[0] : Tree.Nodes[0].Nodes[(n << 1).ToString()];
            Application.DoEvents();
        }

        /// <summary>Runs action, closing each message box it shows; returns their captions.</summary>
        public static string Closing(Action action)
        {
            string captions = "";
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => !(form is DaliForm)).ToArray())
                {
                    captions += box.Text + ";";
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return captions;
        }

        public void Dispose()
        {
            if (Form != null)
                Form.Dispose();
            gateway.StandardInput.Close();
            gateway.WaitForExit(10000);
            Directory.Delete(Path.GetDirectoryName(Link), true);
        }
    }
}
