namespace ZenveLia
{
    partial class FrmSendNext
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
            BtnSend = new Button();
            NumYear = new NumericUpDown();
            NumMonth = new NumericUpDown();
            NumDay = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)NumYear).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumMonth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumDay).BeginInit();
            SuspendLayout();
            // 
            // BtnSend
            // 
            BtnSend.Location = new Point(203, 76);
            BtnSend.Name = "BtnSend";
            BtnSend.Size = new Size(91, 40);
            BtnSend.TabIndex = 0;
            BtnSend.Text = "ارسال";
            BtnSend.UseVisualStyleBackColor = true;
            BtnSend.Click += BtnSend_Click;
            // 
            // NumYear
            // 
            NumYear.Location = new Point(35, 39);
            NumYear.Maximum = new decimal(new int[] { 1410, 0, 0, 0 });
            NumYear.Minimum = new decimal(new int[] { 1403, 0, 0, 0 });
            NumYear.Name = "NumYear";
            NumYear.Size = new Size(86, 22);
            NumYear.TabIndex = 1;
            NumYear.Value = new decimal(new int[] { 1403, 0, 0, 0 });
            // 
            // NumMonth
            // 
            NumMonth.Location = new Point(143, 39);
            NumMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            NumMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NumMonth.Name = "NumMonth";
            NumMonth.Size = new Size(67, 22);
            NumMonth.TabIndex = 2;
            NumMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // NumDay
            // 
            NumDay.Location = new Point(229, 39);
            NumDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            NumDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NumDay.Name = "NumDay";
            NumDay.Size = new Size(60, 22);
            NumDay.TabIndex = 3;
            NumDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FrmSendNext
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(306, 138);
            Controls.Add(NumDay);
            Controls.Add(NumMonth);
            Controls.Add(NumYear);
            Controls.Add(BtnSend);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSendNext";
            Text = "تاریخ ارسال";
            Load += FrmSendNext_Load;
            ((System.ComponentModel.ISupportInitialize)NumYear).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumMonth).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumDay).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Button BtnSend;
        private NumericUpDown NumYear;
        private NumericUpDown NumMonth;
        private NumericUpDown NumDay;
    }
}
