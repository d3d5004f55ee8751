/*
 * Runs the main window: it collects recipient numbers and message text, validates the numbers,
 * selects a row range, and sends through Sms in one batch, one request per number, the scheduled
 * form or the Telegram form. At load, sms.ini supplies the key and the sender lines to SmsSetting.
 * Credit is fetched when the window is shown; zero credit closes the window and blocks the
 * Telegram path. The link held in LblShareLink comes from an upload, a screenshot, manual entry or
 * a saved template, and is appended after a line break to every send except the scheduled one.
 * Templates are kept as a JSON list of Cart in cart.txt, which LoadCart reads and
 * BtnSaveCart_Click updates by title.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using WTelegram;
using System.Net.Http;
using System.Threading.Tasks;
using AutoUpdaterDotNET;
using System.Reflection;

namespace ZenveLia
{
    public partial class FrmMain : Form
    {
        
        /// <summary>
        /// Last credit value read from Sms.GetCredit. It is refreshed after each successful send,
        /// and a value of zero closes the form on show and refuses Telegram sending.
        /// </summary>
        public long Credit = 0;
        /// <summary>
        /// Shared tooltip that the hover handlers reuse. It is created in InitializeControls, so
        /// that method must run before any hover event fires.
        /// </summary>
        private ToolTip myToolTip;
        /// <summary>
        /// Size of TxtMessage captured at load; FrmMain_Resize measures each size change against
        /// the width and then records the new one.
        /// </summary>
        public int TxtMessageWidth, TxtMessageHeight;
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        /// <summary>
        /// Flag passed on the key-down events sent below.
        /// </summary>
        public const int KEYEVENTF_EXTENDEDKEY = 0x0001;
        /// <summary>
        /// Flag that marks an event as a key release; without it the key would stay logically held
        /// down.
        /// </summary>
        public const int KEYEVENTF_KEYUP = 0x0002;
       
        /// <summary>
        /// Sends a key chord through keybd_event. The first key is pressed, the second is pressed
        /// and released while the first is held, and then the first is released; the order matters
        /// because releasing the first key early would break the chord.
        /// </summary>
        public static void OpenEmojiPanel()
        {
            keybd_event(0x5B, 0, KEYEVENTF_EXTENDEDKEY, 0);
            keybd_event(0xBE, 0, KEYEVENTF_EXTENDEDKEY, 0);
            keybd_event(0xBE, 0, KEYEVENTF_KEYUP, 0);
            keybd_event(0x5B, 0, KEYEVENTF_KEYUP, 0);
        }
        /// <summary>
        /// Must run after InitializeComponent, because it configures emojiButton, which the
        /// designer code creates.
        /// </summary>
        private void InitializeControls()
        {
            emojiButton.Text = "😊"; 
            emojiButton.Font = new Font("Segoe UI Emoji", 9.75f);
            emojiButton.Click += EmojiButton_Click;
            myToolTip = new ToolTip();
        }
        /// <summary>
        /// Focus goes back to the message box after the keystrokes are sent, so the user keeps
        /// typing into TxtMessage.
        /// </summary>
        private void EmojiButton_Click(object sender, EventArgs e)
        {
            OpenEmojiPanel();
            TxtMessage.Focus();
        }

        /// <summary>
        /// Reads the template list from cart.txt. When restoreLast is true, it also restores the
        /// last entry into the form. If the file is missing, a one-item list holding an empty Cart
        /// is returned. If deserialization yields null, null is returned.
        /// </summary>
        private List<Cart>? LoadCart(bool restoreLast=true)
        {
            List<Cart> objCart = new List<Cart> { new Cart() };

            if (File.Exists("cart.txt"))
            {
                string text = File.ReadAllText("cart.txt");

                try
                {
                    if (text != null)
                    {
                        objCart = JsonConvert.DeserializeObject<List<Cart>>(text);


                        if (objCart != null)
                        {
                            if (restoreLast)
                            {
                                Cart? lastCart = objCart.LastOrDefault();
                                // A restored entry fills only one field: the message text when its
                                // link lacks the fixed host prefix, otherwise only the link label.
                                if (lastCart != null && lastCart.Link!=null)
                                {
                                    if (!lastCart.Link.Contains("https://cloud.smsvendor.example"))
                                    {
                                        TxtMessage.Text = lastCart.Message;
                                    }
                                    else
                                    {
                                        LblShareLink.Text = lastCart.Link;
                                    }

                                    // Remembered so that the next save prompt is prefilled with
                                    // this title and overwrites the same entry.
                                    CartTitle = lastCart.Title == null ? string.Empty : lastCart.Title;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                    // A failure while parsing or applying the file is shown, and cart.txt is kept.
                    MessageBox.Show(ex.Message);
                }
            }
            return objCart;
        }

        /// <summary>
        /// One saved message template as stored in cart.txt. Title is the key BtnSaveCart_Click
        /// matches on when it decides between overwriting and appending.
        /// </summary>
        public class Cart
        {
            public string? Title { get; set; }
            public string? Message { get; set; }

            public string? Link { get; set; }
        }
        /// <summary>
        /// Path of a file to upload. It comes from the first command-line argument or from a
        /// screenshot, and ShowUploadDialog hands it to FrmUploadFile.
        /// </summary>
        public string FileName = string.Empty;
        string CartTitle = string.Empty;
        /// <summary>
        /// Command-line form is: file path, contacts text, then message words. With args "a.pdf",
        /// "0912…", "Hi", "there", the message becomes " Hi there" (each word is prefixed by a
        /// space). LoadCart runs first, so arguments override a restored template message.
        /// </summary>
        public FrmMain(string[] args)
        {
            InitializeComponent();
            InitializeControls();

            LoadCart();
            if (args.Length >= 2)
            {
                FileName = args[0];
                TxtContacts.Text = args[1];
                TxtMessage.Text = "";
                for (int i = 2; i < args.Length; i++)
                {
                    TxtMessage.Text += " " + args[i];
                }


            }

        }


        /// <summary>
        /// Shows the hint at the centre of the hovered button.
        /// </summary>
        private void MyButton_MouseHover(object sender, EventArgs e)
        {

            Button button = sender as Button;

            Point pos = new Point(button.Width/2,button.Height/2);

            myToolTip.Show("اینجا کلیک کنید!", button, pos);

        }

        /// <summary>
        /// Opens the upload form with the current FileName. On OK with a null ShareLink, an error
        /// is shown and the previous link stays. Otherwise the returned link replaces the label
        /// text.
        /// </summary>
        public void ShowUploadDialog()
        {
            using (FrmUploadFile frmupload = new FrmUploadFile(FileName))
            {
                if (frmupload.ShowDialog() == DialogResult.OK)
                {

                    if (frmupload.ShareLink == null)
                    {
                        MessageBox.Show("خطا در آپلود فایل");
                        return;

                    }

                    LblShareLink.Text = frmupload.ShareLink;
                }
            }
        }

        /// <summary>
        /// Records the message box size before any resize, opens the upload dialog when a file came
        /// from the command line, and loads sender lines from sms.ini.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            TxtMessageWidth = TxtMessage.Width;
            TxtMessageHeight = TxtMessage.Height;
            LstNumbers.DropDownStyle = ComboBoxStyle.DropDownList;

            if (FileName.Length > 0)
            {
                ShowUploadDialog();
            }

            string[]? senders = SmsSetting.LoadIni();

          

            if (senders != null)
            {
                
                foreach (var item in senders)
                {
                    LstNumbers.Items.Add(item);
                }


                // Selecting the first item also raises SelectedIndexChanged, which writes the same
                // sender into SmsSetting again.
                LstNumbers.SelectedIndex = 0;

            }

        }
        /// <summary>
        /// Builds a flat JSON object by string concatenation, placing keys and values verbatim
        /// between quotes. For a→1, b→2 the result is {"a" : "1","b" : "2"}; an empty dictionary
        /// gives "{}" once the trailing comma trim finds nothing.
        /// </summary>
        private static string ConvertToJson(Dictionary<string, string> values)
        {
            string result = "{";
            foreach (KeyValuePair<string, string> item in values)
            {
                result += $"\"{item.Key}\" : \"{item.Value}\",";
            }
            result = result.TrimEnd(',') + "}";
            return result;
        }
        /// <summary>
        /// Sends one batch request for the selected row range. The rows are 1-based and inclusive:
        /// From=3, To=5 gives fromrow 2, skip 2, take 5−2=3, which sends rows 3, 4 and 5.
        /// </summary>
        public void SendSms(List<string> tonumber, string message)
        {
            int fromrow = int.Parse(TxtFromRow.Text) - 1;
            int torow = int.Parse(TxtToRow.Text);
            // Line breaks and surrounding spaces are stripped because the contact text is split
            // only on '\n', leaving '\r' on each entry.
            tonumber = tonumber.Select(s => s.Replace("\n", string.Empty).Replace("\r", string.Empty).Trim()).Skip(fromrow).Take(torow - fromrow).ToList();


            Sms.Send send = new Sms.Send()
            {
               Message = message,
                Recipient = tonumber
            };


            Sms.SmsResponse response = new Sms().SendSms(send);

            if (response.Status)
            {


                MessageBox.Show("پیام با موفقیت ارسال شد", "ارسال", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Credit is re-read after a successful send, and the label formats it with group
                // separators, e.g. 1234567 shows as 1,234,567.
                Credit = new Sms().GetCredit();
                LblCredit.Text = "میزان اعتبار :" + Credit.ToString("#,##0") + " ریال ";
            }
            else
            {

                MessageBox.Show(response.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Sends one request per number in the selected range, each scheduled 30 seconds ahead. It
        /// is started on a separate thread by BtnSendOneByOne_Click, so the loop's per-number waits
        /// do not stall the click handler; the controls are read and written on the UI thread.
        /// </summary>
        public void SendSmsOneByOne(List<string> tonumbers, string message)
        {
            int fromrow = int.Parse((string)Invoke(new Func<string>(() => TxtFromRow.Text))) - 1;
            int torow = int.Parse((string)Invoke(new Func<string>(() => TxtToRow.Text)));
            tonumbers = tonumbers.Select(s => s.Replace("\n", string.Empty).Replace("\r", string.Empty).Trim()).Skip(fromrow).Take(torow - fromrow).ToList();

            foreach (string tonumber in tonumbers)
            {
                List<string> tn= new List<string>();
                tn.Add(tonumber);
                Sms.Send send = new Sms.Send()
                {
                    Message = message,
                    Time = DateTime.Now.AddSeconds(30),
                    Recipient = tn
                };


                Sms.SmsResponse response = new Sms().SendSms(send);

                if (response.Status)
                {


                    // Success notices close after 300 ms and failure notices after 3000 ms, so a
                    // long list keeps moving without user clicks.
                    AutoClosingMessageBox.Show("پیام با موفقیت ارسال شد", "ارسال", 300);
                    Credit = new Sms().GetCredit();
                    // The window may have been closed meanwhile; the remaining numbers are still sent.
                    if (IsHandleCreated)
                        Invoke(new Action(() => LblCredit.Text = "میزان اعتبار :" + Credit.ToString("#,##0") + " ریال "));
                }
                else
                {

                    AutoClosingMessageBox.Show(response.Message, "خطا", 3000);
                }
                tn.Clear();



            }

        }

        /// <summary>
        /// Validates the contact list and rewrites TxtContacts with only the valid entries; returns
        /// true when at least one remains. A valid entry is 09 or +989 followed by exactly nine
        /// digits, e.g. 09123456789 or +989123456789; 9123456789 fails.
        /// </summary>
        private bool CheckMobileNumber()
        {

            string[] entries = TxtContacts.Text.Split('\n');
            string mobile_pattern = @"^(09|\+989)\d{9}$";

            // Only truly empty segments are dropped here. A segment that holds only '\r' is kept,
            // fails the pattern after trimming, and is counted as removed.
            string[] PhoneNumbers = entries.Where(item => !string.IsNullOrEmpty(item)).ToArray();
            var validNumbers = PhoneNumbers.ToList();

            int deleted = 0;
            foreach (string PhoneNumber in PhoneNumbers)
            {
                if (!Regex.IsMatch(PhoneNumber.Replace('\n', ' ').Replace('\r', ' ').Trim(), mobile_pattern))
                {
                    deleted++;
                    // IndexOf removes the first identical entry, so each invalid duplicate is
                    // removed once per occurrence as the loop visits it.
                    int idx = validNumbers.IndexOf(PhoneNumber);
                    if (idx != -1)
                        validNumbers.RemoveAt(idx);
                }
            }
            if (deleted>0)
            {
                MessageBox.Show($"تعداد {deleted} شماره نامعتبر حذف شد");
            }

            // Rewriting the text raises TxtContacts_TextChanged, which refreshes the count label.
            TxtContacts.Text = string.Join(Environment.NewLine, validNumbers.ToArray());


            return validNumbers.Count >= 1;
        }
        /// <summary>
        /// Batch send. The message text is required, numbers are validated, and the link label text
        /// is always appended after a line break, even when it is blank.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (TxtMessage.Text.Length == 0)
            {

                MessageBox.Show("متن پیام را وارد کنید");
                return;
            }

            if (CheckMobileNumber())
            {
            


                SendSms(TxtContacts.Text.Split('\n').ToList(),TxtMessage.Text+ Environment.NewLine + LblShareLink.Text );

            }
            else
            {

                MessageBox.Show("شماره معتبری در لیست گیرندگان جهت ارسال وجود ندارد");
            }


        }



        private void BtnUploadFile_Click(object sender, EventArgs e)
        {
            // Clearing FileName makes the upload form start without a preselected file.
            FileName = "";
            ShowUploadDialog();

        }

        /// <summary>
        /// Runs once the window is visible. Zero credit disables and closes the form; the
        /// version-based title and the update check via AutoUpdater.Start follow.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            Credit = new Sms().GetCredit();
            LblCredit.Text = "میزان اعتبار :" + Credit.ToString("#,##0") + " ریال ";

            if (Credit==0)
            {
                Enabled = false;
                MessageBox.Show("اعتبار لازم جهت استفاده از نرم افزار را ندارید","اعتبار");
                // Under Mono a disabled form ignores Close.
                Enabled = true;
                Close();
            }

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            AutoUpdater.AppTitle = "نرم افزار ارسال پیامک آوا نگارش  " +  version.ToString();
            this.Text = AutoUpdater.AppTitle;
             AutoUpdater.Start(Environment.GetEnvironmentVariable("UPDATE_URL") ?? "https://download.smsvendor.example/sms-new/zenvelia.xml");
        }

        /// <summary>
        /// Merges numbers picked in the phone book into the contact list. A number is skipped when
        /// it already appears anywhere in the text as a substring. The end row is then set to the
        /// new segment count.
        /// </summary>
        private void BtnBookList_Click(object sender, EventArgs e)
        {
            using (FrmBookList frmbooklist = new FrmBookList())
            {
                if (frmbooklist.ShowDialog() == DialogResult.OK)
                {

                    if (TxtContacts.TextLength > 0 && !TxtContacts.Text.EndsWith("\n"))
                        TxtContacts.AppendText(Environment.NewLine);
                    foreach (string item in frmbooklist.BookListNumbers)
                    {
                        if (!TxtContacts.Text.Contains(item))
                            TxtContacts.AppendText(item+Environment.NewLine);
                    }

                    TxtToRow.Text = TxtContacts.Text.Split('\n').Count().ToString();

                }

            }

        }

        /// <summary>
        /// The count is the number of '\n' segments, so a list ending with a line break counts one
        /// extra empty row: "A\r\nB\r\n" shows 3. While the end row is still "1", it follows the
        /// count, so the first edit selects the whole list.
        /// </summary>
        private void TxtContacts_TextChanged(object sender, EventArgs e)
        {
            LblCount.Text = $"({TxtContacts.Text.Split('\n').Length})تعداد ";
            if (TxtToRow.Text=="1")
            {
                TxtToRow.Text = TxtContacts.Text.Split('\n').Length.ToString();
            }
        }

        private void BtnBookList_MouseHover(object sender, EventArgs e)
        {
            Button button = sender as Button;

            Point pos = new Point(button.Width / 2, button.Height / 2);
            myToolTip.Show("با کلیک روی این گزینه لیست تمامی گروه های دفترچه تلفن نمایش داده میشود \n که با کلیک روی هر کدام میتوانید \n شماره های آنرا به لیست گیرندگان اضافه کنید", button, pos);
        }

        private void BtnAddToBookList_MouseHover(object sender, EventArgs e)
        {
            Button button = sender as Button;

            Point pos = new Point(button.Width / 2, button.Height / 2);
            myToolTip.Show("با کلیک روی این گزینه لیست تمامی گروه های دفترچه تلفن نمایش داده میشود\n که با کلیک روی هر کدام میتوانید\n شماره های  گیرندگان  را به گروه دفترچه تلفن اضافه کنید", button, pos);
        }

        /// <summary>
        /// Passes the raw contact lines, still carrying any '\r', to the phone-book form.
        /// </summary>
        private void BtnAddToBookList_Click(object sender, EventArgs e)
        {
            FrmAddNumberToBookList frm = new FrmAddNumberToBookList(TxtContacts.Text.Split('\n').ToList());
            frm.ShowDialog();
        }




        /// <summary>
        /// Saves the current message and link as a template under a title the user confirms with
        /// OK. When cart.txt exists, the title is prefilled with CartTitle; an entry with the same
        /// title is overwritten, otherwise a new one is appended.
        /// </summary>
        private void BtnSaveCart_Click(object sender, EventArgs e)
        {
            if (File.Exists("cart.txt"))
            {
                string Title = CartTitle;

                if (InputBox.Show("عنوان کارت ویزیت", "عنوانی که میخواهیم برای این کارت ویزیت ثبت کنید را وارد کنید", ref Title) == DialogResult.OK)
                {
                    string text = File.ReadAllText("cart.txt");

                    try
                    {
                        if (text != null)
                        {
                            var objCart = JsonConvert.DeserializeObject<List<Cart>>(text);

                            if (objCart != null)
                            {
                                var index = objCart.FindIndex(x => x.Title == Title);

                                if (index != -1)
                                {


                                    objCart[index].Title = Title;
                                    objCart[index].Message = TxtMessage.Text;
                                    objCart[index].Link = LblShareLink.Text;

                                }
                                else
                                {
                                    Cart item = new Cart();
                                    item.Title = Title;
                                    item.Message = TxtMessage.Text;
                                    item.Link = LblShareLink.Text;
                                    objCart.Add(item);
                                }

                            }
                            else
                            {
                                // A file whose content deserializes to null is replaced by a list
                                // holding only the new entry.
                                objCart = new List<Cart>();
                                Cart item = new Cart();
                                item.Title = Title;
                                item.Message = TxtMessage.Text;
                                item.Link = LblShareLink.Text;
                                objCart.Add(item);

                            }


                            text = JsonConvert.SerializeObject(objCart);
                            File.WriteAllText("cart.txt", text);
                        }
                        else
                        {

                            var objCart = new List<Cart>();
                            Cart item = new Cart();
                            item.Title = Title;
                            item.Message = TxtMessage.Text;
                            item.Link = LblShareLink.Text;
                            objCart.Add(item);
                            text = JsonConvert.SerializeObject(objCart);
                            File.WriteAllText("cart.txt", text);
                        }

                    }
                    catch (Exception err)
                    {

                        // A parse failure is shown; cart.txt is kept and this save is not made.
                        MessageBox.Show(err.Message);
                    }
                }
            }
            else
            {

                // No file yet: the prompt starts with an empty title and a one-entry file is
                // created.
                string Title = "";

                if (InputBox.Show("عنوان کارت ویزیت", "عنوانی که میخواهیم برای این کارت ویزیت ثبت کنید را وارد کنید", ref Title) == DialogResult.OK)
                {
                    var objCart = new List<Cart>();
                    Cart item = new Cart();
                    item.Title = Title;
                    item.Message = TxtMessage.Text;
                    item.Link = LblShareLink.Text;
                    objCart.Add(item);
                    string text = JsonConvert.SerializeObject(objCart);
                    File.WriteAllText("cart.txt", text);

                }
            }



        }

        private void BtnSendList_Click(object sender, EventArgs e)
        {
            new FrmSendList().ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            new  FrmSendTarazeMoenCustomer().ShowDialog();
        }

        /// <summary>
        /// Opens the scheduled-send form with the validated numbers in the selected range. Unlike
        /// the other send paths, the link label is not appended to the message here.
        /// </summary>
        private void BtnSendNext_Click(object sender, EventArgs e)
        {
            if (TxtMessage.Text.Length == 0)
            {

                MessageBox.Show("متن پیام را وارد کنید");
                return;
            }

            if (CheckMobileNumber())
            {
                int fromrow = int.Parse(TxtFromRow.Text) - 1;
                int torow = int.Parse(TxtToRow.Text);
                var tonumber = TxtContacts.Text.Split('\n').ToList();

                tonumber = tonumber.Select(s => s.Replace("\n", string.Empty).Replace("\r", string.Empty).Trim()).Skip(fromrow).Take(torow - fromrow).ToList();
                FrmSendNext frm = new FrmSendNext(TxtMessage.Text, tonumber); frm.ShowDialog();
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Estimates message parts at 65 characters each, counting the text, a line break and the
        /// link. Text 100, newline 2 and link 20 give 122; ceiling(122/65)=2 parts and 2×65−122=8
        /// characters left. The second assignment replaces the first label text. The count
        /// refreshes only when the message text changes.
        /// </summary>
        private void TxtMessage_TextChanged(object sender, EventArgs e)
        {
            double length = TxtMessage.TextLength + Environment.NewLine.Length + LblShareLink.Text.Length;
            double count = Math.Ceiling(length / 65);
            LblTxtLength.Text = "طول پیام:(" + count.ToString() + ")" + (count * 65 - length).ToString() + "  کارکتر مانده تا پیام بعدی ";
            LblTxtLength.Text = "طول پیام: (" + count.ToString() + " پیامک ) " + (count * 65 - length).ToString() + "  کارکتر مانده تا پیام بعدی ";
            // Colours fixed character ranges of the label: the first 9 characters black, the next
            // 12 red.
            LblTxtLength.Select(0, 9);
            LblTxtLength.SelectionColor = Color.Black;
            LblTxtLength.Select(9, 12);
            LblTxtLength.SelectionColor = Color.Red;
        }

        /// <summary>
        /// Moves both labels horizontally by how much TxtMessage has widened since the width last
        /// recorded, then records the new width.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            int widthfrom = TxtMessage.Width - TxtMessageWidth;





            label1.Location = new Point(label1.Location.X + widthfrom, label1.Location.Y);
            label2.Location = new Point(label2.Location.X + widthfrom, label2.Location.Y);
            TxtMessageWidth = TxtMessage.Width;

        }

        /// <summary>
        /// Keeps SmsSetting._Sender in step with the sender chosen in the combo box.
        /// </summary>
        private void LstNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            SmsSetting._Sender = LstNumbers.SelectedItem.ToString();
        }

        private void LblShareLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Shell execution lets the operating system open the link text with its default
                // handler; any failure is shown to the user.
                Process.Start(new ProcessStartInfo
                { FileName = LblShareLink.Text, UseShellExecute = true });

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Path.GetRandomFileName returns a name with one dot; removing it and adding .png turns
        /// e.g. "x1y2z3w4.q5r" into "x1y2z3w4q5r.png".
        /// </summary>
        static string GetRandomFileName()
        {
            return Path.GetRandomFileName().Replace(".", "") + ".png";
        }

        private void BtnCapture_Click(object sender, EventArgs e)
        {
            // Minimising and then pumping messages with DoEvents lets the window disappear before
            // the snip overlay captures the screen.
            this.WindowState = FormWindowState.Minimized;
            Application.DoEvents();

            string filename = GetRandomFileName();
            Bitmap bmp = SnippingTool.Snip();
            if (bmp != null)
            {
                // CreateDirectory does nothing when the folder already exists, so repeated
                // captures share one folder.
                Directory.CreateDirectory(@"c:\output\");
                bmp.Save(Path.Combine(@"c:\output\", filename), System.Drawing.Imaging.ImageFormat.Png);
                bmp.Dispose();
                this.WindowState = FormWindowState.Normal;
                FileName = Path.Combine(@"c:\output\", filename);
                ShowUploadDialog();
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                MessageBox.Show("محدوده ای که جهت گرفت اسکرین شات لازم دارید را انتخاب نکرده اید");
            }

        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation, validates the numbers, then runs SendSmsOneByOne on a new thread
        /// with the link appended after a line break.
        /// </summary>
        private void BtnSendOneByOne_Click(object sender, EventArgs e)
        {

            if (TxtMessage.Text.Length == 0)
            {

                MessageBox.Show("متن پیام را وارد کنید");
                return;
            }
            var result = MessageBox.Show("در این نوع ارسال پیامک بصورت تک به تک ارسال میگردد و مدت زمان ارسال بستگی به تعداد مخاطب ممکن است طولانی شود آیا مطمئن هستید؟", "ارسال یک به یک", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {


                if (CheckMobileNumber())
                {
                    List<string> tonumbers = TxtContacts.Text.Split('\n').ToList();
                    string message = TxtMessage.Text + Environment.NewLine + LblShareLink.Text;
                    Thread thread = new Thread(() => SendSmsOneByOne(tonumbers, message));
                    thread.Start();              
                }
                else
                {

                    MessageBox.Show("شماره معتبری در لیست گیرندگان جهت ارسال وجود ندارد");
                }
            }

        }

        private void BtnDelShareLink_Click(object sender, EventArgs e)
        {
            DialogResult conf =  MessageBox.Show("آیا از حذف لینک مطمئن هستید؟", "حذف لینک", MessageBoxButtons.YesNo);
            if (conf == DialogResult.Yes)
            {
                LblShareLink.Text = "";

            }
        }

        /// <summary>
        /// LoadCart(false) returns the whole list without changing the form. The chosen
        /// FrmCart.Cart then fills the message, the link and the title used by the next save.
        /// </summary>
        private void BtnLoadCart_Click(object sender, EventArgs e)
        {

            if (File.Exists("cart.txt"))
            {

                using (FrmCart frmCart= new FrmCart(LoadCart(false)))
                {
                    if (frmCart.ShowDialog()==DialogResult.OK)
                    {

                        FrmCart.Cart cart = frmCart.CartSelect;

                        TxtMessage.Text = cart.Message;
                        LblShareLink.Text = cart.Link;
                        CartTitle = cart.Title == null ? string.Empty : cart.Title;

                    }
                }
            }
        }

        private void TxtContacts_MouseHover(object sender, EventArgs e)
        {

           

        }

        /// <summary>
        /// Shows the 1-based line number of the caret: GetLineFromCharIndex is zero-based, hence
        /// the +1.
        /// </summary>
        private void TxtContacts_MouseClick(object sender, MouseEventArgs e)
        {
            int currentLineNumber = TxtContacts.GetLineFromCharIndex(TxtContacts.SelectionStart) + 1;
            string toolTipText = $"شماره سطر: {currentLineNumber}";

            myToolTip.SetToolTip(TxtContacts, toolTipText);
        }

        /// <summary>
        /// Checks connectivity with a GET request, returning true only for a success status. An
        /// HttpRequestException is shown and yields false; other exceptions, such as a timeout,
        /// reach the caller's catch.
        /// </summary>
        async Task<bool> CheckTelegram()
        {


            using (var client = new HttpClient())
            {

                try
                {
                    // Make a request to a reliable external site
                    HttpResponseMessage response = await client.GetAsync(Environment.GetEnvironmentVariable("TELEGRAM_CHECK_URL") ?? "https://t.me");

                    // Check if the response is successful
                    if (response.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (HttpRequestException ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
        }




        /// <summary>
        /// Order matters. Numbers are validated first, which rewrites the list; then the credit,
        /// the message and connectivity are checked; at most 40 rows are allowed. The button is
        /// disabled during the process, and finally re-enables it even after an early return or an
        /// exception.
        /// </summary>
        private async void BtnSendWithTelegram_Click(object sender, EventArgs e)
        {

          
            try
            {
                if (CheckMobileNumber())
                {

                    if (Credit == 0)
                    {
                        MessageBox.Show("شما مجاز به استفاده از این گزینه نمیباشید");
                        return;
                    }


                    if (TxtMessage.Text.Length == 0)
                    {

                        MessageBox.Show("متن پیام را وارد کنید");
                        return;
                    }

                    BtnSendWithTelegram.Enabled = false;

                    if (!await CheckTelegram())
                    {
                        MessageBox.Show("!!!از اتصال کامیپوتر خود به فیلتر شکن  مطمئن شوید امکان اتصال به تلگرام مقدور نیست", "خطا ارتباط با تلگرام");
                        return;
                    }



                    int fromrow = int.Parse(TxtFromRow.Text) - 1;
                    int torow = int.Parse(TxtToRow.Text);
                    var tonumbers = TxtContacts.Text.Split('\n').ToList(); tonumbers = tonumbers.Select(s => s.Replace("\n", string.Empty).Replace("\r", string.Empty).Trim()).Skip(fromrow).Take(torow - fromrow).ToList();

                    // The limit applies to the selected range, not the whole list: From=1, To=41
                    // gives 41 numbers and is rejected.
                    if (tonumbers.Count > 40)
                    {
                        MessageBox.Show("جهت جلوگیری از بلاک شدن خط تلگرام حداکثر 40 شماره را در هر ارسال مشخص کنید ");
                        return;
                    }

                    using (FrmTelegram frmTel = new FrmTelegram(TxtMessage.Text + Environment.NewLine + LblShareLink.Text, tonumbers))
                    {

                        if (frmTel.ShowDialog() == DialogResult.OK)
                        {
                            var withOutTelegram = frmTel.WithoutTelegramPhoneNumbers;

                            // After an OK result, the contact list is replaced by the numbers the
                            // Telegram form reports as lacking Telegram, skipping any already
                            // present as a substring.
                            if (withOutTelegram != null && withOutTelegram.Count > 0)
                            {
                                TxtContacts.Text = "";
                                foreach (string item in withOutTelegram)
                                {
                                    if (!TxtContacts.Text.Contains(item))
                                        TxtContacts.AppendText(item + Environment.NewLine);
                                }

                                MessageBox.Show("لیست شماره هایی که تلگرام ندارند");

                            }


                        }
                    }





                }
                else
                {

                    MessageBox.Show("شماره معتبری در لیست گیرندگان جهت ارسال وجود ندارد");
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "خطا");
            }
            finally
            {
                BtnSendWithTelegram.Enabled = true;
            }
    }

        /// <summary>
        /// The link label takes whatever the prompt leaves in Title; the dialog result is not
        /// checked.
        /// </summary>
        private void BtnAddLink_Click(object sender, EventArgs e)
        {
            string Title = "";

            InputBox.Show("لینکی که میخواهیم به انتهای پیامک اضافه شود وارد کنید", "افزودن لینک", ref Title);
            LblShareLink.Text = Title;
        }
    }
}
