/*
 * Starts the configurator's main form on its own STA thread inside a temporary copy of the needed
 * program files, then drives it through reflection. A WinForms timer on that thread runs Dismiss
 * every 50 ms, including inside the modal loops of message boxes and dialogs. Dismiss records each
 * message box text and answers it with Answer. It gives file and folder dialogs the paths queued
 * in Files and closes any other dialog. Call, Click, Get and Set reach the form's non-public
 * members by name, and Pump lets queued messages run between steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enkm_Configurator.Tests
{
    /// <summary>
    /// The program's main form in a fresh copy of the program folder, on its own STA thread.
    /// Message boxes are recorded and answered, file and folder dialogs are given the queued paths.
    /// </summary>
    public sealed class FormHarness
    {
        /// <summary>
        /// Instance members only, public or not: every reflective lookup here uses it, so static
        /// members of the form are not found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public EnkmConfigurator Form;
        public string Dir;
        /// <summary>
        /// Filled by Dismiss in the order the boxes appear, and cleared once after startup.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Each file or folder dialog takes one path. A dialog that opens while the queue is empty
        /// is closed instead, as a cancel.
        /// </summary>
        public readonly Queue<string> Files = new Queue<string>();
        /// <summary>
        /// Button text a message box is answered with. A box that has no such button gets OK.
        /// </summary>
        public DialogResult Answer = DialogResult.No;

        /// <summary>
        /// Starts the program and runs the test on it.
        /// </summary>
        public static void Run(Action<FormHarness> test)
        {
            // Written by the form thread and read only after Join has returned.
            Exception error = null;
            FormHarness h = new FormHarness();
            Thread thread = new Thread(() =>
            {
                // Stop runs in finally, so the form is closed and the folder deleted even when the
                // test throws.
                try { h.Start(); test(h); }
                catch (Exception e) { error = e; }
                finally { h.Stop(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If the thread is still running after three minutes, the test fails here and does not
            // hang.
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the form test did not finish");
            if (error != null)
                throw new Exception("messages: " + string.Join(" | ", h.Messages), error);
        }

        void Start()
        {
            Dir = Path.Combine(Path.GetTempPath(), "enkm-" + Guid.NewGuid().ToString("N"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                // The separator trimmed is '/', so the relative path expects a Unix-style base
                // directory.
                string rel = file.Substring(bin.Length).TrimStart('/');
                // Only the configuration files and these three folder trees are copied, not the
                // whole output folder.
                if (rel == "config.c3" || rel == "paramDict.xml" || rel.StartsWith("Модели устройств") || rel.StartsWith("Версии ЭНКМ/ЭНКМ") || rel.StartsWith("Шаблоны настроек"))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, rel)));
                    File.Copy(file, Path.Combine(Dir, rel));
                }
            }
            // An empty "Edit" folder under the versions folder, created because it is not copied.
            Directory.CreateDirectory(Path.Combine(Dir, "Версии ЭНКМ", "Edit"));
            // Relative paths the form opens now resolve inside the copy.
            Environment.CurrentDirectory = Dir;

            // Created on this STA thread, so its ticks reach Dismiss through the same message loop
            // the dialogs pump.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => Dismiss();
            timer.Start();
            Form = new EnkmConfigurator();
            // Set before Show, so Load already sees the copy's folder.
            Set("PathEXE", Dir);
            Form.Show();
            Pump();
            // The test host's own arguments reach Load as a file name: that message is not the test's.
            Messages.Clear();
        }

        void Stop()
        {
            if (Form != null && !Form.IsDisposed)
            {
                // A No answer is given to any prompt shown while closing.
                Answer = DialogResult.No;
                Form.Close();
                Form.Dispose();
            }
            // A cleanup failure is ignored so it does not hide the test's own result.
            try { Directory.Delete(Dir, true); } catch { }
        }

        /// <summary>Lets the form handle what is queued.</summary>
        public void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // The do-while makes even Pump(0) handle messages once.
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        void Dismiss()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Skips the main form and hidden forms, so only open dialogs and message boxes are
                // handled.
                if (f == Form || !f.Visible)
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    // The button array can hold null slots, which are dropped. For example, Answer
                    // = Yes on a box with only an OK button gives OK.
                    Button[] buttons = ((Button[])f.GetType().GetField("buttons", Any).GetValue(f)).Where(b => b != null).ToArray();
                    f.DialogResult = buttons.Any(b => b.Text == Answer.ToString()) ? Answer : DialogResult.OK;
                    continue;
                }
                // A file dialog is matched by comparing its private form field with the open
                // window.
                FileDialog dialog = new[] { "openFile", "saveFile" }.Select(n => (FileDialog)Get(n))
                    .FirstOrDefault(d => typeof(FileDialog).GetField("form", Any).GetValue(d) == f);
                FolderBrowserDialog folder = Get<FolderBrowserDialog>("folderBrowser");
                // The folder dialog is checked first. Without a queued path it falls through and
                // may be closed below.
                if (typeof(FolderBrowserDialog).GetField("form", Any).GetValue(folder) == f && Files.Count > 0)
                {
                    folder.SelectedPath = Files.Dequeue();
                    ((Button)typeof(FolderBrowserDialog).GetField("okButton", Any).GetValue(folder)).PerformClick();
                }
                else if (dialog != null && Files.Count > 0)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = Files.Dequeue();
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                }
                else
                    f.Close();
            }
        }

        public object Call(string method, params object[] args)
        {
            // Takes the first method with that name and argument count, so same-count overloads
            // cannot be told apart.
            MethodInfo m = typeof(EnkmConfigurator).GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            // Unwraps the reflection wrapper so the test sees the form's own exception type.
            try { return m.Invoke(Form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Clicks a menu item, button or handler by the name of the form's handler method.</summary>
        public void Click(string handler)
        {
            // Passes the form itself as sender, with empty event args.
            Call(handler, Form, EventArgs.Empty);
            Pump();
        }

        public object Get(string field)
        {
            return typeof(EnkmConfigurator).GetField(field, Any).GetValue(Form);
        }

        public T Get<T>(string field)
        {
            return (T)Get(field);
        }

        public void Set(string field, object value)
        {
            typeof(EnkmConfigurator).GetField(field, Any).SetValue(Form, value);
        }

        public TreeView Tree { get { return Get<TreeView>("treeViewObject"); } }

        /// <summary>Opens a file the way "Открыть" does, answering its dialog.</summary>
        public TreeNode Open(string path)
        {
            Files.Enqueue(path);
            Click("btnOpenObject_Click");
            // Expects the open to add a root node with at least one child. The last child of the
            // last root node is returned.
            TreeNode obj = Tree.Nodes[Tree.Nodes.Count - 1];
            return obj.Nodes[obj.Nodes.Count - 1];
        }

        /// <summary>Selects a node as a click on it does, and lets the panels show.</summary>
        public void Select(TreeNode node)
        {
            Tree.SelectedNode = node;
            Pump();
        }

        public string Template(string name)
        {
            // Points at a template file in the copied versions folder.
            return Path.Combine(Dir, "Версии ЭНКМ", name + ".enkm");
        }
    }
}
