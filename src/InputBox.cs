/*
 * Builds and shows a modal prompt with a label, one text box and OK/Cancel buttons, and hands the
 * edited text back through a ref parameter. A new form is created on each call, and the result is
 * whichever button or key closed it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveLia
{
    public class InputBox
    {
        /// <summary>
        /// value both seeds the text box and receives its final text; it is overwritten even when
        /// the user cancels, so callers must check the returned DialogResult.
        /// </summary>
        public static DialogResult Show(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "تایید";
            buttonCancel.Text = "لغو";
            // Giving each button a DialogResult makes a click close ShowDialog with that result
            // without any click handler.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(280, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Widens the form to fit the auto-sized label, with 300 as the minimum: a label ending
            // at x=250 gives width 300, one ending at x=450 gives 460; the height stays 107.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }
    }
}
