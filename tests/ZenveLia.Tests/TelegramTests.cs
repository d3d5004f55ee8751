/*
 * Tests the Telegram dialog opened by the main form's BtnSendWithTelegram. It signs in with a
 * mobile number and code, sends to the matched numbers, then to groups, then to contacts narrowed
 * by a search, and finally logs out. Each send appends a tab-separated line to telegram-sent.txt,
 * with the target id first and the text second. When the dialog closes, TxtContacts is left
 * holding only the numbers that have no Telegram account.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenveLia.Tests
{
    public class TelegramTests
    {
        /// <summary>
        /// Returns the text of each listBox entry, in display order.
        /// </summary>
        private static string[] Items(Form form) => Ui.Find<CheckedListBox>(form, "listBox").Items.Cast<object>().Select(i => i.ToString()).ToArray();

        [Fact]
        public void Telegram_signs_in_sends_to_numbers_groups_and_contacts_and_returns_the_numbers_without_it()
        {
            Stand.Reset();
            string[] numbers = null, groups = null, found = null, contactItems = null;
            string contacts = null;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                // Three numbers are given, one already in +98 form. The first two are matched as
                // Telegram users and the third is not.
                Ui.Find<TextBox>(main, "TxtContacts").Text = "09121111111\r\n+989122222222\r\n09129999999";
                Ui.Find<TextBox>(main, "TxtMessage").Text = "salam";
                Ui.Click(main, "BtnSendWithTelegram");
                // The click returns before the send has finished; the button is enabled again only
                // once it completes.
                Ui.WaitFor(() => Ui.Find<Button>(main, "BtnSendWithTelegram").Enabled);
                contacts = Ui.Find<TextBox>(main, "TxtContacts").Text;
                main.Close();
            }, form =>
            {
                Ui.Find<TextBox>(form, "TxtMobile").Text = "+989121111111";
                Ui.Click(form, "BtnLogin");
                Ui.Find<TextBox>(form, "textBoxCode").Text = "12345";
                Ui.Click(form, "BtnSendCode");
                numbers = Items(form);
                Ui.Click(form, "BtnSend");
                Ui.Click(form, "BtnGroups");
                groups = Items(form);
                Ui.Click(form, "BtnSend");
                Ui.Click(form, "BtnContacts");
                contactItems = Items(form);
                Ui.Find<TextBox>(form, "TxtSearch").Text = "reza";
                found = Items(form);
                var selectAll = Ui.Find<CheckBox>(form, "CheckBoxSelectAll");
                selectAll.Checked = false;
                selectAll.Checked = true;
                Ui.Click(form, "BtnSend");
                Ui.Click(form, "BtnLogOut");
                Ui.Click(form, "BtnSend");
                form.Close();
            });
            // Matched numbers are listed in +98 form, so "09121111111" becomes "+989121111111".
            Assert.Equal(new[] { "+989121111111", "+989122222222" }, numbers);
            Assert.Equal(new[] { "5001:Customers" }, groups);
            Assert.Equal(new[] { "1001:Sara Ahmadi", "1002:Reza Karimi" }, contactItems);
            Assert.Equal(new[] { "1002:Reza Karimi" }, found);
            var sent = File.ReadAllLines("telegram-sent.txt").Select(l => l.Split('\t')).ToArray();
            // The two numbers are sent as 1001 and 1002, then the group as 5001. Last comes only
            // 1002, because re-checking select all while the search is active checks just the
            // visible "reza" entry.
            Assert.Equal(new[] { "1001", "1002", "5001", "1002" }, sent.Select(l => l[0]));
            Assert.StartsWith("salam", sent[0][1]);
            // Only the unmatched number is written back, with a trailing newline.
            Assert.Equal("09129999999" + Environment.NewLine, contacts);
            Assert.Equal(new[]
            {
                "2 پیام در تلگرام ارسال شد", "1 پیام در تلگرام ارسال شد", "1 پیام در تلگرام ارسال شد",
                "آیا مطمئن هستید که میخواهید از حساب کاربری خارج شوید", "You must login first.", "لیست شماره هایی که تلگرام ندارند",
            }, messages);
        }

        [Fact]
        public void Telegram_is_refused_without_credit_and_for_more_than_forty_numbers()
        {
            Stand.Reset();
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                // i.ToString("00") yields suffixes 00 through 40, giving 41 numbers, one more than
                // the limit.
                Ui.Find<TextBox>(main, "TxtContacts").Text = string.Join("\r\n", Enumerable.Range(0, 41).Select(i => "091200000" + i.ToString("00")));
                Ui.Find<TextBox>(main, "TxtMessage").Text = "salam";
                Ui.Click(main, "BtnSendWithTelegram");
                Ui.WaitFor(() => Ui.Find<Button>(main, "BtnSendWithTelegram").Enabled);
                // With TxtToRow set to 40, the limit message is not repeated. The next click is
                // refused for zero credit, and the one after that opens the dialog.
                Ui.Find<TextBox>(main, "TxtToRow").Text = "40";
                main.Credit = 0;
                Ui.Click(main, "BtnSendWithTelegram");
                main.Credit = 1;
                Ui.Click(main, "BtnSendWithTelegram");
                Ui.WaitFor(() => Ui.Find<Button>(main, "BtnSendWithTelegram").Enabled);
                main.Close();
            }, form => form.Close());
            Assert.Equal(new[]
            {
                "جهت جلوگیری از بلاک شدن خط تلگرام حداکثر 40 شماره را در هر ارسال مشخص کنید ",
                "شما مجاز به استفاده از این گزینه نمیباشید",
            }, messages);
        }
    }
}
