// Stand-in for the maker's DwrUi.Forms library, which is not served: the base form and the toast
// that the dialog calls, written from their callers.
using System.Windows.Forms;

namespace DwrUi.Forms {
    /// <summary>
    /// Base of the program's forms.
    /// </summary>
    public class BaseForm : Form {
    }

    /// <summary>
    /// A small window that shows one message and closes itself.
    /// </summary>
    public class Toast : Form {
        /// <summary>
        /// A toast over owner that shows text and closes after ms milliseconds once shown.
        /// </summary>
        public static Toast MakeText(IWin32Window owner, string text, int ms) {
            Toast toast = new Toast {
                Owner = owner as Form,
                Text = text,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterParent,
                ShowInTaskbar = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(12)
            };
            toast.Controls.Add(new Label { Text = text, AutoSize = true, Dock = DockStyle.Fill });
            Timer timer = new Timer { Interval = ms };
            timer.Tick += (s, e) => { timer.Dispose(); toast.Close(); };
            toast.Shown += (s, e) => timer.Start();
            return toast;
        }
    }
}
