/*
 * Tests that start the program through its Main method, either with a file followed by a contact
 * and message words, or with a debtor XML file. Each test calls Stand.Reset first, then drives the
 * forms through Ui.Run, whose optional second delegate handles each dialog as it opens. The list
 * that Ui.Run returns is compared with the exact message texts expected, in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenveLia.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The file the debtor dialog reads; without a drive, Mono takes it as a file of that name
        /// in the working directory.
        /// </summary>
        private const string DebtorFile = @"c:\output\output.xml";

        /// <summary>
        /// Writes one sms element per row, holding customername, customermobil and rbed, under a
        /// root element. Values are inserted without escaping, so rows must not contain XML markup
        /// characters.
        /// </summary>
        private static void WriteDebtors(params (string name, string mobile, string debt)[] rows) =>
            File.WriteAllText(DebtorFile, "<root>" + string.Concat(rows.Select(r =>
                $"<sms><customername>{r.name}</customername><customermobil>{r.mobile}</customermobil><rbed>{r.debt}</rbed></sms>")) + "</root>");

        [Fact]
        public void Start_with_a_file_contacts_and_words_prefills_and_uploads_the_file()
        {
            Stand.Reset();
            string file = Path.Combine(Stand.Dir, "b.pdf");
            File.WriteAllText(file, "pdf");
            string[] args = { file, "09120000001", "Hi", "there" };
            string link = null, contacts = null, message = null;
            // Main blocks in its message loop until the main form closes, so a 50 ms timer polls
            // from inside that loop. It waits for a visible FrmMain whose share link is no longer
            // blank, which means the upload has finished, then reads the fields and closes the
            // form so Main can return.
            Ui.Run(() =>
            {
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var main = Application.OpenForms.OfType<FrmMain>().FirstOrDefault(f => f.Visible);
                    if (main == null || Ui.Find<LinkLabel>(main, "LblShareLink").Text.Trim() == "")
                        return;
                    link = Ui.Find<LinkLabel>(main, "LblShareLink").Text;
                    contacts = Ui.Find<TextBox>(main, "TxtContacts").Text;
                    message = Ui.Find<TextBox>(main, "TxtMessage").Text;
                    main.Close();
                };
                timer.Start();
                // The array is wrapped in an object[] so that it is passed as Main's single
                // string[] parameter rather than spread out as separate arguments.
                Ui.Invoke("ZenveLia.Program", "Main", new object[] { args });
                timer.Dispose();
            });
            Assert.Equal("09120000001", contacts);
            // The words after the file and the number are joined with a leading space each: "Hi"
            // and "there" give " Hi there".
            Assert.Equal(" Hi there", message);
            Assert.EndsWith("/download/b.pdf", link);
            Assert.Equal("pdf", Stand.Get(link));
            // The arguments are also logged to zenvelialog.txt in the working directory, one per
            // line and in order.
            Assert.Equal(args, File.ReadAllLines("zenvelialog.txt"));
        }

        [Fact]
        public void Start_with_a_debtor_file_reminds_each_checked_debtor_that_owes()
        {
            Stand.Reset();
            // Only Ali and Sara are checked below; Sara owes 0 and Reza is unchecked, so exactly
            // one reminder goes to Ali.
            WriteDebtors(("Ali", "09121234567", "250000"), ("Sara", "09127654321", "0"), ("Reza", "09120000000", "900"));
            SmsSetting._Apikey = null;
            var messages = Ui.Run(() => Ui.Invoke("ZenveLia.Program", "Main", new object[] { new[] { DebtorFile } }), form =>
            {
                var list = Ui.Find<ListView>(form, "ListView1");
                // The list is filled after the dialog appears, so the test waits for all three
                // rows before checking any of them.
                Ui.WaitFor(() => list.Items.Count == 3);
                list.Items[0].Checked = true;
                list.Items[1].Checked = true;
                Ui.Find<TextBox>(form, "TxtSmsFooter").Text = "footer";
                Ui.Click(form, "BtnSend");
                form.Close();
            });
            var sent = Stand.Server.Messages.Single();
            Assert.Equal(new[] { "09121234567" }, sent.Recipients);
            // The sent text is the reminder with the name and debt filled in, followed by a
            // newline and the footer.
            Assert.Equal("مشتری گرامی: Ali شما مبلغ: 250000 ریال بدهکار می باشید لطفا نسبت به تسویه حساب آن اقدام نمایید\nfooter", sent.Text);
            Assert.Equal("10001000", sent.Sender);
            Assert.Equal(new[] { "1 پیام با موفقیت ارسال شد" }, messages);
        }

        [Fact]
        public void Debtor_rows_with_a_bad_number_are_skipped_and_an_empty_choice_is_refused()
        {
            Stand.Reset();
            // Ali's number has ten digits and Sara's lacks the leading 0. Both rows still appear
            // in the list, but neither produces a message.
            WriteDebtors(("Ali", "0912123456", "100"), ("Sara", "9127654321", "100"));
            var messages = Ui.Run(() => new FrmSendTarazeMoenCustomer().ShowDialog(), form =>
            {
                var list = Ui.Find<ListView>(form, "ListView1");
                Ui.WaitFor(() => list.Items.Count == 2);
                // The first click has nothing checked and gives the first expected message. The
                // second click, with both rows checked, reports 0 messages sent.
                Ui.Click(form, "BtnSend");
                foreach (ListViewItem item in list.Items)
                    item.Checked = true;
                Ui.Click(form, "BtnSend");
                form.Close();
            });
            Assert.Empty(Stand.Server.Messages);
            Assert.Equal(new[] { "هیچ موردی انتخاب نشده", "0 پیام با موفقیت ارسال شد" }, messages);
        }
    }
}
