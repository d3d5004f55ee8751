/*
 * Shows the saved cards in a read-only grid that serves as the working copy. Selecting copies the
 * current row into CartSelect and closes with OK. Deleting removes the row and then rewrites
 * cart.txt from the rows that remain.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static ZenveLia.FrmMain;

namespace ZenveLia
{
    public partial class FrmCart : Form
    {

        /// <summary>
        /// Cart resolves to the nested FrmCart.Cart below, not FrmMain.Cart, because a nested type
        /// takes precedence over a using static import.
        /// </summary>
        public Cart CartSelect { get; set; }
        private List<FrmMain.Cart> carts;
        public FrmCart(List<FrmMain.Cart> carts)
        {
            InitializeComponent();
            foreach (var cart in carts)
            {
                // Cells go in the order Title, Message, Link, which BtnSelect_Click and SaveCart
                // read back by index 0, 1 and 2.
                this.dataGridView1.Rows.Add(cart.Title, cart.Message, cart.Link); 
            }
        }
        public class Cart
        {

            public string Title { get; set; }
            public string Message { get; set; }
            public string Link { get; set; }

        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null)
                return;
            CartSelect = new()
            {
                Title = this.dataGridView1.Rows[this.dataGridView1.CurrentRow.Index].Cells[0].Value.ToString() ,
                Message = this.dataGridView1.Rows[this.dataGridView1.CurrentRow.Index].Cells[1].Value.ToString(),
                Link = this.dataGridView1.Rows[this.dataGridView1.CurrentRow.Index].Cells[2].Value.ToString() ,
            };
            // With no current row the method returns early, so CartSelect stays unchanged and no
            // result is set.
            this.DialogResult = DialogResult.OK;
            this.Close();

        }
        private void SaveCart()
        {
            List<FrmMain.Cart> carts = new();
            for (int a = 0; a < dataGridView1.Rows.Count; a++)
            {
               carts.Add( new FrmMain.Cart
               {
                  Title= dataGridView1.Rows[a].Cells[0].Value.ToString(),
                  Message= dataGridView1.Rows[a].Cells[1].Value.ToString(),
                  Link= dataGridView1.Rows[a].Cells[2].Value.ToString(),
               } );

            }
            var json = JsonConvert.SerializeObject(carts);
            // The relative path resolves against the working directory and the file is replaced
            // whole, so an empty grid writes an empty JSON array.
            System.IO.File.WriteAllText("cart.txt", json);
        }
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            if (MessageBox.Show("آیا از حذف کارت ویزیت مطمئن هستید", "حذف کارت", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Removing the row before SaveCart keeps the deleted card out of the rewritten
                // file. Answering No leaves both grid and file as they were.
                dataGridView1.Rows.RemoveAt(dataGridView1.CurrentRow.Index);
                SaveCart();
            }
        }
    }
}
