using System.Drawing;
using System.Windows.Forms;

namespace ZenveLia
{
    partial class FrmBookList
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            LstBookList = new ListBox();
            SuspendLayout();
            // 
            // LstBookList
            // 
            LstBookList.DisplayMember = "Title";
            LstBookList.Dock = DockStyle.Fill;
            LstBookList.Name = "LstBookList";
            LstBookList.RightToLeft = RightToLeft.Yes;
            LstBookList.TabIndex = 0;
            LstBookList.Click += LstBookList_Click;
            // 
            // FrmBookList
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 450);
            Controls.Add(LstBookList);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBookList";
            StartPosition = FormStartPosition.CenterParent;
            Text = "گروه های دفترچه تلفن";
            ResumeLayout(false);
        }
        #endregion

        private ListBox LstBookList;
    }
}
