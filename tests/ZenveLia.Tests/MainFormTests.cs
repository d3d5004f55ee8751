using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace ZenveLia.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Answers InputBox with the given text and OK.
        /// </summary>
        private static void Type(Form inputBox, string text)
        {
            // InputBox is expected to hold exactly one TextBox and one OK button; if its layout
            // changes, Single throws and Ui.Run fails the test.
            inputBox.Controls.OfType<TextBox>().Single().Text = text;
            inputBox.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
        }

        [Fact]
        public void Cards_are_saved_by_title_and_picked_again()
        {
            Stand.Reset();
            string picked = null, link = null;
            // One title per InputBox in the order they open. The first two saves both use t1, so
            // the second must replace the first card rather than add a duplicate; the third save
            // adds t2.
            var titles = new System.Collections.Generic.Queue<string>(new[] { "t1", "t1", "t2" });
            Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                var message = Ui.Find<TextBox>(main, "TxtMessage");
                message.Text = "first text";
                Ui.Click(main, "BtnSaveCart");
                message.Text = "second text";
                // The link shown at save time is stored with the card, so it is set only before
                // the second save to prove that loading brings it back.
                Ui.Find<LinkLabel>(main, "LblShareLink").Text = "http://l/2";
                Ui.Click(main, "BtnSaveCart");
                message.Text = "other";
                Ui.Click(main, "BtnSaveCart");
                // Clearing the message makes the later read prove that the text came from the
                // picked card.
                message.Text = "";
                Ui.Click(main, "BtnLoadCart");
                picked = message.Text;
                link = Ui.Find<LinkLabel>(main, "LblShareLink").Text;
                main.Close();
            }, form =>
            {
                // FrmCart opens only from BtnLoadCart; every other modal dialog in this test is a
                // title InputBox.
                if (form is FrmCart)
                {
                    var grid = Ui.Find<DataGridView>(form, "dataGridView1");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Ui.Click(form, "BtnSelect");
                }
                else
                {
                    Type(form, titles.Dequeue());
                }
            });
            // cart.txt is expected to hold two cards in save order, with t1 carrying the replaced
            // text.
            var cards = JsonConvert.DeserializeObject<FrmMain.Cart[]>(File.ReadAllText("cart.txt"));
            Assert.Equal(new[] { "t1", "t2" }, cards.Select(c => c.Title));
            Assert.Equal("second text", cards[0].Message);
            Assert.Equal("second text", picked);
            Assert.Equal("http://l/2", link);
        }

        [Fact]
        public void Cart_file_rules_restore_a_cloud_link_keep_a_broken_file_and_delete_a_card()
        {
            Stand.Reset();
            // Two cards: the first has no link, and the last has a link on the cloud host. The
            // test checks what startup restores from that last card.
            File.WriteAllText("cart.txt", "[{\"Title\":\"a\",\"Message\":\"kept\",\"Link\":\"\"},{\"Title\":\"b\",\"Message\":\"m\",\"Link\":\"https://cloud.smsvendor.example/s/x\"}]");
            string message = null, link = null;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                message = Ui.Find<TextBox>(main, "TxtMessage").Text;
                link = Ui.Find<LinkLabel>(main, "LblShareLink").Text;
                Ui.Click(main, "BtnLoadCart");
                main.Close();
            }, form =>
            {
                var grid = Ui.Find<DataGridView>(form, "dataGridView1");
                // Row 1 is card b. Its delete asks one question, answered Yes by Ui.Run's default,
                // so only card a stays in the file.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Ui.Click(form, "BtnDelete");
                form.Close();
            });
            // After startup the message box is expected empty, while the last card's cloud link is
            // shown.
            Assert.Equal("", message);
            Assert.Equal("https://cloud.smsvendor.example/s/x", link);
            Assert.Equal(new[] { "آیا از حذف کارت ویزیت مطمئن هستید" }, messages);
            Assert.Equal("kept", JsonConvert.DeserializeObject<FrmMain.Cart[]>(File.ReadAllText("cart.txt")).Single().Message);

            // A file that is not JSON: startup must leave it exactly as written and raise exactly
            // one message box.
            File.WriteAllText("cart.txt", "{not json");
            var broken = Ui.Run(() => Ui.ShowMain().Close());
            Assert.Equal("{not json", File.ReadAllText("cart.txt"));
            Assert.Single(broken);
        }

        [Fact]
        public void Link_is_added_by_hand_and_deleted()
        {
            Stand.Reset();
            string added = null, deleted = null;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                Ui.Click(main, "BtnAddLink");
                added = Ui.Find<LinkLabel>(main, "LblShareLink").Text;
                Ui.Click(main, "BtnDelShareLink");
                deleted = Ui.Find<LinkLabel>(main, "LblShareLink").Text;
                main.Close();
            }, form => Type(form, "http://example.org/f.pdf"));
            Assert.Equal("http://example.org/f.pdf", added);
            Assert.Equal("", deleted);
            Assert.Equal(new[] { "آیا از حذف لینک مطمئن هستید؟" }, messages);
        }

        [Fact]
        public void Counters_show_message_parts_and_recipient_count()
        {
            Stand.Reset();
            Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                Ui.Find<LinkLabel>(main, "LblShareLink").Text = "http://l/3";
                Ui.Find<TextBox>(main, "TxtMessage").Text = new string('a', 100);
                Ui.Find<TextBox>(main, "TxtContacts").Text = "09120000001\r\n09120000002\r\n09120000003";
                // The counter measures the message, a newline and the 10-character link together.
                // With a two-character NewLine that is 100 + 2 + 10 = 112, so 130 - 112 = 18
                // characters remain, and the text is expected to report 2 parts.
                int length = 100 + Environment.NewLine.Length + 10;
                Assert.Equal($"طول پیام: (2 پیامک ) {130 - length}  کارکتر مانده تا پیام بعدی ", Ui.Find<RichTextBox>(main, "LblTxtLength").Text);
                Assert.Equal("(3)تعداد ", Ui.Find<Label>(main, "LblCount").Text);
                // Three recipient lines are expected to set the to-row field to 3 without any
                // click.
                Assert.Equal("3", Ui.Find<TextBox>(main, "TxtToRow").Text);
                main.Close();
            });
        }

        [Fact]
        public void Update_check_offers_a_newer_version_and_the_title_shows_the_version()
        {
            Stand.Reset();
            string xml = Path.Combine(Stand.Dir, "update.xml");
            File.WriteAllText(xml, "<item><version>99.0.0.0</version><url>http://127.0.0.1:1/setup.exe</url></item>");
            Environment.SetEnvironmentVariable("UPDATE_URL", new Uri(xml).AbsoluteUri);
            string title = null;
            bool asked = false;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                title = main.Text;
                // The update question can appear after Shown, so the body pumps messages until the
                // answer callback has run instead of closing at once.
                Ui.WaitFor(() => asked);
                main.Close();
            }, answer: text =>
            {
                // Records that the offer appeared, then declines it with No.
                asked = true;
                return DialogResult.No;
            });
            // The window title is expected to end with the assembly version.
            Assert.EndsWith(typeof(FrmMain).Assembly.GetName().Version.ToString(), title);
            Assert.Contains("99.0.0.0", messages.Single());
        }
    }
}
