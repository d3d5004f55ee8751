/*
 * Runs the whole upload as soon as the form loads. It reads cloud.ini from the working directory,
 * then takes the file passed to the constructor or asks the user for one. It makes sure the remote
 * "shared" folder exists, uploads the file and stores the returned link in ShareLink. Every path
 * ends with DialogResult set to OK and the form closed, so a non-null ShareLink is the only sign
 * of success.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenveLia
{
    public partial class FrmUploadFile : Form
    {
        /// <summary>
        /// Path of the file to upload, set by the constructor or later by the file dialog.
        /// </summary>
        private string _FileName;

        /// <summary>
        /// Null after a cancel, a missing cloud.ini or any upload failure; otherwise holds the link
        /// returned by UploadFileAsync.
        /// </summary>
        public string ShareLink { get; set; }

        public FrmUploadFile(string FileName)
        {
            _FileName = FileName;
            InitializeComponent();
        }

        /// <summary>
        /// True only when every character is an ASCII letter, digit, dot or underscore; an empty
        /// string does not match.
        /// </summary>
        private static bool IsEnglishFileName(string fileName)
        {
            return Regex.IsMatch(fileName, "^[a-zA-Z0-9._]+$");
        }

        private async void FrmUploadFile_LoadAsync(object sender, EventArgs e)
        {
            if (File.Exists(Path.Combine(Environment.CurrentDirectory, "cloud.ini")))
            {
                string[] lines = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "cloud.ini"));
                if (string.IsNullOrEmpty(_FileName))
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The pattern is tested against the file name alone, without the folder.
                        if (!IsEnglishFileName(Path.GetFileName(openFileDialog1.FileName)))
                        {
                            MessageBox.Show("نام فایل نمیتواند شامل حروف فارسی باشد");
                            ShareLink = null;
                            DialogResult = DialogResult.OK;
                            Close();
                            return;
                        }
                        _FileName = openFileDialog1.FileName;
                    }
                    else
                    {
                        ShareLink = null;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                if (!string.IsNullOrEmpty(_FileName))
                {
                    // The first line of cloud.ini is passed as the user name and the second as the
                    // password; a file with fewer than two lines makes this indexing throw.
                    var uploader = new ZenveliaUploader(Environment.GetEnvironmentVariable("CLOUD_URL") ?? "https://cloud.storage-host.example", lines[0], lines[1]);
                    await uploader.EnsureFolderExistsAsync("shared");
                    ShareLink = await uploader.UploadFileAsync(_FileName, "shared");
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MessageBox.Show("در مسیر جاری موجود نیست Cloud.ini فایل ");
                ShareLink = null;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
