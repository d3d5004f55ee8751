using System.Drawing;
using System.Windows.Forms;

namespace ZenveLia
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            rightPanel = new Panel();
            label1 = new Label();
            LblCredit = new Label();
            label2 = new Label();
            bottomPanel = new Panel();
            BtnSendWithTelegram = new Button();
            BtnLoadCart = new Button();
            BtnSendOneByOne = new Button();
            BtnCapture = new Button();
            BtnSendNext = new Button();
            BtnSendList = new Button();
            BtnSaveCart = new Button();
            BtnAddToBookList = new Button();
            BtnUploadFile = new Button();
            BtnSend = new Button();
            middlePanel = new Panel();
            BtnDelShareLink = new Button();
            LstNumbers = new ComboBox();
            label3 = new Label();
            LblTxtLength = new RichTextBox();
            emojiButton = new Button();
            TxtMessage = new TextBox();
            LblShareLink = new LinkLabel();
            BtnBookList = new Button();
            LblCount = new Label();
            TxtContacts = new TextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel1 = new Panel();
            label5 = new Label();
            TxtToRow = new TextBox();
            TxtFromRow = new TextBox();
            label4 = new Label();
            BtnAddLink = new Button();
            rightPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            middlePanel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // rightPanel
            // 
            rightPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            rightPanel.Controls.Add(label1);
            rightPanel.Location = new Point(378, 3);
            rightPanel.Name = "rightPanel";
            rightPanel.Size = new Size(208, 56);
            rightPanel.TabIndex = 16;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("B Lotus", 10.2f, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(208, 56);
            label1.TabIndex = 10;
            label1.Text = "شماره گیرندگان هر شماره در یک سطر";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LblCredit
            // 
            LblCredit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblCredit.Font = new Font("B Yekan", 12f, FontStyle.Bold, GraphicsUnit.Point);
            LblCredit.ForeColor = SystemColors.HotTrack;
            LblCredit.Location = new Point(89, 0);
            LblCredit.Name = "LblCredit";
            LblCredit.Size = new Size(240, 41);
            LblCredit.TabIndex = 14;
            LblCredit.Text = "اعتبار";
            LblCredit.TextAlign = ContentAlignment.TopRight;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new Font("B Lotus", 10.2f, FontStyle.Bold, GraphicsUnit.Point);
            label2.Location = new Point(625, 313);
            label2.Name = "label2";
            label2.Size = new Size(57, 30);
            label2.TabIndex = 11;
            label2.Text = "متن پیام";
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(BtnSendWithTelegram);
            bottomPanel.Controls.Add(BtnLoadCart);
            bottomPanel.Controls.Add(BtnSendOneByOne);
            bottomPanel.Controls.Add(BtnCapture);
            bottomPanel.Controls.Add(BtnSendNext);
            bottomPanel.Controls.Add(BtnSendList);
            bottomPanel.Controls.Add(BtnSaveCart);
            bottomPanel.Controls.Add(BtnAddToBookList);
            bottomPanel.Controls.Add(BtnUploadFile);
            bottomPanel.Controls.Add(BtnSend);
            bottomPanel.Dock = DockStyle.Fill;
            bottomPanel.Location = new Point(23, 576);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new Size(589, 157);
            bottomPanel.TabIndex = 17;
            // 
            // BtnSendWithTelegram
            // 
            BtnSendWithTelegram.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnSendWithTelegram.Location = new Point(395, 124);
            BtnSendWithTelegram.Name = "BtnSendWithTelegram";
            BtnSendWithTelegram.Size = new Size(178, 29);
            BtnSendWithTelegram.TabIndex = 25;
            BtnSendWithTelegram.Text = "ارسال با تلگرام";
            BtnSendWithTelegram.UseVisualStyleBackColor = true;
            BtnSendWithTelegram.Click += BtnSendWithTelegram_Click;
            // 
            // BtnLoadCart
            // 
            BtnLoadCart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnLoadCart.AutoSize = true;
            BtnLoadCart.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnLoadCart.Location = new Point(15, 81);
            BtnLoadCart.Name = "BtnLoadCart";
            BtnLoadCart.Size = new Size(178, 36);
            BtnLoadCart.TabIndex = 24;
            BtnLoadCart.Text = " کارت ویزیت";
            BtnLoadCart.UseVisualStyleBackColor = true;
            BtnLoadCart.Click += BtnLoadCart_Click;
            // 
            // BtnSendOneByOne
            // 
            BtnSendOneByOne.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnSendOneByOne.AutoSize = true;
            BtnSendOneByOne.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnSendOneByOne.Location = new Point(395, 81);
            BtnSendOneByOne.Name = "BtnSendOneByOne";
            BtnSendOneByOne.Size = new Size(178, 36);
            BtnSendOneByOne.TabIndex = 23;
            BtnSendOneByOne.Text = "ارسال تک به تک";
            BtnSendOneByOne.UseVisualStyleBackColor = true;
            BtnSendOneByOne.Click += BtnSendOneByOne_Click;
            // 
            // BtnCapture
            // 
            BtnCapture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnCapture.AutoSize = true;
            BtnCapture.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnCapture.Location = new Point(205, 44);
            BtnCapture.Name = "BtnCapture";
            BtnCapture.Size = new Size(175, 36);
            BtnCapture.TabIndex = 22;
            BtnCapture.Text = "اسکرین\u200Cشات 📷 ";
            BtnCapture.UseVisualStyleBackColor = true;
            BtnCapture.Click += BtnCapture_Click;
            // 
            // BtnSendNext
            // 
            BtnSendNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnSendNext.AutoSize = true;
            BtnSendNext.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnSendNext.Location = new Point(395, 44);
            BtnSendNext.Name = "BtnSendNext";
            BtnSendNext.Size = new Size(178, 36);
            BtnSendNext.TabIndex = 21;
            BtnSendNext.Text = "ارسال پیامک زماندار";
            BtnSendNext.UseVisualStyleBackColor = true;
            BtnSendNext.Click += BtnSendNext_Click;
            // 
            // BtnSendList
            // 
            BtnSendList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnSendList.AutoSize = true;
            BtnSendList.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnSendList.Location = new Point(202, 81);
            BtnSendList.Name = "BtnSendList";
            BtnSendList.Size = new Size(178, 36);
            BtnSendList.TabIndex = 20;
            BtnSendList.Text = "گزارش ارسال";
            BtnSendList.UseVisualStyleBackColor = true;
            BtnSendList.Click += BtnSendList_Click;
            // 
            // BtnSaveCart
            // 
            BtnSaveCart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnSaveCart.AutoSize = true;
            BtnSaveCart.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnSaveCart.Location = new Point(15, 44);
            BtnSaveCart.Name = "BtnSaveCart";
            BtnSaveCart.Size = new Size(178, 36);
            BtnSaveCart.TabIndex = 19;
            BtnSaveCart.Text = "ذخیره کارت ویزیت";
            BtnSaveCart.UseVisualStyleBackColor = true;
            BtnSaveCart.Click += BtnSaveCart_Click;
            // 
            // BtnAddToBookList
            // 
            BtnAddToBookList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnAddToBookList.AutoSize = true;
            BtnAddToBookList.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnAddToBookList.Location = new Point(15, 2);
            BtnAddToBookList.Name = "BtnAddToBookList";
            BtnAddToBookList.Size = new Size(178, 36);
            BtnAddToBookList.TabIndex = 18;
            BtnAddToBookList.Text = "ذخیره در دفترچه تلفن";
            BtnAddToBookList.UseVisualStyleBackColor = true;
            BtnAddToBookList.Click += BtnAddToBookList_Click;
            BtnAddToBookList.MouseHover += BtnAddToBookList_MouseHover;
            // 
            // BtnUploadFile
            // 
            BtnUploadFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnUploadFile.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnUploadFile.Location = new Point(202, 2);
            BtnUploadFile.Name = "BtnUploadFile";
            BtnUploadFile.RightToLeft = RightToLeft.No;
            BtnUploadFile.Size = new Size(178, 33);
            BtnUploadFile.TabIndex = 17;
            BtnUploadFile.Text = "افزودن فایل";
            BtnUploadFile.UseVisualStyleBackColor = true;
            BtnUploadFile.Click += BtnUploadFile_Click;
            // 
            // BtnSend
            // 
            BtnSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnSend.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnSend.Location = new Point(395, 2);
            BtnSend.Name = "BtnSend";
            BtnSend.Size = new Size(178, 33);
            BtnSend.TabIndex = 16;
            BtnSend.Text = "ارسال پیامک";
            BtnSend.UseVisualStyleBackColor = true;
            BtnSend.Click += BtnSend_Click;
            // 
            // middlePanel
            // 
            middlePanel.Controls.Add(BtnAddLink);
            middlePanel.Controls.Add(BtnDelShareLink);
            middlePanel.Controls.Add(LstNumbers);
            middlePanel.Controls.Add(label3);
            middlePanel.Controls.Add(LblTxtLength);
            middlePanel.Controls.Add(emojiButton);
            middlePanel.Controls.Add(TxtMessage);
            middlePanel.Controls.Add(LblShareLink);
            middlePanel.Dock = DockStyle.Fill;
            middlePanel.Location = new Point(23, 316);
            middlePanel.Name = "middlePanel";
            middlePanel.Size = new Size(589, 254);
            middlePanel.TabIndex = 18;
            // 
            // BtnDelShareLink
            // 
            BtnDelShareLink.Location = new Point(3, 183);
            BtnDelShareLink.Name = "BtnDelShareLink";
            BtnDelShareLink.Size = new Size(33, 29);
            BtnDelShareLink.TabIndex = 26;
            BtnDelShareLink.Text = "X";
            BtnDelShareLink.UseVisualStyleBackColor = true;
            BtnDelShareLink.Click += BtnDelShareLink_Click;
            // 
            // LstNumbers
            // 
            LstNumbers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LstNumbers.FormattingEnabled = true;
            LstNumbers.Location = new Point(360, 215);
            LstNumbers.Name = "LstNumbers";
            LstNumbers.Size = new Size(151, 28);
            LstNumbers.TabIndex = 25;
            LstNumbers.SelectedIndexChanged += LstNumbers_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            label3.Location = new Point(514, 217);
            label3.Name = "label3";
            label3.Size = new Size(72, 26);
            label3.TabIndex = 24;
            label3.Text = "شماره خط";
            // 
            // LblTxtLength
            // 
            LblTxtLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblTxtLength.AutoWordSelection = true;
            LblTxtLength.BackColor = SystemColors.Control;
            LblTxtLength.BorderStyle = BorderStyle.None;
            LblTxtLength.Font = new Font("B Lotus", 10.8f, FontStyle.Bold, GraphicsUnit.Point);
            LblTxtLength.Location = new Point(266, 184);
            LblTxtLength.Name = "LblTxtLength";
            LblTxtLength.RightToLeft = RightToLeft.Yes;
            LblTxtLength.Size = new Size(245, 29);
            LblTxtLength.TabIndex = 23;
            LblTxtLength.Text = "0";
            // 
            // emojiButton
            // 
            emojiButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            emojiButton.AutoSize = true;
            emojiButton.Location = new Point(518, 184);
            emojiButton.Name = "emojiButton";
            emojiButton.Size = new Size(71, 30);
            emojiButton.TabIndex = 22;
            emojiButton.Text = "button1";
            emojiButton.UseVisualStyleBackColor = true;
            // 
            // TxtMessage
            // 
            TxtMessage.Dock = DockStyle.Top;
            TxtMessage.Font = new Font("B Yekan", 12f, FontStyle.Regular, GraphicsUnit.Point);
            TxtMessage.Location = new Point(0, 0);
            TxtMessage.Multiline = true;
            TxtMessage.Name = "TxtMessage";
            TxtMessage.RightToLeft = RightToLeft.Yes;
            TxtMessage.Size = new Size(589, 178);
            TxtMessage.TabIndex = 21;
            TxtMessage.TextChanged += TxtMessage_TextChanged;
            // 
            // LblShareLink
            // 
            LblShareLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblShareLink.AutoEllipsis = true;
            LblShareLink.BorderStyle = BorderStyle.FixedSingle;
            LblShareLink.Location = new Point(42, 188);
            LblShareLink.Name = "LblShareLink";
            LblShareLink.Size = new Size(218, 29);
            LblShareLink.TabIndex = 19;
            LblShareLink.TabStop = true;
            LblShareLink.Text = " ";
            LblShareLink.LinkClicked += LblShareLink_LinkClicked;
            // 
            // BtnBookList
            // 
            BtnBookList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnBookList.Font = new Font("B Yekan", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            BtnBookList.Location = new Point(191, 65);
            BtnBookList.Name = "BtnBookList";
            BtnBookList.Size = new Size(138, 38);
            BtnBookList.TabIndex = 20;
            BtnBookList.Text = " از دفترچه تلفن";
            BtnBookList.UseVisualStyleBackColor = true;
            BtnBookList.Click += BtnBookList_Click;
            BtnBookList.MouseHover += BtnBookList_MouseHover;
            // 
            // LblCount
            // 
            LblCount.AutoSize = true;
            LblCount.Location = new Point(335, 239);
            LblCount.Name = "LblCount";
            LblCount.Size = new Size(17, 20);
            LblCount.TabIndex = 17;
            LblCount.Text = "0";
            // 
            // TxtContacts
            // 
            TxtContacts.Dock = DockStyle.Fill;
            TxtContacts.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
            TxtContacts.Location = new Point(335, 65);
            TxtContacts.Multiline = true;
            TxtContacts.Name = "TxtContacts";
            TxtContacts.ScrollBars = ScrollBars.Vertical;
            TxtContacts.Size = new Size(251, 171);
            TxtContacts.TabIndex = 13;
            TxtContacts.MouseClick += TxtContacts_MouseClick;
            TxtContacts.TextChanged += TxtContacts_TextChanged;
            TxtContacts.MouseHover += TxtContacts_MouseHover;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
            tableLayoutPanel1.Controls.Add(label2, 2, 1);
            tableLayoutPanel1.Controls.Add(middlePanel, 1, 1);
            tableLayoutPanel1.Controls.Add(bottomPanel, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 54.60993f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 45.39007f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 163f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            tableLayoutPanel1.Size = new Size(685, 745);
            tableLayoutPanel1.TabIndex = 19;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 56.366722f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43.633278f));
            tableLayoutPanel2.Controls.Add(rightPanel, 1, 0);
            tableLayoutPanel2.Controls.Add(TxtContacts, 1, 1);
            tableLayoutPanel2.Controls.Add(BtnBookList, 0, 1);
            tableLayoutPanel2.Controls.Add(LblCredit, 0, 0);
            tableLayoutPanel2.Controls.Add(LblCount, 1, 2);
            tableLayoutPanel2.Controls.Add(panel1, 1, 3);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(23, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 26.01156f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 73.98844f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 21f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 46f));
            tableLayoutPanel2.Size = new Size(589, 307);
            tableLayoutPanel2.TabIndex = 21;
            // 
            // panel1
            // 
            panel1.Controls.Add(label5);
            panel1.Controls.Add(TxtToRow);
            panel1.Controls.Add(TxtFromRow);
            panel1.Controls.Add(label4);
            panel1.Location = new Point(335, 263);
            panel1.Name = "panel1";
            panel1.Size = new Size(250, 41);
            panel1.TabIndex = 21;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("B Lotus", 10.2f, FontStyle.Bold, GraphicsUnit.Point);
            label5.Location = new Point(65, 3);
            label5.Name = "label5";
            label5.Size = new Size(59, 30);
            label5.TabIndex = 3;
            label5.Text = "تا ردیف";
            // 
            // TxtToRow
            // 
            TxtToRow.Location = new Point(3, 3);
            TxtToRow.Name = "TxtToRow";
            TxtToRow.Size = new Size(51, 27);
            TxtToRow.TabIndex = 2;
            TxtToRow.Text = "1";
            // 
            // TxtFromRow
            // 
            TxtFromRow.Location = new Point(126, 3);
            TxtFromRow.Name = "TxtFromRow";
            TxtFromRow.Size = new Size(50, 27);
            TxtFromRow.TabIndex = 1;
            TxtFromRow.Text = "1";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("B Lotus", 10.2f, FontStyle.Bold, GraphicsUnit.Point);
            label4.Location = new Point(182, 3);
            label4.Name = "label4";
            label4.Size = new Size(60, 30);
            label4.TabIndex = 0;
            label4.Text = "از ردیف";
            // 
            // BtnAddLink
            // 
            BtnAddLink.Location = new Point(7, 213);
            BtnAddLink.Name = "BtnAddLink";
            BtnAddLink.Size = new Size(29, 29);
            BtnAddLink.TabIndex = 27;
            BtnAddLink.Text = "+";
            BtnAddLink.UseVisualStyleBackColor = true;
            BtnAddLink.Click += BtnAddLink_Click;
            // 
            // FrmMain
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            ClientSize = new Size(685, 745);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MaximumSize = new Size(1000, 892);
            MinimumSize = new Size(703, 792);
            Name = "FrmMain";
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "نرم افزار ارسال  پیامک آوا";
            Load += FrmMain_Load;
            Shown += FrmMain_Shown;
            Resize += FrmMain_Resize;
            rightPanel.ResumeLayout(false);
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            middlePanel.ResumeLayout(false);
            middlePanel.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        private Panel rightPanel;
        private Label label2;
        private Label label1;
        private Panel bottomPanel;
        private Button BtnSendNext;
        private Button BtnSendList;
        private Button BtnSaveCart;
        private Button BtnAddToBookList;
        private Button BtnUploadFile;
        private Button BtnSend;
        private Panel middlePanel;
        private Label LblCount;
        private TextBox TxtContacts;
        private Label LblCredit;
        private LinkLabel LblShareLink;
        private Button BtnBookList;
        private TextBox TxtMessage;
        private Button emojiButton;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private RichTextBox LblTxtLength;
        private Label label3;
        private ComboBox LstNumbers;
        private Button BtnCapture;
        private Button BtnSendOneByOne;
        private Button BtnDelShareLink;
        private Button BtnLoadCart;
        private Panel panel1;
        private Label label5;
        private TextBox TxtToRow;
        private TextBox TxtFromRow;
        private Label label4;
        private Button BtnSendWithTelegram;
        private Button BtnAddLink;
    }
}
