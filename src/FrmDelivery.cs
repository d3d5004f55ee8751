/*
 * Turns delivery reports into grid rows holding recipient, result message and status text, then
 * filters them as the user types. The constructor overwrites each report's message and status with
 * display text before storing it in messages. The search handler rebuilds the grid only from that
 * list, so it matches the rewritten text rather than the numeric codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenveLia
{
    public partial class FrmDelivery : Form
    {
        
        private List<Delivery> messages= new();
        public FrmDelivery(List<Delivery> deliveries, string vaild)
        {
            InitializeComponent();
            InitializeDataGridView();
            string status = "";
            this.dataGridView1.Rows.Clear();
            foreach (var message in deliveries)
            {
                // Codes -1 through 4 each set their own text, any other code an empty one, and
                // int.Parse throws if status is not an integer.
                switch (int.Parse(message.status))
                {
                    
                    case 2:
                        status = "به گوشی رسیده است" ;
                        break;
                    case 3:
                        status = "نرسیده به گوشی";
                        break;
                    case 4:
                        status = "بلک لیست";
                        break;
                    case 1:
                        status = "رسیده به مخابرات";
                        break;
                    case 0:
                        status = "ارسال شده است";
                        break;
                    case -1:
                        status = "منتظر تایید";
                        break;
                    default:
                        status = "";
                        break;
                }
                var msg = "";
                // When vaild equals the rejected text, every row gets a fixed rejection message
                // and that same text as its status, whatever its code.
                if (vaild == "رد شده")
                {
                    msg = "پیام ارسالی رد شده است و قابل ارسال نیست";
                    status = "رد شده";
                }
                else if (message.status != "-1")
                {
                    msg = "پیام ارسالی به شماره:" + message.recipient + " " + status;
                }
                else if (message.status == "-1")
                {
                    // Code -1 gets a fixed waiting message instead of the recipient-plus-status
                    // text used for the other codes.
                    msg = "پیام ارسالی در مرحله تایید است چند دقیقه بعد  چک کنید";
                }
                message.message=msg;
                // After this line the stored object no longer holds its numeric code.
                message.status=status;
                messages.Add(message);
                this.dataGridView1.Rows.Add(message.recipient, msg, status);
                LblCount.Text = dataGridView1.RowCount.ToString();
            }
        }
        private void InitializeDataGridView()
        {
            
        }

        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            this.dataGridView1.Rows.Clear();
            foreach (var message in messages)
            {
                // Contains here is ordinal and case-sensitive. An empty search text matches every
                // row, which restores the full list.
                if (message.recipient.Contains(TxtSearch.Text) || message.message.Contains(TxtSearch.Text))
                {
                    this.dataGridView1.Rows.Add(message.recipient, message.message, message.status);
                }

            }
            LblCount.Text = dataGridView1.RowCount.ToString();
        }
    }
}
