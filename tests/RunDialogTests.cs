using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DwrUi.Forms;
using Tool.Common;
using Tool.MainForm;
using Xunit;

namespace Tool.Tests {
    public class RunDialogTests {
        /// <summary>
        /// Reads private designer fields by name, so these names must match the form's fields.
        /// </summary>
        static T Field<T>(Run run, string name) => (T)typeof(Run).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run);

        /// <summary>
        /// Clicks the handler and gives back the texts of the toasts that it showed.
        /// </summary>
        static List<string> Click(Run run, string handler) {
            List<string> toasts = new List<string>();
            // The WinForms timer ticks only while the thread pumps messages. It collects each
            // distinct toast text once, every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => toasts.AddRange(Application.OpenForms.OfType<Toast>().Select(t => t.Text).Where(t => !toasts.Contains(t)));
            timer.Start();
            // Handlers take (sender, EventArgs), and the form itself is passed as sender.
            typeof(Run).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, new object[] { run, EventArgs.Empty });
            // Disposing stops the timer so it cannot fire in later tests.
            timer.Dispose();
            return toasts;
        }

        [Fact]
        public void SavedPathsAndCountShowWhenReopened() {
            TestData.Start();
            string words = Path.Combine(Path.GetTempPath(), "words.txt");
            string program = Path.Combine(Path.GetTempPath(), "after.bat");
            File.WriteAllText(words, "a");
            File.WriteAllText(program, "echo");
            using (Run run = new Run()) {
                Field<TextBox>(run, "txtPath1").Text = words;
                Field<ComboBox>(run, "cbxNum").SelectedIndex = 3;
                Assert.Equal(new[] { SuccessPrompts.Saved }, Click(run, "btnSave_Click"));
                // Saving again with another count checks that the single record is overwritten.
                Field<ComboBox>(run, "cbxNum").SelectedIndex = 4;
                Assert.Equal(new[] { SuccessPrompts.Saved }, Click(run, "btnSave_Click"));
                Field<TextBox>(run, "tbxProg").Text = program;
                Assert.Equal(new[] { SuccessPrompts.Saved }, Click(run, "btnProgSave_Click"));
            }
            using (Run run = new Run()) {
                Assert.Equal(words, Field<TextBox>(run, "txtPath1").Text);
                // txtPath2 was never filled, so it reopens empty.
                Assert.Equal("", Field<TextBox>(run, "txtPath2").Text);
                Assert.Equal(4, Field<ComboBox>(run, "cbxNum").SelectedValue);
                Assert.Equal(program, Field<TextBox>(run, "tbxProg").Text);
            }
        }

        [Fact]
        public void BrowsingAgainOpensInTheChosenFilesFolder() {
            TestData.Start();
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "chosen")).FullName;
            File.WriteAllText(Path.Combine(folder, "words.txt"), "a");
            string shown = null;
            // Closes every form other than Run, which is the file dialog, and records its folder
            // box text.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => {
                foreach (Form dialog in Application.OpenForms.OfType<Form>().Where(f => !(f is Run)).ToList()) {
                    // The folder box is found by its type name.
                    shown = dialog.Controls.Cast<Control>().First(c => c.GetType().Name == "DirComboBox").Text;
                    dialog.Close();
                }
            };
            using (Run run = new Run()) {
                Field<TextBox>(run, "txtPath1").Text = Path.Combine(folder, "words.txt");
                timer.Start();
                Click(run, "btnFoeld1_Click");
                timer.Dispose();
            }
            // The dialog opens in the folder of the file already in the box.
            Assert.Equal("chosen", shown);
        }

        [Fact]
        public void APathToNoFileIsRefusedAndNothingIsStored() {
            TestData.Start();
            using (Run run = new Run()) {
                // The form must be shown for the text box to take focus.
                run.Show();
                TextBox path2 = Field<TextBox>(run, "txtPath2");
                path2.Text = "/no/such/file.txt";
                Assert.Equal(new[] { Prompts.Txt2Missing }, Click(run, "btnSave_Click"));
                // A refused path moves focus to the box that holds it.
                Assert.True(path2.Focused);
            }
            using (Run run = new Run()) {
                // Nothing was stored by the refused save.
                Assert.Equal("", Field<TextBox>(run, "txtPath2").Text);
            }
        }
    }
}
