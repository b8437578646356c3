/*
 * Shows modal message boxes that all share one caption, and resets the cursor to the default
 * before each so a busy pointer does not stay on screen while the dialog waits.
 */
#nullable disable
using System;
using System.Windows.Forms;

namespace BrileVia
{
    internal static class ValrilinMsg
    {
        private static readonly string title = "VALRILIN Time Lapse Video";

        public static void MsgFatal(string pErr, string pMethod)
        {
            Cursor.Current = Cursors.Default;
            // For example, pErr "Disk full" and pMethod "Save" give "Disk full", a blank line,
            // then "Caught in method: Save".
            string msg = pErr + Environment.NewLine + Environment.NewLine
                         + "Caught in method: " + pMethod;
            MessageBox.Show("The following unexpected error has occurred:" + Environment.NewLine
                            + Environment.NewLine + msg,
                            title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MsgOK(string pMsg)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(pMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ValrilinMsgWarningOK(string pMsg)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(pMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ValrilinMsgYesNo(string pMsg)
        {
            Cursor.Current = Cursors.Default;
            // No icon is passed, so this box shows none; callers compare the result with
            // DialogResult.Yes or DialogResult.No.
            return MessageBox.Show(pMsg, title, MessageBoxButtons.YesNo);
        }
    }
}
