/*
 * Signs into Telegram with WTelegram.Client, then fills a checked list box with chats, channels,
 * groups, contacts or phone numbers, and lets the user search that list before sending the
 * message. Login is a loop. BtnLogin_Click or FrmTelegram_Load creates the client and calls
 * DoLogin with the phone number, and BtnSendCode_Click calls DoLogin again with each value the
 * library asks for. The chat list and the contacts are fetched once, kept in fields and shared by
 * the list buttons. ListBoxItems keeps the unfiltered strings that TxtSearch_TextChanged filters.
 * The phone number is saved in telegram.ini and exception messages are appended to telegram.log.
 */
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using TL;
using AutoUpdaterDotNET;

namespace ZenveLia
{
    public partial class FrmTelegram : Form
    {
        /// <summary>
        /// Stays null until a login attempt creates it. DoLogin refuses to run without it, and
        /// FrmTelegram_Closing disposes it.
        /// </summary>
        WTelegram.Client? _client;
        private readonly string ApiHash = "YOUR_API_HASH";
        private readonly int ApiID = 0;
        /// <summary>
        /// Starts as an empty object, so its contacts field is null. BtnContacts_Click reads that
        /// null as "not fetched yet".
        /// </summary>
        Contacts_Contacts _contacts = new Contacts_Contacts();

        /// <summary>
        /// Holds the result of Messages_GetAllChats. It is fetched once through ??= and reused by
        /// the chats, channels and groups buttons. Nothing resets it, so repeat clicks show the
        /// first snapshot.
        /// </summary>
        private Messages_Chats? AllMessagesChats { get; set; } = null;
        /// <summary>
        /// Unfiltered display strings of the current list. The search box rebuilds listBox from
        /// these, so a list button must refill this as well as listBox.
        /// </summary>
        private List<string> ListBoxItems { get; set; } = new List<string>();
        private List<long> _ChatID = new List<long>();
        private List<string> Recipient = new List<string>();
        public List<string> TelegramPhoneNumbers { get; set; }
        public List<string> WithoutTelegramPhoneNumbers { get; set; }
        /// <summary>
        /// Telegram users found by CheckTelegramRegistration, keyed by the number listed in
        /// TelegramPhoneNumbers, so that BtnSend_Click can reach them.
        /// </summary>
        private Dictionary<string, User> TelegramUsers = new();

