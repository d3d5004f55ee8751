/*
 * Loads debtor rows from a fixed XML path into a checked list once the form is shown. On send, it
 * builds a reminder text for each checked row from the row's name, amount and the footer box.
 * ProcessXml reads every sms element anywhere in the document, and a row that lacks a child node
 * gets a null cell.
 */
using System;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft;
using System.IO;

namespace ZenveLia
{
	public partial class FrmSendTarazeMoenCustomer : Form
	{
		public void ProcessXml()
		{
			string xmlFilePath = @"c:\output\output.xml";
			if (File.Exists(xmlFilePath))
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, DTDs and external entities the file refers to are not fetched.
				doc.XmlResolver = null;
				doc.Load(xmlFilePath);
				XmlNodeList smsNodes = doc.SelectNodes("//sms");
				foreach (XmlNode smsNode in smsNodes)
				{
					string customerName = smsNode.SelectSingleNode("customername")?.InnerText;
					string mobile = smsNode.SelectSingleNode("customermobil")?.InnerText;
					string bed = smsNode.SelectSingleNode("rbed")?.InnerText;
					// The second column gets the customermobil text and the third gets the rbed
					// text, and BtnSend_Click reads them back by the same positions.
					ListView1.Items.Add(new ListViewItem(new[] { customerName, mobile, bed }));
				}
			}
			else
            {
				MessageBox.Show("فایلی برای ارسال وجود ندارد" , "خطا" , MessageBoxButtons.OK , MessageBoxIcon.Error);
            }
		}
		public FrmSendTarazeMoenCustomer()
		{
			InitializeComponent();
		}

		private void FrmSendTarazeMoenCustomer_Load(object sender, EventArgs e)
		{
			// Started on its own, FrmMain never runs, so the key and sender are read here.
			SmsSetting.LoadIni();
		}
		private void BtnSend_Click(object sender, EventArgs e)
		{
			if (ListView1.CheckedItems.Count == 0 )
			{
				MessageBox.Show("هیچ موردی انتخاب نشده" , "خطا" , MessageBoxButtons.RetryCancel);
				return;
			}
			int sent = 0;
			for (int i = 0; i < ListView1.Items.Count; i++)
			{
                if (ListView1.Items[i].Checked)
				{
					string customerName = ListView1.Items[i].SubItems[0].Text;
					string mobile = ListView1.Items[i].SubItems[1].Text;
					string bed = ListView1.Items[i].SubItems[2].Text;
					string message = $"مشتری گرامی: {customerName} شما مبلغ: {bed} ریال بدهکار می باشید لطفا نسبت به تسویه حساب آن اقدام نمایید" +
						$"\n{TxtSmsFooter.Text}";
					// A row is skipped when bed is exactly "0" or when mobile is not 11 characters
					// starting with "09"; for example, 09121234567 passes.
					if (bed != "0" && mobile.Length == 11 && mobile.StartsWith("09"))
					{
						Sms.Send send = new Sms.Send();
						// When the text contains no newline, Split returns a one-item list.
						send.Recipient=mobile.Split('\n').ToList();
						send.Message = message;
						Sms.SmsResponse response = new Sms().SendSms(send);
						if (response.Status)
						{
							sent++;
						}
						else
						{
							MessageBox.Show(customerName + ": " + response.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
            }
			MessageBox.Show($"{sent} پیام با موفقیت ارسال شد", "ارسال", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

        private void FrmSendTarazeMoenCustomer_Shown(object sender, EventArgs e)
        {
            ProcessXml();
        }
    }
}
