namespace ZenveLia
{
    partial class FrmSendList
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
            BtnPrevius = new Button();
            BtnNext = new Button();
            panel1 = new Panel();
            panel2 = new Panel();
            dataGridView1 = new DataGridView();
            LblPage = new Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // BtnPrevius
            // 
            BtnPrevius.Location = new Point(3, 3);
            BtnPrevius.Name = "BtnPrevius";
            BtnPrevius.Size = new Size(94, 29);
            BtnPrevius.TabIndex = 0;
            BtnPrevius.Text = "قبلی";
            BtnPrevius.UseVisualStyleBackColor = true;
            BtnPrevius.Click += BtnPrevius_Click;
            // 
            // BtnNext
            // 
            BtnNext.Location = new Point(168, 3);
            BtnNext.Name = "BtnNext";
            BtnNext.Size = new Size(94, 29);
            BtnNext.TabIndex = 1;
            BtnNext.Text = "بعدی";
            BtnNext.UseVisualStyleBackColor = true;
            BtnNext.Click += BtnNext_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(LblPage);
            panel1.Controls.Add(BtnNext);
            panel1.Controls.Add(BtnPrevius);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1085, 41);
            panel1.TabIndex = 2;
            // 
            // panel2
            // 
            panel2.Controls.Add(dataGridView1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 41);
            panel2.Name = "panel2";
            panel2.Size = new Size(1085, 537);
            panel2.TabIndex = 3;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersWidth = 51;
            dataGridView1.RowTemplate.Height = 29;
            dataGridView1.Size = new Size(1085, 537);
            dataGridView1.TabIndex = 0;
            // 
            // LblPage
            // 
            LblPage.AutoSize = true;
            LblPage.Location = new Point(112, 7);
            LblPage.Name = "LblPage";
            LblPage.Size = new Size(17, 20);
            LblPage.TabIndex = 2;
            LblPage.Text = "1";
            // 
            // FrmSendList
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1085, 578);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Margin = new Padding(4, 5, 4, 5);
            Name = "FrmSendList";
            Text = "گزارش ارسال پیامک";
            Load += FrmSendList_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Button BtnPrevius;
        private Button BtnNext;
        private Panel panel1;
        private Panel panel2;
        private DataGridView dataGridView1;
        private Label LblPage;
    }
}
