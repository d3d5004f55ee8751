using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenveLia.Tests
{
    public class SendTests
    {
        [Fact]
        public void Start_reads_sms_ini_and_restores_the_last_card()
        {
            Stand.Reset();
            // Startup is expected to load the last card, b, not the first.
            File.WriteAllText("cart.txt", "[{\"Title\":\"a\",\"Message\":\"first\",\"Link\":\"\"},{\"Title\":\"b\",\"Message\":\"last card\",\"Link\":\"\"}]");
            Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                // The sender list is expected to come from the comma-separated third line that
                // WriteSmsIni writes, with its first number as the default sender.
                Assert.Equal(new[] { "10001000", "10002000" }, Ui.Find<ComboBox>(main, "LstNumbers").Items.Cast<string>());
                Assert.Equal("10001000", SmsSetting._Sender);
                Assert.Equal(Stand.Key, SmsSetting._Apikey);
                Assert.Equal("last card", Ui.Find<TextBox>(main, "TxtMessage").Text);
                // A credit of 1,000,000 is expected with thousands separators.
                Assert.Equal("میزان اعتبار :1,000,000 ریال ", Ui.Find<Label>(main, "LblCredit").Text);
                main.Close();
            });
        }

        [Fact]
        public void Send_removes_invalid_numbers_sends_the_row_range_with_the_link_and_refreshes_credit()
        {
            Stand.Reset();
            string credit = null;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                // Only 12345 is invalid. Once it is removed, the list is 09120000001,
                // +989120000002, 09120000003, and rows 2 to 3 pick the last two, so a number in
                // +98 form must be accepted.
                Ui.Find<TextBox>(main, "TxtContacts").Text = "09120000001\r\n12345\r\n+989120000002\r\n09120000003";
                Ui.Find<TextBox>(main, "TxtFromRow").Text = "2";
                Ui.Find<TextBox>(main, "TxtToRow").Text = "3";
                Ui.Find<TextBox>(main, "TxtMessage").Text = "hello";
                Ui.Find<LinkLabel>(main, "LblShareLink").Text = "http://l/1";
                Ui.Click(main, "BtnSend");
                credit = Ui.Find<Label>(main, "LblCredit").Text;
                main.Close();
            });
            var sent = Stand.Server.Messages.Single();
            Assert.Equal(new[] { "+989120000002", "09120000003" }, sent.Recipients);
            // The link is expected after the message, joined by a NewLine.
            Assert.Equal("hello" + Environment.NewLine + "http://l/1", sent.Text);
            Assert.Equal("10001000", sent.Sender);
            // The server deducts two times PartPrice. Since the label reads 999,000 after starting
            // at 1,000,000, PartPrice is 500.
            Assert.Equal(Stand.StartCredit - 2 * StandInServer.Server.PartPrice, Stand.Server.Credit);
            Assert.Equal("میزان اعتبار :999,000 ریال ", credit);
            Assert.Equal(new[] { "تعداد 1 شماره نامعتبر حذف شد", "پیام با موفقیت ارسال شد" }, messages);
        }

        [Fact]
        public void Send_refuses_an_empty_message_and_a_list_without_a_valid_number()
        {
            Stand.Reset();
            string contacts = null;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                var box = Ui.Find<TextBox>(main, "TxtContacts");
                // The first send has a valid number but no message text, so it is expected to
                // raise only the empty-message notice.
                box.Text = "09123456789";
                Ui.Click(main, "BtnSend");
                Ui.Find<TextBox>(main, "TxtMessage").Text = "hi";
                // Each line breaks a different rule: a missing leading zero, one digit too many,
                // one digit short after +98, a blank line, and a letter. All five count as
                // removed, the box is emptied, and nothing is sent.
                box.Text = "9123456789\r\n091234567890\r\n+98912345678\r\n\r\n0912345678a";
                Ui.Click(main, "BtnSend");
                contacts = box.Text;
                main.Close();
            });
            Assert.Empty(Stand.Server.Messages);
            Assert.Equal("", contacts);
            Assert.Equal(new[] { "متن پیام را وارد کنید", "تعداد 5 شماره نامعتبر حذف شد", "شماره معتبری در لیست گیرندگان جهت ارسال وجود ندارد" }, messages);
        }

        [Fact]
        public void Credit_zero_or_a_refused_key_closes_the_main_window()
        {
            Stand.Reset();
            // With zero credit, one notice is expected and the main window is already hidden when
            // ShowMain returns.
            Stand.Server.Credit = 0;
            var zero = Ui.Run(() => Assert.False(Ui.ShowMain().Visible));
            Stand.Reset();
            // A wrong key gives the key notice and then the credit notice. The Reset that follows
            // writes the right key back for later tests.
            Stand.WriteSmsIni("wrong-key");
            var refused = Ui.Run(() => Assert.False(Ui.ShowMain().Visible));
            Stand.Reset();
            Assert.Equal(new[] { "اعتبار لازم جهت استفاده از نرم افزار را ندارید" }, zero);
            Assert.Equal(new[] { "کلید دسترسی به پنل نامعتبر است", "اعتبار لازم جهت استفاده از نرم افزار را ندارید" }, refused);
        }

        [Fact]
        public void Send_one_by_one_asks_then_sends_each_number_thirty_seconds_ahead()
        {
            Stand.Reset();
            DateTime start = DateTime.Now;
            bool offThread = false;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                var credit = Ui.Find<Label>(main, "LblCredit");
                // Records whether the label ever changed from a thread other than the UI thread.
                credit.TextChanged += (s, e) => offThread |= credit.InvokeRequired;
                Ui.Find<TextBox>(main, "TxtContacts").Text = "09120000001\r\n09120000002";
                Ui.Find<TextBox>(main, "TxtMessage").Text = "hi";
                // The single question this raises is answered Yes by Ui.Run's default, and it is
                // the only message box recorded.
                Ui.Click(main, "BtnSendOneByOne");
                // The worker thread's notices close by themselves.
                Ui.WaitFor(() => Stand.Server.Messages.Count == 2 && Application.OpenForms.Count == 1);
                Ui.WaitFor(() => credit.Text.Contains("999,000"));
                main.Close();
            });
            Assert.False(offThread, "the credit label was set off the UI thread");
            Assert.Single(messages);
            Assert.Equal(new[] { "09120000001", "09120000002" }, Stand.Server.Messages.Select(m => m.Recipients.Single()));
            // Each message is expected to be stamped about 30 seconds after the click, checked
            // within 29 seconds after start and 31 seconds after now.
            Assert.All(Stand.Server.Messages, m => Assert.InRange(m.Time, start.AddSeconds(29), DateTime.Now.AddSeconds(31)));
        }

        [Fact]
        public void Scheduled_send_sends_at_the_chosen_persian_date()
        {
            Stand.Reset();
            DateTime tomorrow = DateTime.Today.AddDays(1);
            var persian = new System.Globalization.PersianCalendar();
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                Ui.Find<TextBox>(main, "TxtContacts").Text = "09120000001";
                Ui.Find<TextBox>(main, "TxtMessage").Text = "later";
                Ui.Click(main, "BtnSendNext");
                main.Close();
            }, form =>
            {
                if (form is FrmSendNext)
                {
                    // Month 7 has 30 days in the Persian calendar, so day 31 is refused with the
                    // first notice and the dialog stays open for a second try.
                    Ui.Find<NumericUpDown>(form, "NumMonth").Value = 7;
                    Ui.Find<NumericUpDown>(form, "NumDay").Value = 31;
                    Ui.Click(form, "BtnSend");
                    // Tomorrow's date converted with PersianCalendar is valid, and the server is
                    // expected to store the message on that day.
                    Ui.Find<NumericUpDown>(form, "NumYear").Value = persian.GetYear(tomorrow);
                    Ui.Find<NumericUpDown>(form, "NumMonth").Value = persian.GetMonth(tomorrow);
                    Ui.Find<NumericUpDown>(form, "NumDay").Value = persian.GetDayOfMonth(tomorrow);
                    Ui.Click(form, "BtnSend");
                }
            });
            var sent = Stand.Server.Messages.Single();
            Assert.Equal(tomorrow, sent.Time.Date);
            Assert.Equal("later", sent.Text);
            Assert.Equal(new[] { "تاریخ انتخاب شده معتبر نیست", "پیام با موفقیت ارسال شد" }, messages);
        }

        [Fact]
        public void Sms_reports_a_refused_key_the_providers_rejection_and_a_reply_without_data()
        {
            Stand.Reset();
            Sms.SmsResponse refused = null, rejected = null;
            List<Sms.Item> books = new List<Sms.Item>();
            var messages = Ui.Run(() =>
            {
                // Sms is called directly here. Sends return an SmsResponse without showing a
                // message box, while the phone-book fetch returns null and raises the only
                // recorded message.
                SmsSetting._Apikey = "wrong-key";
                refused = new Sms().SendSms(new Sms.Send { Message = "hi", Recipient = { "09120000001" } });
                books = new Sms().GetPhoneBooks();
                SmsSetting._Apikey = Stand.Key;
                rejected = new Sms().SendSms(new Sms.Send { Message = "hi 😊", Recipient = { "09120000001" } });
            });
            Assert.False(refused.Status);
            Assert.Equal("در ارسال پیام خطایی رخ داده است", refused.Message);
            Assert.Null(books);
            Assert.Equal(new[] { "خطا در دریافت گروه های دفترچه  تلفن" }, messages);
            Assert.False(rejected.Status);
            Assert.Equal("امکان ارسال این متن مقدور نیست ممکن است به خاطر استفاده از کلمات خاص ویا استفاده از ایموجی باشد", rejected.Message);
            Assert.Empty(Stand.Server.Messages);
        }
    }
}
