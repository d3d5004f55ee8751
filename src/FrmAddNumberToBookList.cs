/*
 * Adds the recipients to a phone-book group. The groups are listed by title; clicking one adds
 * every non-empty, trimmed number to it, one request each, and shows how many were added, were
 * already there and failed. BtnNewBook creates a group and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenveLia
{
    public partial class FrmAddNumberToBookList : Form
    {
        private readonly List<string> Numbers;

        /// <summary>
        /// numbers are FrmMain's raw contact lines, which may still end in '\r'.
        /// </summary>
        public FrmAddNumberToBookList(List<string> numbers)
        {
            InitializeComponent();
            Numbers = numbers.Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            LoadBooks();
        }

        private void LoadBooks()
        {
            LstBookList.Items.Clear();
            var books = new Sms().GetPhoneBooks();
            if (books != null)
            {
                LstBookList.Items.AddRange(books.ToArray());
            }
        }

        private void LstBookList_Click(object sender, EventArgs e)
        {
            if (!(LstBookList.SelectedItem is Sms.Item book))
                return;
            int added = 0, existences = 0, errors = 0;
            foreach (string number in Numbers)
            {
                var response = new Sms().AddNumbersToBookList(new Sms.BookAdd { Phonebookid = book.Id.ToString(), Number = number });
                // A missing reply counts as a failed number.
                if (response?.Data == null)
                {
                    errors++;
                    continue;
                }
                added += response.Data.Added;
                existences += response.Data.Existences;
                errors += response.Data.Errors;
            }
            MessageBox.Show($"افزوده شد: {added}\nتکراری: {existences}\nخطا: {errors}", book.Title);
        }

        private void BtnNewBook_Click(object sender, EventArgs e)
        {
            string Title = "";
            if (InputBox.Show("گروه جدید", "عنوان گروه جدید دفترچه تلفن را وارد کنید", ref Title) == DialogResult.OK)
            {
                MessageBox.Show(new Sms().AddNewPhoneBook(Title).Message);
                LoadBooks();
            }
        }
    }
}
