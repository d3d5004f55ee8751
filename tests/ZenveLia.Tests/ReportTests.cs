using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using StandInServer;
using Xunit;

namespace ZenveLia.Tests
{
    public class ReportTests
    {
        private static string[] Row(DataGridView grid, int row) =>
            grid.Rows[row].Cells.Cast<DataGridViewCell>().Where(c => !(c is DataGridViewButtonCell)).Select(c => c.Value?.ToString()).ToArray();

        [Fact]
        public void Sent_report_lists_messages_and_opens_their_delivery_with_search()
        {
            Stand.Reset();
            Stand.Server.Messages.Add(new SentMessage { Id = 1, Text = "old", Sender = "10001000", Recipients = new List<string> { "09120000001", "09120000002" }, Time = new DateTime(2024, 3, 20, 9, 7, 3) });
            // Dated two days ahead, this message is expected in row 0, which leaves message 1 in
            // row 1.
            Stand.Server.Messages.Add(new SentMessage { Id = 2, Text = "new", Sender = "10001000", Recipients = new List<string> { "09120000003" }, Time = DateTime.Now.AddDays(2) });
            string[] first = null;
            string[][] delivery = null, found = null;
            Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                Ui.Click(main, "BtnSendList");
                main.Close();
            }, form =>
            {
                var grid = Ui.Find<DataGridView>(form, "dataGridView1");
                if (form is FrmSendList)
                {
                    first = Row(grid, 1);
                    Assert.Equal(new[] { "2", "new" }, Row(grid, 0).Take(2));
                    // Column 4 of row 1 is the button of message 1; its click opens FrmDelivery,
                    // which the else branch handles.
                    Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(4, 1));
                    form.Close();
                }
                else
                {
                    delivery = Enumerable.Range(0, grid.RowCount).Select(i => Row(grid, i)).ToArray();
                    // Searching 0002 should keep only 09120000002 and set LblCount to the filtered
                    // count of 1.
                    Ui.Find<TextBox>(form, "TxtSearch").Text = "0002";
                    found = Enumerable.Range(0, grid.RowCount).Select(i => Row(grid, i)).ToArray();
                    Assert.Equal("1", Ui.Find<Label>(form, "LblCount").Text);
                    form.Close();
                }
            });
            // 20 March 2024 is 1 Farvardin 1403 in the Persian calendar. Hour, minute and second
            // appear without zero padding. With Valid unset, the label matches the one the next
            // test expects for confirmed.
            Assert.Equal(new[] { "1", "old", "1403/1/1 9:7:3", "تایید شده" }, first);
            Assert.Equal(new[] { "09120000001", "پیام ارسالی به شماره:09120000001 به گوشی رسیده است", "به گوشی رسیده است" }, delivery[0]);
            Assert.Equal(2, delivery.Length);
            Assert.Equal("09120000002", found.Single()[0]);
        }

        [Fact]
        public void Sent_report_labels_rejected_and_unconfirmed_messages_and_pages()
        {
            Stand.Reset();
            // Ids follow the list count, so reject is 1, notconfirm is 2 and confirmed is 3.
            foreach (string valid in new[] { "reject", "notconfirm", "confirmed" })
                Stand.Server.Messages.Add(new SentMessage { Id = Stand.Server.Messages.Count + 1, Text = valid, Recipients = new List<string> { "09120000001" }, Time = DateTime.Now, Valid = valid });
            string[] labels = null;
            int nextPageRows = -1, previousPageRows = -1;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                using (var list = new FrmSendList())
                {
                    list.Show();
                    var grid = Ui.Find<DataGridView>(list, "dataGridView1");
                    // Column 3 holds the status label. The expected order puts id 3 first, so
                    // confirmed leads and reject comes last.
                    labels = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToArray();
                    // With three messages the next page is empty, yet the page label is expected
                    // to move to 2 without any message box; going back reloads all three rows.
                    Ui.Click(list, "BtnNext");
                    nextPageRows = grid.RowCount;
                    Assert.Equal("2", Ui.Find<Label>(list, "LblPage").Text);
                    Ui.Click(list, "BtnPrevius");
                    previousPageRows = grid.RowCount;
                    Assert.Equal("1", Ui.Find<Label>(list, "LblPage").Text);
                }
                main.Close();
            });
            Assert.Empty(messages);
            Assert.Equal(new[] { "تایید شده", "در انتظار تایید", "رد شده" }, labels);
            Assert.Equal(0, nextPageRows);
            Assert.Equal(3, previousPageRows);
        }

        [Fact]
        public void Delivery_texts_follow_the_status_codes_and_a_rejected_message()
        {
            var codes = new[] { "-1", "0", "1", "2", "3", "4" };
            // Codes -1 to 4 give recipients 09120000000 to 09120000005; for example, code 4 plus 1
            // gives the suffix 5.
            List<Delivery> Deliveries() => codes.Select(c => new Delivery { recipient = "0912000000" + (int.Parse(c) + 1), status = c }).ToList();
            string[] Cells(FrmDelivery form, int column)
            {
                var grid = Ui.Find<DataGridView>(form, "dataGridView1");
                return Enumerable.Range(0, grid.RowCount).Select(i => grid.Rows[i].Cells[column].Value.ToString()).ToArray();
            }
            Ui.Run(() =>
            {
                // With the confirmed label, each status code gets its own status and text, in code
                // order.
                var confirmed = new FrmDelivery(Deliveries(), "تایید شده");
                Assert.Equal(new[] { "منتظر تایید", "ارسال شده است", "رسیده به مخابرات", "به گوشی رسیده است", "نرسیده به گوشی", "بلک لیست" }, Cells(confirmed, 2));
                Assert.Equal("پیام ارسالی در مرحله تایید است چند دقیقه بعد  چک کنید", Cells(confirmed, 1)[0]);
                Assert.Equal("پیام ارسالی به شماره:09120000005 بلک لیست", Cells(confirmed, 1)[5]);
                // With the rejected label, every row gets the same status and text whatever its
                // code.
                var rejected = new FrmDelivery(Deliveries(), "رد شده");
                Assert.All(Cells(rejected, 2), s => Assert.Equal("رد شده", s));
                Assert.All(Cells(rejected, 1), s => Assert.Equal("پیام ارسالی رد شده است و قابل ارسال نیست", s));
            });
        }
    }
}
