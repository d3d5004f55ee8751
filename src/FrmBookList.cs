/*
 * Lists the phone-book groups by title. Clicking a group fetches its numbers into BookListNumbers
 * and closes with OK, so that FrmMain merges them into the recipients.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenveLia
{
    public partial class FrmBookList : Form
    {
        /// <summary>
        /// Numbers of the group that was clicked; filled just before the form closes with OK.
        /// </summary>
        public List<string> BookListNumbers { get; set; } = new();

        public FrmBookList()
        {
            InitializeComponent();
            // GetPhoneBooks has shown its own message when it returns null; the list stays empty.
            var books = new Sms().GetPhoneBooks();
            if (books != null)
            {
                LstBookList.Items.AddRange(books.ToArray());
            }
        }

        private void LstBookList_Click(object sender, EventArgs e)
        {
            if (LstBookList.SelectedItem is Sms.Item book)
            {
                var numbers = new Sms().GetPhoneBookListNumbers(book.Id.ToString());
                if (numbers != null)
                {
                    BookListNumbers = numbers;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
