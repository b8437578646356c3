using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BrileVia
{
    public class ValrilinMsgTests
    {
        // Reads and answers the box from inside its modal loop.
        private static void Check(Action pShow, string pAnswer, string pText, string pIcon)
        {
            string text = null, icon = null;
            Cursor cursor = null;
            // A Windows Forms timer ticks through the message loop, so it still fires while pShow
            // is blocked inside the box's modal loop and can read and close the box there.
            var timer = new Timer();
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // The box is taken to be the most recently opened form.
                Form box = Application.OpenForms[Application.OpenForms.Count - 1];
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The private fields are read by reflection, so renaming them makes GetField
                // return null and the test throw.
                text = (string)box.GetType().GetField("msgbox_text", flags).GetValue(box);
                icon = box.GetType().GetField("alert_type", flags).GetValue(box).ToString();
                cursor = Cursor.Current;
                foreach (Control c in box.Controls)
                    if (c is Button b && b.Text == pAnswer) b.PerformClick();
            };
            // A wait cursor is set first, so the later cursor assertion only passes if showing the
            // box resets it to Default.
            Cursor.Current = Cursors.WaitCursor;
            timer.Start();
            // This returns only after the tick handler clicks the matching button.
            pShow();
            Assert.Equal(pText, text);
            Assert.Equal(pIcon, icon);
            Assert.Equal(Cursors.Default, cursor);
        }

        [Fact]
        public void MsgFatal() => Check(() => ValrilinMsg.MsgFatal("Disk full", "Save"), "OK", string.Join(Environment.NewLine,
            "The following unexpected error has occurred:", "", "Disk full", "", "Caught in method: Save"), "Error");

        [Fact]
        public void MsgOK() => Check(() => ValrilinMsg.MsgOK("Saved"), "OK", "Saved", "Information");

        [Fact]
        public void ValrilinMsgWarningOK() => Check(() => ValrilinMsg.ValrilinMsgWarningOK("Low disk"), "OK", "Low disk", "Warning");

        [Fact]
        public void ValrilinMsgYesNo()
        {
            DialogResult answer = DialogResult.None;
            // The lambda captures the dialog result, so the click can be checked.
            Check(() => answer = ValrilinMsg.ValrilinMsgYesNo("Save?"), "No", "Save?", "Default");
            Assert.Equal(DialogResult.No, answer);
        }
    }
}