        public FrmTelegram(string message, List<string> recipient)
        {
            try
            {
                InitializeComponent();
                // Replaces the library's log callback with a no-op, so WTelegram writes no log
                // output.
                WTelegram.Helpers.Log = (l, s) => { };
                listBox.Enabled = false;
                Recipient = recipient;
                TxtMessage.Text = message;
                // Restores the number saved by BtnLogin_Click. FrmTelegram_Load may then log in
                // with it automatically.
                if (File.Exists("telegram.ini"))
                {
                    TxtMobile.Text = File.ReadAllText("telegram.ini");
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText("telegram.log", ex.Message);
                MessageBox.Show(ex.Message);
            }



        }

        /// <summary>
        /// Feeds one value to the client per call. Login returns the name of the next value it
        /// needs, or null once signed in. BtnSendCode_Click calls this again with whatever the user
        /// types for that name.
        /// </summary>
        private async Task DoLogin(string loginInfo)
        {
            try
            {
                if (_client == null)
                {
                    MessageBox.Show("خطا در ارتباط با تلگرام");
                    return;
                }
                string? what = await _client.Login(loginInfo);
                if (what != null)
                {
                   listBox.Items.Add($"A {what} is required...");
                   labelCode.Text = what + ":";
                   textBoxCode.Text = "";
                    // The chained assignment shows the prompt label, the input box and the submit
                    // button together.
                    labelCode.Visible = textBoxCode.Visible = BtnSendCode.Visible = true;
                    textBoxCode.Focus();
                    return;
                }
                
                // Reached only when Login returned null, meaning the session is complete. The code
                // panel is hidden and the number is locked.
                BtnLogOut.Enabled = true;
                PanelActiveNumber.Visible = false;
                TxtMobile.Enabled = false;
                listBox.Items.Add($" عزیر خوش آمدید {_client.User}");
                listBox.Items.Add("در حال بررسی شماره ها لطفا شکیبا باشیدط");
                CheckTelegramRegistration();
            }
            catch (Exception ex)
            {
                File.AppendAllText("telegram.log", ex.Message);
                MessageBox.Show("خطا در ارتباط با تلگرام");
            }
            
        }

        /// <summary>
        /// Normalises a number to the +98 prefix. "+989121234567" is returned unchanged.
        /// "09121234567" drops its leading 0 and becomes "+989121234567". "9121234567" simply gets
        /// "+98" in front. An empty string yields "+98".
        /// </summary>
        private static string FormatMobileNumber(string number)
        {
            if (number.StartsWith("+98"))
            {
                return number;
            }
            else if (number.StartsWith("09"))
            {
                return "+98" + number.Substring(1);
            }
            else
            {
                return "+98" + number;
            }
        }

        /// <summary>
        /// Imports the recipients as phone contacts. Numbers that come back as Telegram users go
        /// to TelegramPhoneNumbers in +98 form, the others, as FrmMain gave them, to
        /// WithoutTelegramPhoneNumbers; the Telegram numbers are then listed.
        /// </summary>
        private async Task CheckTelegramRegistration()
        {
            try
            {
                var contacts = Recipient.Select((number, i) => new InputPhoneContact { client_id = i, phone = FormatMobileNumber(number), first_name = number, last_name = "" }).ToArray();
                var imported = await _client.Contacts_ImportContacts(contacts);
                TelegramPhoneNumbers = new List<string>();
                WithoutTelegramPhoneNumbers = new List<string>();
                TelegramUsers.Clear();
                for (int i = 0; i < contacts.Length; i++)
                {
                    var found = imported.imported.FirstOrDefault(c => c.client_id == i);
                    if (found != null && imported.users.TryGetValue(found.user_id, out User user))
                    {
                        TelegramPhoneNumbers.Add(contacts[i].phone);
                        TelegramUsers[contacts[i].phone] = user;
                    }
                    else
                    {
                        WithoutTelegramPhoneNumbers.Add(Recipient[i]);
                    }
                }
                LoadMobileNumbers();
            }
            catch (Exception ex)
            {
                File.AppendAllText("telegram.log", ex.Message);
                MessageBox.Show("خطا در ارتباط با تلگرام");
            }
        }

        /// <summary>
        /// Sends the message to every checked item: a number found by CheckTelegramRegistration, an
        /// "ID:title" item of the groups or contacts list, or a chat.
        /// </summary>
        private async void BtnSend_Click(object sender, EventArgs e)
        {
            if (_client?.User == null)
            {
                MessageBox.Show("You must login first.");
                return;
            }
            int sent = 0;
            try
            {
                foreach (object item in listBox.CheckedItems.Cast<object>().ToList())
                {
                    InputPeer? peer = null;
                    if (item is ChatBase chat)
                    {
                        peer = chat;
                    }
                    else if (TelegramUsers.TryGetValue(item.ToString(), out User user))
                    {
                        peer = user;
                    }
                    else if (long.TryParse(item.ToString().Split(':')[0], out long id))
                    {
                        if (AllMessagesChats != null && AllMessagesChats.chats.TryGetValue(id, out ChatBase group))
                            peer = group;
                        else if (_contacts.users != null && _contacts.users.TryGetValue(id, out User contact))
                            peer = contact;
                    }
                    if (peer != null)
                    {
                        await _client.SendMessageAsync(peer, TxtMessage.Text);
                        sent++;
                    }
                }
                MessageBox.Show($"{sent} پیام در تلگرام ارسال شد", "ارسال");
            }
            catch (Exception ex)
            {
                File.AppendAllText("telegram.log", ex.Message);
                MessageBox.Show($"{sent} پیام ارسال شد؛ خطا در ارتباط با تلگرام");
            }
        }

        private void FrmTelegram_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses a null-conditional call because the form can close before any login attempt has
            // created a client.
            _client?.Dispose();
            DialogResult = DialogResult.OK;
        }

