namespace ZenveLia
{
    partial class FrmSendTarazeMoenCustomer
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
            Label3 = new Label();
            TxtSmsFooter = new TextBox();
            ListView1 = new ListView();
            customername = new ColumnHeader();
            mobile = new ColumnHeader();
            bed = new ColumnHeader();
            SuspendLayout();
            // 
            // BtnSend
            // 
            BtnSend.Font = new Font("B Yekan", 10.2F);
            BtnSend.Location = new Point(316, 20);
            BtnSend.Name = "BtnSend";
            BtnSend.Size = new Size(136, 31);
            BtnSend.TabIndex = 0;
            BtnSend.Text = "ارسال پیامک";
            BtnSend.UseVisualStyleBackColor = true;
            BtnSend.Click += BtnSend_Click;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(934, 20);
            Label3.Margin = new Padding(4, 0, 4, 0);
            Label3.Name = "Label3";
            Label3.Size = new Size(73, 16);
            Label3.TabIndex = 29;
            Label3.Text = "متن پایان پیام";
            // 
            // TxtSmsFooter
            // 
            TxtSmsFooter.Font = new Font("B Yekan", 10.2F);
            TxtSmsFooter.Location = new Point(468, 20);
            TxtSmsFooter.Margin = new Padding(4);
            TxtSmsFooter.Multiline = true;
            TxtSmsFooter.Name = "TxtSmsFooter";
            TxtSmsFooter.RightToLeft = RightToLeft.Yes;
            TxtSmsFooter.Size = new Size(444, 59);
            TxtSmsFooter.TabIndex = 28;
            TxtSmsFooter.Text = "با تشکر شرکت نمونه";
            // 
            // ListView1
            // 
            ListView1.CheckBoxes = true;
            ListView1.Columns.AddRange(new ColumnHeader[] { customername, mobile, bed });
            ListView1.Font = new Font("B Yekan", 10.2F);
            ListView1.FullRowSelect = true;
            ListView1.HideSelection = false;
            ListView1.Location = new Point(13, 113);
            ListView1.Margin = new Padding(4);
            ListView1.Name = "ListView1";
            ListView1.RightToLeft = RightToLeft.Yes;
            ListView1.RightToLeftLayout = true;
            ListView1.Size = new Size(1004, 386);
            ListView1.TabIndex = 30;
            ListView1.UseCompatibleStateImageBehavior = false;
            ListView1.View = View.Details;
            // 
            // customername
            // 
            customername.Text = "نام مشتری";
            customername.Width = 300;
            // 
            // mobile
            // 
            mobile.Text = "شماره موبایل";
            mobile.TextAlign = HorizontalAlignment.Center;
            mobile.Width = 200;
            // 
            // bed
            // 
            bed.Text = "مبلغ بدهی";
            bed.TextAlign = HorizontalAlignment.Center;
            bed.Width = 200;
            // 
            // FrmSendTarazeMoenCustomer
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1037, 512);
            Controls.Add(ListView1);
            Controls.Add(Label3);
            Controls.Add(TxtSmsFooter);
            Controls.Add(BtnSend);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSendTarazeMoenCustomer";
            RightToLeftLayout = true;
            Text = "پیامک مانده بدهکاران";
            Load += FrmSendTarazeMoenCustomer_Load;
            Shown += FrmSendTarazeMoenCustomer_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Button BtnSend;
        internal Label Label3;
        internal TextBox TxtSmsFooter;
        private ListView ListView1;
        private ColumnHeader customername;
        internal ColumnHeader mobile;
        internal ColumnHeader bed;
    }
}
