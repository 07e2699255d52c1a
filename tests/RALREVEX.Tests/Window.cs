/*
 * Runs the application's main form on its own STA thread and gives tests a way to act on its
 * controls by field name. A 20 ms WinForms timer on that thread calls Answer whenever messages are
 * pumped, whether by Until, DoEvents or a modal dialog's loop. Answer closes whatever would block
 * the test. Exceptions from the test body or from an OnDialog handler are carried back and
 * rethrown on the calling thread after the STA thread ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FendaVel;
using Microsoft.PointOfService;

namespace RALREVEX.Tests
{
    /// <summary>
    /// RALREVEX's main window as Main creates it (new RALREVEXTest() on an STA thread, shown), with
    /// its controls reached by name. What would wait for a user is answered on the window's own
    /// thread: each message box is recorded in Messages and closed, each file dialog opens
    /// FileToOpen, and any other dialog is handed to OnDialog and then closed.
    /// </summary>
    internal sealed class Window
    {
        /// <summary>
        /// Get adds DeclaredOnly and walks the base types itself, because GetField does not return
        /// private fields declared in a base class.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Answer uses this to handle each form once; Add returns false for a form that is still
        /// open from an earlier tick.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Holds the first exception thrown by an OnDialog handler. Run reports it in place of the
        /// test's own failure.
        /// </summary>
        private Exception dialogFailure;

        public RALREVEXTest Form { get; private set; }
        public List<string> Messages { get; } = new List<string>();
        public string FileToOpen { get; set; }
        public Action<Form> OnDialog { get; set; }

        public static void Run(Action<Window> test)
        {
            // Set on the STA thread and read only after Join, so the caller sees the final value.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var window = new Window();
                // The timer is started before the form is built, so a message box shown while the
                // constructor runs is answered from its modal loop.
                var timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (sender, e) => window.Answer();
                timer.Start();
                try
                {
                    window.Form = new RALREVEXTest();
                    window.Form.Show();
                    // Lets the messages queued by Show run before the test touches the controls.
                    Application.DoEvents();
                    test(window);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    // Form is still null if the constructor threw.
                    if (window.Form != null)
                        window.Form.Close();
                    timer.Dispose();
                }
                failure = window.dialogFailure ?? failure;
            });
            // WinForms needs a single-threaded apartment, in particular for its common dialogs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Searches from the object's runtime type up through its base types and returns the first
        /// field with that name.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public T Get<T>(string name)
        {
            return Get<T>(Form, name);
        }

        public PosPrinter Printer
        {
            get { return Get<PosPrinter>("objPOSPrinter"); }
        }

        public string Status
        {
            get { return Get<StatusBar>("sbRALREVEX").Text; }
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void Type(string box, string text)
        {
            Get<Control>(box).Text = text;
        }

        public void Tick(string checkBox, bool on)
        {
            Get<CheckBox>(checkBox).Checked = on;
        }

        public void Choose(string combo, string item)
        {
            Get<ComboBox>(combo).SelectedItem = item;
        }

        /// <summary>The mark the window's ErrorProvider sets on a box ("" when none).</summary>
        public string Error(string box)
        {
            return Get<ErrorProvider>("prov").GetError(Get<Control>(box));
        }

        /// <summary>Pumps the window's messages until the condition holds (false after 10 s).</summary>
        public static bool Until(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            // Sleeping 20 ms a round gives at most about 500 rounds. The condition is checked once
            // more at the end, so a change that arrives during the last round still counts.
            while (!condition() && clock.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public void OpenClaimEnable()
        {
            // Follows the POS for .NET order: the device is opened, then claimed, then enabled.
            Click("btnOpen");
            Click("btnClaim");
            Tick("chkDeviceEnabled", true);
        }

        private void Answer()
        {
            // The list is copied first because answering closes forms and would change OpenForms
            // while it is being enumerated.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open == Form || !answered.Add(open))
                    continue;
                string kind = open.GetType().Name;
                // The dialog kinds are matched by runtime type name, and their private fields are
                // read by name through Get.
                if (kind == "MessageBoxForm")
                {
                    Messages.Add(Get<string>(open, "msgbox_text"));
                    // Setting DialogResult on a modal form ends its modal loop and closes it.
                    open.DialogResult = DialogResult.OK;
                }
                else if (kind == "DialogForm")
                {
                    var dialog = Get<FileDialog>(open, "owner");
                    if (FileToOpen == null)
                    {
                        Get<Button>(dialog, "cancelButton").PerformClick();
                        continue;
                    }
                    // Fills the file-name box and presses the open button, as a user would.
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = FileToOpen;
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                }
                else
                {
                    // Driven from the dialog's own message loop, not from this tick, so that the
                    // message boxes it shows are answered too.
                    Form dialog = open;
                    dialog.BeginInvoke(new Action(delegate
                    {
                        try
                        {
                            if (OnDialog != null)
                                OnDialog(dialog);
                        }
                        catch (Exception e)
                        {
                            // The exception is kept rather than rethrown, so it does not escape
                            // into the dialog's message loop. Close still runs, so the modal loop
                            // ends.
                            dialogFailure = dialogFailure ?? e;
                        }
                        dialog.Close();
                    }));
                }
            }
        }
    }
}