        private async void BtnLogin_Click(object sender, EventArgs e)
        {
            BtnLogin.Enabled = false;
            // Saves the number before connecting, so the next time the form opens it is pre-filled
            // and may log in by itself.
            File.WriteAllText("telegram.ini", TxtMobile.Text);
            listBox.Items.Add("Connecting & login into Telegram servers...");
            _client?.Dispose();
            _client = new WTelegram.Client(ApiID, ApiHash);
            await DoLogin(TxtMobile.Text);
        }

        private async void BtnSendCode_Click(object sender, EventArgs e)
        {
            // Hides the code controls before resubmitting. DoLogin shows them again if the library
            // still needs another value.
            labelCode.Visible = textBoxCode.Visible = BtnSendCode.Visible = false;
            await DoLogin(textBoxCode.Text);
        }

        private async void BtnGetChats_Click(object sender, EventArgs e)
        {
            if (_client?.User == null)
            {
                MessageBox.Show("You must login first.");
                return;
            }

            listBox.Items.Clear();
            ListBoxItems.Clear();
            listBox.Enabled = false;
            listBox.Items.Add("در حال دریافت لیست چت ها");
            AllMessagesChats ??= await _client.Messages_GetAllChats();
            listBox.Items.Clear();
            listBox.Enabled = true;
            foreach (var chat in AllMessagesChats.chats.Values)
            {
                if (chat.IsActive)
                {
                    // The true argument adds each active chat already checked. The search finds
                    // it as "ID:title", as a group.
                    listBox.Items.Add(chat, true);
                    ListBoxItems.Add($"{chat.ID}:{chat}");
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private async void BtnChannels_Click(object sender, EventArgs e)
        {
            if (_client?.User == null)
            {
                MessageBox.Show("You must login first.");
                return;
            }

            AllMessagesChats ??= await _client.Messages_GetAllChats();
            listBox.Items.Clear();
            ListBoxItems.Clear();
            // A chat is listed only if it is both active and a channel.
            _ChatID.Clear();
            foreach (var chat in AllMessagesChats.chats.Values)
            {
                if (chat.IsActive && chat.IsChannel)
                {
                    listBox.Items.Add(chat, true);
                    ListBoxItems.Add($"{chat.ID}:{chat}");
                }
            }
        }
        private async void BtnGroups_Click(object sender, EventArgs e)
        {
            if (_client?.User == null)
            {
                MessageBox.Show("You must login first.");
                return;
            }

            listBox.Items.Clear();
            ListBoxItems.Clear();
            listBox.Enabled = false;
            listBox.Items.Add("در حال دریافت لیست گروه ها");
            AllMessagesChats ??= await _client.Messages_GetAllChats();
            listBox.Items.Clear();
            listBox.Enabled = true;
            foreach (var chat in AllMessagesChats.chats.Values)
            {
                if (chat.IsActive && chat.IsGroup)
                {
                    // Each item is shown as "ID:title". The same string goes into ListBoxItems, so
                    // the search matches both the ID and the title.
                    listBox.Items.Add($"{chat.ID}:{chat}", true);
                    ListBoxItems.Add($"{chat.ID}:{chat}");
                }
            }
            BtnGroups.Enabled = true;
        }

        public System.Drawing.Image ByteArrayToImage(byte[] byteArray)
        {
            using (MemoryStream ms = new MemoryStream(byteArray))
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(ms))
            {
                // A copy, because an image read from a stream needs that stream open.
                return new System.Drawing.Bitmap(image);
            }
        }

        private  async void BtnContacts_Click(object sender, EventArgs e)
        {
            if (_client?.User == null)
            {
                MessageBox.Show("You must login first.");
                return;
            }
            listBox.Items.Clear();
            ListBoxItems.Clear();
            listBox.Items.Add("در حال دریافت لیست مخاطبین");
            listBox.Enabled = false;
            // Fetches contacts only on the first click. Later clicks reuse _contacts.
            if (_contacts.contacts == null)
            {
                _contacts = await _client.Contacts_GetContacts();
            }
            listBox.Items.Clear();
            listBox.Enabled = true;
            // Iterates the users dictionary of the response. Each entry is shown as "id:first
            // last", so a missing last name leaves a trailing space.
            foreach (var user in _contacts.users.Values)
            {
                listBox.Items.Add($"{user.id}:{user.first_name} {user.last_name}", true);
                ListBoxItems.Add($"{user.id}:{user.first_name} {user.last_name}");
            }
            BtnContacts.Enabled = true;
        }

        private async void listBox_MouseClick(object sender, MouseEventArgs e)
        {
          
        }

        private void LoadMobileNumbers()
        {
            listBox.Items.Clear();
            ListBoxItems.Clear();
            listBox.Enabled = true;
            // A null list counts as having no numbers. A warning is shown and the already cleared
            // list stays empty.
            if (TelegramPhoneNumbers == null)
            {
                MessageBox.Show(" شماره ای جهت ارسال وجود ندارد ");
                return;
            }
            foreach (string phoneNumber in TelegramPhoneNumbers)
            {
                listBox.Items.Add(phoneNumber, true);
                ListBoxItems.Add(phoneNumber);
            }
            // Shows the number of loaded items, all of which were added checked.
            LblCount.Text = listBox.Items.Count.ToString();
        }

        private void BtnMobiles_Click(object sender, EventArgs e)
        {
            LoadMobileNumbers();
        }

      
        private async void FrmTelegram_Load(object sender, EventArgs e)
        {
            try
            {
                File.AppendAllText("telegram.log", $"FrmTelegram_Load");
                // Auto-login runs only for saved text longer than 11 characters. "+989121234567"
                // has 13 characters and logs in; "09121234567" has 11 and does not.
                if (TxtMobile.Text.Length > 11)
                {
                    BtnLogin.Enabled = false;
                    listBox.Items.Add("Connecting & login into Telegram servers...");
                    _client = new WTelegram.Client(ApiID, ApiHash);
                    await DoLogin(TxtMobile.Text);
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText("telegram.log", ex.Message);

            }


        }

        private void TxtMobile_TextChanged(object sender, EventArgs e)
        {
            BtnLogin.Enabled = true;
        }

        private void ChBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void CheckBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the checkbox state to every item currently shown, which after a search is
            // only the filtered subset.
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                listBox.SetItemChecked(i, CheckBoxSelectAll.Checked);
            }
        }

        private async void BtnLogOut_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("آیا مطمئن هستید که میخواهید از حساب کاربری خارج شوید", "خروج", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Ends the session on the server. BtnLogin is enabled again so a new client
                    // can be created.
                    await _client.Auth_LogOut();
                    BtnLogin.Enabled = true;
                }
                catch (Exception)
                {
                    MessageBox.Show("خطا در خروج از حساب کاربری تلگرام");

                }
            }
        }

        private void listBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes. The label shows the total item
            // count, not the number checked.
            LblCount.Text = listBox.Items.Count.ToString();
        }

        /// <summary>
        /// Rebuilds listBox from ListBoxItems with a case-insensitive substring match. Empty text
        /// matches every item. Re-added items start unchecked, so earlier checks are lost.
        /// </summary>
        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            listBox.Items.Clear();
            var txt = TxtSearch.Text.ToLower();
            foreach (var item in ListBoxItems)
            {
                if (item.ToLower().Contains(txt))
                {
                    listBox.Items.Add(item);
                }
            }
        }
    }
}
