namespace ZenveLia
{
    partial class FrmTelegram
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
            components = new System.ComponentModel.Container();
            label1 = new Label();
            TxtMobile = new TextBox();
            BtnLogin = new Button();
            labelCode = new Label();
            textBoxCode = new TextBox();
            BtnSendCode = new Button();
            PanelActiveNumber = new Panel();
            BtnGroups = new Button();
            BtnContacts = new Button();
            PanelChatList = new Panel();
            TxtSearch = new TextBox();
            LblCount = new Label();
            CheckBoxSelectAll = new CheckBox();
            BtnMobiles = new Button();
            listBox = new CheckedListBox();
            PanelTxtMessage = new Panel();
            TxtMessage = new TextBox();
            LblTitle = new Label();
            BtnSend = new Button();
            ProfileImageList = new ImageList(components);
            BtnLogOut = new Button();
            PanelActiveNumber.SuspendLayout();
            PanelChatList.SuspendLayout();
            PanelTxtMessage.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(711, 13);
            label1.Name = "label1";
            label1.Size = new Size(114, 20);
            label1.TabIndex = 0;
            label1.Text = "شماره خط تلگرام";
            // 
            // TxtMobile
            // 
            TxtMobile.Location = new Point(564, 12);
            TxtMobile.Name = "TxtMobile";
            TxtMobile.Size = new Size(148, 27);
            TxtMobile.TabIndex = 1;
            TxtMobile.TextChanged += TxtMobile_TextChanged;
            // 
            // BtnLogin
            // 
            BtnLogin.Location = new Point(489, 11);
            BtnLogin.Name = "BtnLogin";
            BtnLogin.Size = new Size(69, 29);
            BtnLogin.TabIndex = 2;
            BtnLogin.Text = "ورود";
            BtnLogin.UseVisualStyleBackColor = true;
            BtnLogin.Click += BtnLogin_Click;
            // 
            // labelCode
            // 
            labelCode.AutoSize = true;
            labelCode.Location = new Point(272, 9);
            labelCode.Name = "labelCode";
            labelCode.Size = new Size(97, 20);
            labelCode.TabIndex = 4;
            labelCode.Text = "کد فعال سازی";
            // 
            // textBoxCode
            // 
            textBoxCode.Location = new Point(105, 9);
            textBoxCode.Name = "textBoxCode";
            textBoxCode.Size = new Size(148, 27);
            textBoxCode.TabIndex = 5;
            // 
            // BtnSendCode
            // 
            BtnSendCode.Location = new Point(5, 7);
            BtnSendCode.Name = "BtnSendCode";
            BtnSendCode.Size = new Size(94, 29);
            BtnSendCode.TabIndex = 6;
            BtnSendCode.Text = "بررسی";
            BtnSendCode.UseVisualStyleBackColor = true;
            BtnSendCode.Click += BtnSendCode_Click;
            // 
            // PanelActiveNumber
            // 
            PanelActiveNumber.Controls.Add(BtnSendCode);
            PanelActiveNumber.Controls.Add(textBoxCode);
            PanelActiveNumber.Controls.Add(labelCode);
            PanelActiveNumber.Location = new Point(36, 4);
            PanelActiveNumber.Name = "PanelActiveNumber";
            PanelActiveNumber.Size = new Size(379, 48);
            PanelActiveNumber.TabIndex = 8;
            // 
            // BtnGroups
            // 
            BtnGroups.Location = new Point(61, 8);
            BtnGroups.Name = "BtnGroups";
            BtnGroups.Size = new Size(75, 29);
            BtnGroups.TabIndex = 11;
            BtnGroups.Text = "گروه ها";
            BtnGroups.UseVisualStyleBackColor = true;
            BtnGroups.Click += BtnGroups_Click;
            // 
            // BtnContacts
            // 
            BtnContacts.Location = new Point(297, 8);
            BtnContacts.Name = "BtnContacts";
            BtnContacts.Size = new Size(85, 29);
            BtnContacts.TabIndex = 12;
            BtnContacts.Text = "مخاطبین";
            BtnContacts.UseVisualStyleBackColor = true;
            BtnContacts.Click += BtnContacts_Click;
            // 
            // PanelChatList
            // 
            PanelChatList.Controls.Add(TxtSearch);
            PanelChatList.Controls.Add(LblCount);
            PanelChatList.Controls.Add(CheckBoxSelectAll);
            PanelChatList.Controls.Add(BtnMobiles);
            PanelChatList.Controls.Add(listBox);
            PanelChatList.Controls.Add(BtnContacts);
            PanelChatList.Controls.Add(BtnGroups);
            PanelChatList.Location = new Point(23, 58);
            PanelChatList.Name = "PanelChatList";
            PanelChatList.Size = new Size(401, 486);
            PanelChatList.TabIndex = 13;
            // 
            // TxtSearch
            // 
            TxtSearch.Location = new Point(18, 44);
            TxtSearch.Name = "TxtSearch";
            TxtSearch.RightToLeft = RightToLeft.Yes;
            TxtSearch.Size = new Size(364, 27);
            TxtSearch.TabIndex = 19;
            TxtSearch.TextChanged += TxtSearch_TextChanged;
            // 
            // LblCount
            // 
            LblCount.AutoSize = true;
            LblCount.Location = new Point(320, 453);
            LblCount.Name = "LblCount";
            LblCount.Size = new Size(17, 20);
            LblCount.TabIndex = 18;
            LblCount.Text = "0";
            // 
            // CheckBoxSelectAll
            // 
            CheckBoxSelectAll.AutoSize = true;
            CheckBoxSelectAll.Checked = true;
            CheckBoxSelectAll.CheckState = CheckState.Checked;
            CheckBoxSelectAll.Location = new Point(18, 15);
            CheckBoxSelectAll.Name = "CheckBoxSelectAll";
            CheckBoxSelectAll.Size = new Size(18, 17);
            CheckBoxSelectAll.TabIndex = 17;
            CheckBoxSelectAll.UseVisualStyleBackColor = true;
            CheckBoxSelectAll.CheckedChanged += CheckBoxSelectAll_CheckedChanged;
            // 
            // BtnMobiles
            // 
            BtnMobiles.Location = new Point(159, 8);
            BtnMobiles.Name = "BtnMobiles";
            BtnMobiles.Size = new Size(95, 29);
            BtnMobiles.TabIndex = 16;
            BtnMobiles.Text = "شماره ها";
            BtnMobiles.UseVisualStyleBackColor = true;
            BtnMobiles.Click += BtnMobiles_Click;
            // 
            // listBox
            // 
            listBox.FormattingEnabled = true;
            listBox.Location = new Point(18, 72);
            listBox.Name = "listBox";
            listBox.Size = new Size(364, 378);
            listBox.TabIndex = 15;
            listBox.ItemCheck += listBox_ItemCheck;
            // 
            // PanelTxtMessage
            // 
            PanelTxtMessage.Controls.Add(TxtMessage);
            PanelTxtMessage.Controls.Add(LblTitle);
            PanelTxtMessage.Controls.Add(BtnSend);
            PanelTxtMessage.Location = new Point(430, 58);
            PanelTxtMessage.Name = "PanelTxtMessage";
            PanelTxtMessage.Size = new Size(390, 486);
            PanelTxtMessage.TabIndex = 14;
            // 
            // TxtMessage
            // 
            TxtMessage.Location = new Point(0, 50);
            TxtMessage.Multiline = true;
            TxtMessage.Name = "TxtMessage";
            TxtMessage.Size = new Size(390, 371);
            TxtMessage.TabIndex = 13;
            // 
            // LblTitle
            // 
            LblTitle.BorderStyle = BorderStyle.Fixed3D;
            LblTitle.FlatStyle = FlatStyle.Flat;
            LblTitle.Font = new Font("B Titr", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LblTitle.Location = new Point(3, 8);
            LblTitle.Name = "LblTitle";
            LblTitle.Size = new Size(374, 39);
            LblTitle.TabIndex = 9;
            LblTitle.Text = "متن پیام";
            LblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BtnSend
            // 
            BtnSend.Location = new Point(3, 427);
            BtnSend.Name = "BtnSend";
            BtnSend.Size = new Size(374, 45);
            BtnSend.TabIndex = 8;
            BtnSend.Text = "ارسال پیام";
            BtnSend.UseVisualStyleBackColor = true;
            BtnSend.Click += BtnSend_Click;
            // 
            // ProfileImageList
            // 
            ProfileImageList.ColorDepth = ColorDepth.Depth8Bit;
            ProfileImageList.ImageSize = new Size(16, 16);
            ProfileImageList.TransparentColor = Color.Transparent;
            // 
            // BtnLogOut
            // 
            BtnLogOut.Location = new Point(421, 12);
            BtnLogOut.Name = "BtnLogOut";
            BtnLogOut.Size = new Size(62, 28);
            BtnLogOut.TabIndex = 15;
            BtnLogOut.Text = "خروج";
            BtnLogOut.UseVisualStyleBackColor = true;
            BtnLogOut.Click += BtnLogOut_Click;
            // 
            // FrmTelegram
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(837, 556);
            Controls.Add(BtnLogOut);
            Controls.Add(BtnLogin);
            Controls.Add(TxtMobile);
            Controls.Add(PanelTxtMessage);
            Controls.Add(label1);
            Controls.Add(PanelChatList);
            Controls.Add(PanelActiveNumber);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmTelegram";
            Text = "ارسال پیامک از طریق تلگرام";
            FormClosing += FrmTelegram_FormClosing;
            Load += FrmTelegram_Load;
            PanelActiveNumber.ResumeLayout(false);
            PanelActiveNumber.PerformLayout();
            PanelChatList.ResumeLayout(false);
            PanelChatList.PerformLayout();
            PanelTxtMessage.ResumeLayout(false);
            PanelTxtMessage.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox TxtMobile;
        private Button BtnLogin;
        private Label labelCode;
        private TextBox textBoxCode;
        private Button BtnSendCode;
        private Panel PanelActiveNumber;
        private Button BtnGroups;
        private Button BtnContacts;
        private Panel PanelChatList;
        private TextBox TxtMessage;
        private Panel PanelTxtMessage;
        private Button BtnSend;
        private Label LblTitle;
        private ImageList ProfileImageList;
        private CheckedListBox listBox;
        private Button BtnMobiles;
        private CheckBox CheckBoxSelectAll;
        private Button BtnLogOut;
        private Label LblCount;
        private TextBox TxtSearch;
    }
}
