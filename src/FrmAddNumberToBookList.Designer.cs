using System.Drawing;
using System.Windows.Forms;

namespace ZenveLia
{
    partial class FrmAddNumberToBookList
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
            BtnNewBook = new Button();
            SuspendLayout();
            // 
            // LstBookList
            // 
            LstBookList.DisplayMember = "Title";
            LstBookList.Location = new Point(3, 3);
            LstBookList.Name = "LstBookList";
            LstBookList.RightToLeft = RightToLeft.Yes;
            LstBookList.Size = new Size(394, 404);
            LstBookList.TabIndex = 0;
            LstBookList.Click += LstBookList_Click;
            // 
            // BtnNewBook
            // 
            BtnNewBook.Location = new Point(253, 413);
            BtnNewBook.Name = "BtnNewBook";
            BtnNewBook.Size = new Size(144, 29);
            BtnNewBook.TabIndex = 1;
            BtnNewBook.Text = "ایجاد گروه جدید";
            BtnNewBook.UseVisualStyleBackColor = true;
            BtnNewBook.Click += BtnNewBook_Click;
            // 
            // FrmAddNumberToBookList
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 450);
            Controls.Add(BtnNewBook);
            Controls.Add(LstBookList);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAddNumberToBookList";
            StartPosition = FormStartPosition.CenterParent;
            Text = "افزودن گیرندگان به دفترچه تلفن";
            ResumeLayout(false);
        }
        #endregion

        private ListBox LstBookList;
        private Button BtnNewBook;
    }
}
