/*
 * Tests uploads through the main form's file chooser, through FrmUploadFile constructed with a
 * path, and through a screenshot area chosen in SnippingTool. Each resulting share link ends in
 * /download/ plus the file name. The test downloads it with WebClient or Stand.Get and compares
 * the result with the original content.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace ZenveLia.Tests
{
    public class UploadTests
    {
        /// <summary>
        /// The handler picks the given file in every dialog except FrmUploadFile, which runs by
        /// itself. Returns the share-link text and sets messages to the list of message texts
        /// shown.
        /// </summary>
        private static string Upload(string file, out System.Collections.Generic.List<string> messages)
        {
            string link = null;
            messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                Ui.Click(main, "BtnUploadFile");
                link = Ui.Find<LinkLabel>(main, "LblShareLink").Text;
                main.Close();
            }, form =>
            {
                if (!(form is FrmUploadFile))
                    Ui.ChooseFile(form, file);
            });
            return link;
        }

        [Fact]
        public void Upload_puts_the_file_in_the_shared_folder_and_shows_a_link_that_downloads_it()
        {
            Stand.Reset();
            string file = Path.Combine(Stand.Dir, "a.pdf");
            // The bytes are compared exactly after the download, so the link must return the file
            // unchanged.
            File.WriteAllBytes(file, new byte[] { 37, 80, 68, 70, 0, 255, 1 });
            string link = Upload(file, out var messages);
            Assert.Empty(messages);
            Assert.EndsWith("/download/a.pdf", link);
            using (var client = new WebClient())
                Assert.Equal(File.ReadAllBytes(file), client.DownloadData(link));

            // A name from the command line or a screenshot is not checked, and '#' stays in it.
            string hash = Path.Combine(Stand.Dir, "a#1.pdf");
            File.WriteAllText(hash, "x");
            string hashLink = null;
            Ui.Run(() =>
            {
                using (var upload = new FrmUploadFile(hash))
                {
                    upload.ShowDialog();
                    hashLink = upload.ShareLink;
                }
            });
            // The '#' is kept in the name but appears percent-encoded as %23 in the link.
            Assert.EndsWith("/download/a%231.pdf", hashLink);
            Assert.Equal("x", Stand.Get(hashLink));
        }

        [Fact]
        public void Upload_refuses_a_persian_file_name_and_a_missing_cloud_ini()
        {
            Stand.Reset();
            string file = Path.Combine(Stand.Dir, "فایل.pdf");
            File.WriteAllText(file, "x");
            string link = Upload(file, out var persian);
            // After a refused upload, the link label holds a single space.
            Assert.Equal(" ", link);
            Assert.Equal(new[] { "نام فایل نمیتواند شامل حروف فارسی باشد", "خطا در آپلود فایل" }, persian);
            // The refused file must not be copied into cloud-files/shared.
            Assert.False(File.Exists(Path.Combine(Stand.Dir, "cloud-files", "shared", "فایل.pdf")));

            // cloud.ini is removed from the working directory. The dialog then only reports its
            // absence, and ShareLink stays null.
            File.Delete("cloud.ini");
            string none = null;
            var missing = Ui.Run(() =>
            {
                using (var upload = new FrmUploadFile(file))
                {
                    upload.ShowDialog();
                    none = upload.ShareLink;
                }
            });
            Assert.Null(none);
            Assert.Equal(new[] { "در مسیر جاری موجود نیست Cloud.ini فایل " }, missing);
        }

        [Fact]
        public void Screenshot_of_a_dragged_area_is_uploaded_and_escape_chooses_nothing()
        {
            Stand.Reset();
            string link = null;
            bool escape = false;
            var messages = Ui.Run(() =>
            {
                var main = Ui.ShowMain();
                Ui.Click(main, "BtnCapture");
                link = Ui.Find<LinkLabel>(main, "LblShareLink").Text;
                // The flag is set between the two clicks, so the handler drags an area on the
                // first capture and presses Escape on the second.
                escape = true;
                Ui.Click(main, "BtnCapture");
                main.Close();
            }, form =>
            {
                if (!(form is SnippingTool))
                    return;
                if (escape)
                {
                    Ui.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                    return;
                }
                // The area runs from the mouse-down point to the mouse-up point: 130 minus 30
                // gives a width of 100, and 70 minus 20 gives a height of 50. The move to (90,60)
                // is an intermediate point.
                Ui.Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 20, 0));
                Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 90, 60, 0));
                Ui.Raise(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 130, 70, 0));
            });
            // The only message comes from the Escape capture. The dragged capture uploads without
            // any message.
            Assert.Equal(new[] { "محدوده ای که جهت گرفت اسکرین شات لازم دارید را انتخاب نکرده اید" }, messages);
            Assert.EndsWith(".png", link);
            using (var client = new WebClient())
            using (var png = new Bitmap(new MemoryStream(client.DownloadData(link))))
                Assert.Equal(new Size(100, 50), png.Size);
        }
    }
}
