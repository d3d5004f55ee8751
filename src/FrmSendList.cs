/*
 * Shows one page of sent messages in a grid and lets the user open the delivery details for a row.
 * The constructor defines the grid columns before the first load. DisplayJson asks
 * Sms.GetSenderList for the current page and turns each item's time into a Persian-calendar string
 * and its valid flag into a status label. The two paging buttons shift page and reload. The button
 * column's click handler passes the row's first cell to Sms.DeliveryCheck and opens FrmDelivery
 * with the result, and page is the only state that loading and paging share.
 */
using System;
using System.Net.Http;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft;

namespace ZenveLia
{
	public partial class FrmSendList : Form
	{
		/// <summary>
		/// Page number passed to GetSenderList; DisplayJson resets any value below 1 to 1.
		/// </summary>
		public int page = 1;
		public FrmSendList()
		{
			InitializeComponent();

			// Columns must exist before DisplayJson adds rows, because Rows.Add with four values
			// throws on a grid that has fewer columns.
			InitializeDataGridView();
			DisplayJson();
		}
		private void InitializeDataGridView()
		{
			// Define DataGridView columns
			dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "گیرنده" });
			dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "متن پیام" });
			dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ ارسال" });
			dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "وضعیت" });
			// Added after the four text columns, so it sits at index 4, which is the index the
			// click handler checks; every cell shows the same caption because
			// UseColumnTextForButtonValue is set.
			var btnseen= new DataGridViewButtonColumn { HeaderText = "مشاهده" };
            btnseen.Text= "مشاهده";
            btnseen.UseColumnTextForButtonValue= true;
			dataGridView1.Columns.Add(btnseen);
            
			dataGridView1.CellClick += new DataGridViewCellEventHandler(DataGridView1_CellClick);

        }

		private void DisplayJson()
		{
            

            if (page<=0)
			{
				page = 1;
			}
			
			try
			{
				// Rows are cleared before the fetch, so if GetSenderList throws, the grid stays
				// empty and only the error box appears.
				dataGridView1.Rows.Clear();
				var sendlist=new Sms().GetSenderList(page);
				if (sendlist!=null)
				{
					foreach (var item in sendlist)
                    {
                        PersianCalendar pr=new PersianCalendar();
						int year = pr.GetYear(item.time);
						int month = pr.GetMonth(item.time);
						int day = pr.GetDayOfMonth(item.time);
						int hour = pr.GetHour(item.time);
						int minute = pr.GetMinute(item.time);
						int second = pr.GetSecond(item.time);


						var col1 = item.message_id.ToString();
						var col2 = item.message.ToString() ;
                        // The parts are not zero-padded, so month 1, day 5 at 9:07:03 becomes
                        // 1403/1/5 9:7:3.
                        var col3 = $"{year}/{month}/{day} {hour}:{minute}:{second}";
                        var col4 = item.valid.ToString();
						// Only "reject" and "notconfirm" get their own labels; any other value,
						// including an unexpected one, falls to the default label.
						switch (col4)
						{
							case "reject" :
								col4 = "رد شده";
								break;
							case "notconfirm":
								col4 = "در انتظار تایید";
								break;
							default:
								col4 = "تایید شده";
								break;
						}
						dataGridView1.Rows.Add(new object[] { col1, col2, col3, col4 });
                    
					}
				}
				
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error parsing JSON: " + ex.Message);
			}
		}


		private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column 4 is the button column, and RowIndex -1 is the header row, which is ignored.
			if (e.ColumnIndex == 4 && e.RowIndex >= 0)
			{
				string messageId = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();

				var deliveries=new Sms().DeliveryCheck(messageId);
				
				// Cell 3 holds the translated status label, and that label is what FrmDelivery
				// receives as its message.
				var message=dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString();
				new FrmDelivery(deliveries, message).ShowDialog();
            }
		}

		/// <summary>
		/// Delivery record shape whose snake_case property names bind by name to matching JSON keys
		/// when deserialized with Newtonsoft.
		/// </summary>
		public class DeliveryResponse { 
			public int id { get; set; }
			public int bulk_id { get; set; }
			public object random_id { get; set; }
			public string user_id { get; set; }
			public string operator_name { get; set; }
			public string operator_id { get; set; }
			public int priority { get; set; }
			public string recipient_operator { get; set; }
			public string send_number { get; set; }
			public string recipient { get; set; }
			public string message { get; set; }
			public DateTime created_at { get; set; }
			public DateTime updated_at { get; set; }
			public DateTime next_time { get; set; }
			public int step { get; set; }
			public int status { get; set; }
			public string gateway_status { get; set; }
			public string self_id { get; set; }
			public string tracking_code { get; set; }
			public string gateway_send_status { get; set; }
			public int msg_parts { get; set; }
			public int is_hidden { get; set; }
			public float price { get; set; }
			public int type { get; set; }
			public string charset { get; set; }
		}

        private void FrmSendList_Load(object sender, EventArgs e)
        {

        }

        private void BtnPrevius_Click(object sender, EventArgs e)
        {
			page--;
			DisplayJson();
			// The label is set after DisplayJson so it shows the page after clamping: a click that
			// takes page from 1 to 0 is reset to 1, and the label reads 1.
			LblPage.Text=page.ToString();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
			page++;
            DisplayJson();
            LblPage.Text = page.ToString();
        }
    }
}
