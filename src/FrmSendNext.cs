/*
 * Schedules the message and recipients given to the constructor for a chosen Persian-calendar
 * date. On load the three spinners are set to today's Persian date. The send button combines the
 * picked date with the current clock time, calls Sms.SendSms, reports the result and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZenveLia
{
	public partial class FrmSendNext : Form
	{
		public string Message { get; set; }
		public List<string> Recipient { get; set; }
		public FrmSendNext(string message , List<string> recipient)
		{
			InitializeComponent();
			Message = message;
			Recipient= recipient;
		}

		private void FrmSendNext_Load(object sender, EventArgs e)
		{
            DateTime now = DateTime.Now;
			PersianCalendar pr= new PersianCalendar();
			int year = pr.GetYear(now);
			int month = pr.GetMonth(now);
			int day = pr.GetDayOfMonth(now);
			// NumYear only accepts 1403 to 1410, so a current year outside that range makes this
			// assignment throw.
			NumYear.Value = year;
			NumMonth.Value = month;
			NumDay.Value = day;

			
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
			PersianCalendar pr = new PersianCalendar();
			var time1 = DateTime.Now;
			time1=time1.AddSeconds(10);
			// Only the hour, minute and second come from time1, so the added 10 seconds can wrap:
			// 23:59:55 becomes 00:00:05 on the picked date. A day the month lacks, such as 7/31, is
			// refused and the form stays open.
			if ((int)NumDay.Value > pr.GetDaysInMonth((int)NumYear.Value, (int)NumMonth.Value))
			{
				MessageBox.Show("تاریخ انتخاب شده معتبر نیست", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			var time = pr.ToDateTime((int)NumYear.Value, (int)NumMonth.Value, (int)NumDay.Value, time1.Hour, time1.Minute,time1.Second,0);
			Sms.Send send = new Sms.Send();
			send.Message = Message;
			send.Recipient = Recipient;
			send.Time = time;
			Sms sms = new Sms();
			var sendresault = sms.SendSms(send);
			if (sendresault.Status)
			{
				MessageBox.Show("پیام با موفقیت ارسال شد" , "ارسال" , MessageBoxButtons.OK , MessageBoxIcon.Information);
			}
            else
            {
				MessageBox.Show(sendresault.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			this.Close();

        }
    }
}
