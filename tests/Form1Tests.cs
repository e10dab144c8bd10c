/*
 * Drives Form1 through its real controls. Each test writes text files under a fresh temporary
 * folder, points the form's folder dialog there and clicks buttons with PerformClick. It then
 * checks the text boxes, the list, file contents and the message texts that Dialogs recorded.
 * Dialogs closes any other form on a timer, so a modal box shown during a click is dismissed
 * instead of blocking the test. StartTests runs the full application loop once. Parallelization is
 * off because all tests share Application.OpenForms and the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Together_Chg_Server;
using Together_Chg_Server.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Together_Chg_Server.Tests
{
    // Closes every modal form but Form1 (MsgBox, the folder dialog) and keeps the message boxes' texts.
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Texts in the order the timer closed the forms; forms lacking msgbox_text are closed but
        /// not recorded.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A Forms timer ticks on the UI thread, and only while messages are pumped, such as inside
        /// a modal box's own loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += (sender, e) =>
            {
                // ToList copies first because closing a form removes it from OpenForms during the
                // loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                {
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                        Messages.Add((string)text.GetValue(open));
                    open.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public sealed class StartTests
    {
        [Fact]
        public void StartRunsForm1AsMainFormUntilItCloses()
        {
            Form main = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // At the first tick the main form is the only open form, so index 0 is it.
                    main = Application.OpenForms[0];
                    main.Close();
                };
                timer.Start();
                // Blocks until the main form closes; the timer's close ends the run.
                MyProject.Application.Run(new string[0]);
            }
            Assert.IsType<Form1>(main);
            Assert.True(main.IsDisposed);
        }
    }

    public sealed class Form1Tests : IDisposable
    {
        /// <summary>
        /// Expected result: Txt_old shows the text between '@' and '/', here "host:20000".
        /// </summary>
        private const string Marker = "//CaliberRM user@host:20000/proj";
        /// <summary>
        /// Random name gives each test an empty folder; Dispose deletes it with its contents.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Form1 form = new Form1();
        private readonly Dialogs dialogs = new Dialogs();

        public Form1Tests()
        {
            Directory.CreateDirectory(root);
            // Shown so controls exist and PerformClick works.
            form.Show();
        }

        public void Dispose()
        {
            dialogs.Dispose();
            form.Close();
            Directory.Delete(root, true);
        }

        private T Get<T>(string name) where T : Control
        {
            // Looks only at direct children by Name; an unknown name yields null, and the test
            // fails later on use.
            return (T)form.Controls[name];
        }

        private string Write(string name, string text)
        {
            string file = Path.Combine(root, name);
            // Creates parent folders so nested names such as sub/deeper/b.txt can be written.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        private void Browse()
        {
            // Presets the private dialog's path; the test then expects Button1 to copy that path
            // into Txt_path.
            var dialog = (FolderBrowserDialog)typeof(Form1).GetField("FolderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            dialog.SelectedPath = root;
            Get<Button>("Button1").PerformClick();
        }

        [Fact]
        public void BrowseListsFilesAndFindsOldServer()
        {
            Write("a.txt", "no server here");
            Write("b.txt", "head\n" + Marker + "\n");
            Browse();
            Assert.Equal(root, Get<TextBox>("Txt_path").Text);
            // Sorted because the listing order is not fixed.
            Assert.Equal(new[] { "a.txt", "b.txt" }, Get<ListBox>("ListBox1").Items.Cast<string>().OrderBy(n => n));
            Assert.Equal("host:20000", Get<TextBox>("Txt_old").Text);
            Assert.Empty(dialogs.Messages);
        }

        [Fact]
        public void BrowseWithoutMarkerSaysServerNotFound()
        {
            // Same server text without the marker prefix, so nothing is found and a message is
            // expected.
            Write("a.txt", "user@host:20000/proj");
            Browse();
            Assert.Equal("", Get<TextBox>("Txt_old").Text);
            Assert.Equal(new[] { "Server Info cannot be found!!" }, dialogs.Messages);
        }

        [Fact]
        public void CheckBoxSwitchesBetweenListedFilesAndWholeProject()
        {
            var check = Get<CheckBox>("CheckBox1");
            check.Checked = true;
            // Checked enables per-file change and the list and disables the whole-folder button;
            // unchecked reverses all three.
            Assert.True(Get<Button>("cmd_Change").Enabled && Get<ListBox>("ListBox1").Enabled);
            Assert.False(Get<Button>("Button2").Enabled);
            check.Checked = false;
            Assert.False(Get<Button>("cmd_Change").Enabled || Get<ListBox>("ListBox1").Enabled);
            Assert.True(Get<Button>("Button2").Enabled);
        }

        [Fact]
        public void ChangeRewritesListedFilesHoldingOldServer()
        {
            // Both the marker's server and the bare second "host:20000" must be replaced; the
            // other file stays as written.
            string model = Write("model.txt", Marker + " and host:20000 again");
            string other = Write("other.txt", "elsewhere:1/p");
            Browse();
            Get<CheckBox>("CheckBox1").Checked = true;
            Get<TextBox>("Txt_new").Text = "new:3";
            Get<Button>("cmd_Change").PerformClick();
            Assert.Equal("//CaliberRM user@new:3/proj and new:3 again", File.ReadAllText(model));
            Assert.Equal("elsewhere:1/p", File.ReadAllText(other));
            Assert.Equal(new[] { "Operation Complete" }, dialogs.Messages);
        }

        [Fact]
        public void ChangeWithoutNewServerChangesNothing()
        {
            string model = Write("model.txt", Marker);
            Browse();
            Get<CheckBox>("CheckBox1").Checked = true;
            // Txt_new stays empty, so the click must leave files untouched.
            Get<Button>("cmd_Change").PerformClick();
            Assert.Equal(Marker, File.ReadAllText(model));
            Assert.Equal(new[] { "No server specified !!" }, dialogs.Messages);
        }

        [Fact]
        public void ChangeAllRewritesFilesInFolderAndSubfoldersAtEveryDepth()
        {
            string top = Write("model.txt", Marker);
            string sub = Write(Path.Combine("sub", "a.txt"), "x@host:20000/p");
            string deeper = Write(Path.Combine("sub", "deeper", "b.txt"), "y@host:20000/q");
            Browse();
            Get<TextBox>("Txt_new").Text = "new:3";
            // Button2 is expected to reach the top folder and subfolders two levels down.
            Get<Button>("Button2").PerformClick();
            Assert.Equal("x@new:3/p", File.ReadAllText(sub));
            Assert.Equal("y@new:3/q", File.ReadAllText(deeper));
            Assert.Equal("//CaliberRM user@new:3/proj", File.ReadAllText(top));
            Assert.Equal(new[] { "Operation Complete" }, dialogs.Messages);
        }

        [Fact]
        public void ChangeAllOnMissingPathSaysInvalidPath()
        {
            // Fields are set by hand here; no Browse, so the path does not exist.
            Get<TextBox>("Txt_path").Text = Path.Combine(root, "missing");
            Get<TextBox>("Txt_old").Text = "host:20000";
            Get<TextBox>("Txt_new").Text = "new:3";
            Get<Button>("Button2").PerformClick();
            // An invalid path still ends with the completion message.
            Assert.Equal(new[] { "Invalid path!", "Operation Complete" }, dialogs.Messages);
        }
    }
}
