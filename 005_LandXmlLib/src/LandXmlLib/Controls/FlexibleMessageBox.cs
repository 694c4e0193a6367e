/*
 * Builds a new modal form on each call, with a read-only text box above one OK button, and
 * disposes the form once the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LandXmlLib.Controls
{
    /// <summary>
    /// A message box that can be resized and scrolls its text, for messages of any length.
    /// </summary>
    public static class FlexibleMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            using (var form = new Form())
            using (var textBox = new TextBox())
            using (var okButton = new Button())
            {
                form.Text = caption;
                form.ClientSize = new Size(560, 320);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;

                textBox.Multiline = true;
                textBox.ReadOnly = true;
                textBox.ScrollBars = ScrollBars.Both;
                textBox.WordWrap = false;
                // Line endings are first folded to LF and then expanded to CRLF, which the
                // multiline TextBox needs to break lines. For example, "a\r\nb\nc" becomes
                // "a\r\nb\r\nc" with no stray CR. A null text throws here.
                textBox.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
                textBox.Dock = DockStyle.Fill;

                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                okButton.Dock = DockStyle.Bottom;

                // The Fill text box is added before the Bottom button because docking is laid out
                // in reverse add order. The button therefore takes its strip first and the text
                // box fills the rest.
                form.Controls.Add(textBox);
                form.Controls.Add(okButton);
                // Enter and Esc both press OK; only closing from the title bar returns Cancel.
                form.AcceptButton = okButton;
                form.CancelButton = okButton;

                return form.ShowDialog();
            }
        }
    }
}
