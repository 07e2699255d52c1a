using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace DeviceManager.Tests
{
    /// <summary>
    /// Runs a test on an STA thread against the main window as Main creates it, in the install
    /// folder bin/ (where the test assembly lies). It keeps Configuration.xml, Font.xml,
    /// DeviceManager.exe.config and the OPOS POSPrinter registry key as they were and puts them
    /// back afterwards; each test starts from the shipped empty Configuration.xml.
    /// </summary>
    internal sealed class Window
    {
        public const string OposKey = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";
        public static readonly string Bin = Path.GetDirectoryName(typeof(Window).Assembly.Location);
        public static readonly string ConfigurationXml = Path.Combine(Bin, "Configuration.xml");
        public static readonly string FontXml = Path.Combine(Bin, "Font.xml");
        public static readonly string ExeConfig = Path.Combine(Bin, "DeviceManager.exe.config");

        public readonly DeviceManager Form;
        private readonly Queue<string> replies = new Queue<string>();
        /// <summary>Replies queued for dialogs that have not come (yet).</summary>
        public Queue<string> Pending
        {
            get { return replies; }
        }
        /// <summary>Message box texts and dialog titles seen, in order.</summary>
        public readonly List<string> Shown = new List<string>();
        /// <summary>Dialogs that came with no reply queued; Run fails the test on any.</summary>
        public readonly List<string> Unexpected = new List<string>();

        private Window()
        {
            Form = new DeviceManager();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate { AnswerDialog(); };
            timer.Start();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the test with a new main window, shown (so Load has run), on an STA thread.
        /// </summary>
        public static void Run(Action<Window> test)
        {
            var saved = new[] { ConfigurationXml, FontXml, ExeConfig }.ToDictionary(f => f, File.ReadAllBytes);
            var savedKeys = ReadOposKeys();
            Exception failure = null;
            Window window = null;
            var thread = new Thread(() =>
            {
                try
                {
                    File.WriteAllText(ConfigurationXml, "<PointOfServiceConfig />\n");
                    window = new Window();
                    test(window);
                    Assert.Empty(window.Unexpected);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    if (window != null && !window.Form.IsDisposed)
                    {
                        window.Form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            foreach (var file in saved)
            {
                File.WriteAllBytes(file.Key, file.Value);
            }
            WriteOposKeys(savedKeys);
            if (failure != null)
            {
                throw new Exception("Failed on the window thread; dialogs nobody expected: [" +
                    (window == null ? "" : string.Join("] [", window.Unexpected)) + "]", failure);
            }
        }

        /// <summary>The next message box or dialog is closed with the button of this text.</summary>
        public void Reply(string button)
        {
            replies.Enqueue(button);
        }

        private void AnswerDialog()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog == Form || !dialog.Visible)
                {
                    continue;
                }
                var field = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                string text = field != null ? (string)field.GetValue(dialog) : dialog.Text;
                var buttons = dialog.Controls.OfType<Button>().ToList();
                if (replies.Count == 0)
                {
                    // A dialog the test did not expect: it is closed so that the test goes on and
                    // fails on it.
                    Unexpected.Add(text + Environment.NewLine + Environment.StackTrace);
                    buttons.Last().PerformClick();
                    continue;
                }
                Shown.Add(text);
                string reply = replies.Dequeue();
                buttons.First(b => b.Text.Replace("&", "") == reply).PerformClick();
            }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(DeviceManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(DeviceManager).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a button, first bringing up the tab page it is on, as a user does.</summary>
        public void Click(string button)
        {
            var control = Get<Button>(button);
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                {
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
                }
            }
            control.PerformClick();
            Application.DoEvents();
        }

        public void Toolbar(string text)
        {
            var toolbar = Get<ToolBar>("tbPOSPrinter");
            var button = toolbar.Buttons.Cast<ToolBarButton>().First(b => b.Text.Trim() == text);
            Call("tbPOSPrinter_ButtonClick", toolbar, new ToolBarButtonClickEventArgs(button));
            Application.DoEvents();
        }

        public void Select(string combo, string item)
        {
            var box = Get<ComboBox>(combo);
            box.SelectedIndex = box.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(item);
            Application.DoEvents();
        }

        public void Type(string textBox, string text)
        {
            Get<Control>(textBox).Text = text;
        }

        public TreeNode Node(string text)
        {
            return Get<TreeView>("tvListDevice").Nodes.Cast<TreeNode>().SelectMany(Flatten).FirstOrDefault(n => n.Text == text);
        }

        private static IEnumerable<TreeNode> Flatten(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        /// <summary>Selects a node of the device tree, as a click on it does.</summary>
        public void SelectNode(string text)
        {
            Get<TreeView>("tvListDevice").SelectedNode = Node(text);
            Application.DoEvents();
        }

        /// <summary>
        /// Adds a CPCL device through the toolbar's Add: model, logical name, port type, then
        /// whatever `fill` sets, then Apply answered Yes.
        /// </summary>
        public void Add(string model, string name, string portType, Action fill)
        {
            Toolbar("Add");
            Select("cmbDeviceName", model);
            Type("txtLogicalName", name);
            Select("cmbPortType", portType);
            fill?.Invoke();
            var tabs = Get<TabControl>("tabctrlMain");
            for (int page = 0; page < 3; page++)
            {
                // Apply is enabled once the three pages have been seen (Next, Next).
                tabs.SelectedIndex = page;
            }
            Reply("Yes");
            Click("btnApply");
        }

        /// <summary>Selects a node of the font tree (font view), as a click on it does.</summary>
        public void SelectFont(string text)
        {
            var fonts = Get<TreeView>("tvwFontInfo");
            fonts.SelectedNode = fonts.Nodes.Cast<TreeNode>().SelectMany(Flatten).First(n => n.Text == text);
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the font view, when the toolbar still offers it, and starts a new font under the
        /// language's node (context menu Add Font), filling face, size (CPCL only), height, width,
        /// line height, gap, total width.
        /// </summary>
        public void NewFont(string language, params string[] fields)
        {
            if (Get<ToolBar>("tbPOSPrinter").Buttons.Cast<ToolBarButton>().Any(b => b.Text.Trim() == "Font"))
            {
                Toolbar("Font");
            }
            SelectFont(language);
            Get<MenuItem>("mnuFontAdd").PerformClick();
            var boxes = new[] { "txtFontName", "txtFontSize", "txtFontHeight", "txtFontWidth", "txtLineHeight", "txtInterGap", "txtCharWidth" };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (fields[i] != null)
                {
                    Type(boxes[i], fields[i]);
                }
            }
        }

        /// <summary>Selects the port in a port list; a machine without it gets it listed.</summary>
        public void PickPort(string combo, string port)
        {
            var box = Get<ComboBox>(combo);
            if (!box.Items.Contains(port))
            {
                box.Items.Add(port);
            }
            box.SelectedItem = port;
        }

        /// <summary>The properties of a logical device in Configuration.xml, with its Device element.</summary>
        public static Dictionary<string, string> Device(string logicalName, out XmlElement device)
        {
            var doc = new XmlDocument();
            doc.Load(ConfigurationXml);
            device = (XmlElement)doc.SelectSingleNode("//Device[LogicalName/@Name='" + logicalName + "']");
            return device == null ? null : device.SelectNodes("Property").Cast<XmlElement>()
                .GroupBy(p => p.GetAttribute("Name")).ToDictionary(g => g.Key, g => g.Last().GetAttribute("Value"));
        }

        public static Dictionary<string, string> Device(string logicalName)
        {
            XmlElement device;
            return Device(logicalName, out device);
        }

        /// <summary>The values of a logical device's OPOS registry key, or null when it has none.</summary>
        public static Dictionary<string, string> OposKeyOf(string logicalName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(OposKey + "\\" + logicalName))
            {
                return key == null ? null : key.GetValueNames().ToDictionary(n => n, n => (string)key.GetValue(n));
            }
        }

        private static Dictionary<string, Dictionary<string, string>> ReadOposKeys()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(OposKey))
            {
                return key == null ? null : key.GetSubKeyNames().ToDictionary(n => n, OposKeyOf);
            }
        }

        private static void WriteOposKeys(Dictionary<string, Dictionary<string, string>> keys)
        {
            Registry.LocalMachine.DeleteSubKeyTree(OposKey, false);
            if (keys == null)
            {
                return;
            }
            foreach (var device in keys)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(OposKey + "\\" + device.Key))
                {
                    foreach (var value in device.Value)
                    {
                        key.SetValue(value.Key, value.Value);
                    }
                }
            }
        }

        /// <summary>Sets an appSettings value of bin/DeviceManager.exe.config (Run puts the file back).</summary>
        public static void SetAppSetting(string key, string value)
        {
            var doc = new XmlDocument();
            doc.Load(ExeConfig);
            ((XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
            doc.Save(ExeConfig);
        }
    }
}
