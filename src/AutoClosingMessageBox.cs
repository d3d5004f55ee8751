/*
 * A message box that closes itself: the text and caption are shown on a small modal form, and a
 * Windows Forms timer closes it after the given number of milliseconds. Built from managed Windows
 * Forms only, so it also runs where user32 is not there; it may be called from a worker thread,
 * whose ShowDialog loop drives the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveLia
{
    public class AutoClosingMessageBox
    {
        public static void Show(string text, string caption, int timeout)
        {
            using (Form form = new Form())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                Label label = new Label();
                label.Text = text;
                label.AutoSize = true;
                label.Location = new Point(12, 20);
                form.Text = caption;
                form.Controls.Add(label);
                form.ClientSize = new Size(Math.Max(300, label.PreferredWidth + 24), 60);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.TopMost = true;

                timer.Interval = timeout;
                timer.Tick += (s, e) => form.Close();
                form.Shown += (s, e) => timer.Start();
                form.ShowDialog();
            }
        }
    }
}
