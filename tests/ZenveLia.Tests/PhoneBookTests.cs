using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using StandInServer;
using Xunit;

namespace ZenveLia.Tests
{
    public class PhoneBookTests
    {
        private static void Pick(Form form, string title)
        {
            var list = Ui.Find<ListBox>(form, "LstBookList");
            // Single fails if the title is missing or appears twice. Setting SelectedItem is not a
            // click, so OnClick is then raised as a user's click would raise it.
            list.SelectedItem = list.Items.Cast<Sms.Item>().Single(b => b.Title == title);
            Ui.Raise(list, "OnClick", System.EventArgs.Empty);
        }

        [Fact]
        public void Picking_a_group_merges_its_numbers_into_the_recipients()
        {
            Stand.Reset();
            Stand.Server.PhoneBooks.Add(new PhoneBook { Id = 1, Title = "friends", Numbers = new List<string> { "09120000001" } });
            Stand.Server.PhoneBooks.Add(new PhoneBook { Id = 2, Title = "customers", Numbers = new List<string> { "09120000002", "09120000003" } });
            string contacts = null, toRow = null;
            Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                // 09120000002 is already present, so only 09120000003 from the customers group is
                // expected to be appended, followed by a NewLine.
                Ui.Find<TextBox>(main, "TxtContacts").Text = "09120000001\r\n09120000002";
                Ui.Click(main, "BtnBookList");
                contacts = Ui.Find<TextBox>(main, "TxtContacts").Text;
                toRow = Ui.Find<TextBox>(main, "TxtToRow").Text;
                main.Close();
            }, form => Pick(form, "customers"));
            var newLine = System.Environment.NewLine;
            Assert.Equal("09120000001\r\n09120000002" + newLine + "09120000003" + newLine, contacts);
            // After the merge the to-row field is expected to read 4.
            Assert.Equal("4", toRow);
        }

        [Fact]
        public void Recipients_are_added_to_a_new_group_with_counts()
        {
            Stand.Reset();
            Stand.Server.PhoneBooks.Add(new PhoneBook { Id = 1, Title = "friends" });
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                // A leading space and two blank lines are included; the server must receive just
                // the two trimmed numbers.
                Ui.Find<TextBox>(main, "TxtContacts").Text = "09120000001\r\n 09120000002\r\n\r\n";
                Ui.Click(main, "BtnAddToBookList");
                main.Close();
            }, form =>
            {
                if (form is FrmAddNumberToBookList)
                {
                    // BtnNewBook opens a name dialog that lands in the else branch, so vip exists
                    // in the list before Pick looks for it.
                    Ui.Click(form, "BtnNewBook");
                    Pick(form, "vip");
                    // Picking vip a second time sends the same two numbers again, which the counts
                    // report as two duplicates.
                    Pick(form, "vip");
                    form.Close();
                }
                else
                {
                    form.Controls.OfType<TextBox>().Single().Text = "vip";
                    form.AcceptButton.PerformClick();
                }
            });
            Assert.Equal(new[] { "09120000001", "09120000002" }, Stand.Server.PhoneBooks.Single(b => b.Title == "vip").Numbers);
            Assert.Equal(new[] { "گروه با  موفقیت ارسال شد", "افزوده شد: 2\nتکراری: 0\nخطا: 0", "افزوده شد: 0\nتکراری: 2\nخطا: 0" }, messages);
        }

        [Fact]
        public void Adding_to_a_group_the_service_does_not_know_counts_failures()
        {
            Stand.Reset();
            Stand.Server.PhoneBooks.Add(new PhoneBook { Id = 1, Title = "gone" });
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                // Showing the main form first fills SmsSetting from sms.ini. This form is shown
                // non-modally, so it never reaches onForm, and its first number carries a trailing
                // carriage return.
                using (var form = new FrmAddNumberToBookList(new List<string> { "09120000001\r", "09120000002" }))
                {
                    form.Show();
                    // The list is loaded on Show. Clearing the server's groups afterwards makes
                    // the pick target an id the server no longer knows, so both numbers count as
                    // errors.
                    Stand.Server.PhoneBooks.Clear();
                    Pick(form, "gone");
                }
                main.Close();
            });
            Assert.Equal(new[] { "افزوده شد: 0\nتکراری: 0\nخطا: 2" }, messages);
        }
    }
}
