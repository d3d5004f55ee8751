/*
 * Talks to a Zenvelia server over WebDAV and the OCS sharing API, using Basic authentication
 * built from the stored user name and password. The expected order is EnsureFolderExistsAsync,
 * then UploadFileAsync. On a successful PUT, UploadFileAsync calls CreateShareLinkAsync and
 * returns its link. Each method opens its own HttpClient and reports problems in message boxes
 * rather than throwing, so failures reach the caller only as null results.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZenveLia
{
    public class ZenveliaUploader
    {
        /// <summary>
        /// Base server address without a trailing slash; the WebDAV and OCS paths are appended to
        /// it.
        /// </summary>
        private readonly string _serverUrl;
        private readonly string _username;
        private readonly string _password;

        public ZenveliaUploader(string serverUrl, string username, string password)
        {
            _serverUrl = serverUrl;
            _username = username;
            _password = password;
        }

        public async Task EnsureFolderExistsAsync(string folderPath)
        {
            try
            {
                // WebDAV address of the folder inside the user's file tree; for example,
                // folderPath "shared" gives {server}/remote.php/dav/files/{user}/shared.
                var createFolderUrl = $"{_serverUrl}/remote.php/dav/files/{_username}/{folderPath}";
                using (var httpClient = new HttpClient())
                {
                    var byteArray = Encoding.UTF8.GetBytes($"{_username}:{_password}");
                    // The Basic value is the base64 of "user:password" encoded as UTF-8.
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
                    var checkFolderResponse = await httpClient.ProbeAsync(createFolderUrl);

                    // Only a 404 leads to creating the folder; any success status means it already
                    // exists, and nothing more is sent.
                    if (checkFolderResponse.StatusCode == HttpStatusCode.NotFound)
                    {
                        var createFolderResponse = await httpClient.MakeCollectionAsync(createFolderUrl);
                        if (!createFolderResponse.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Failed to create folder.");
                        }
                    }
                    else if (!checkFolderResponse.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Failed to check if folder exists.");
                    }
                }
            }
            catch (HttpRequestException httpEx)
            {
               
                // Errors here are only displayed, so the caller goes on to the upload even when
                // the folder check failed.
                MessageBox.Show("There was a problem with the network. Please check your internet connection and try again.");
                MessageBox.Show(httpEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public async Task<string> UploadFileAsync(string filePath, string uploadPath)
        {
            try
            {
                var fileName = Path.GetFileName(filePath);
                // The remote file takes the local file's name; for example, C:\docs\a.pdf with
                // uploadPath "shared" goes to .../files/{user}/shared/a.pdf; the name is escaped, so
                // a '#' or '?' in it stays part of the path.
                var uploadFileUrl = $"{_serverUrl}/remote.php/dav/files/{_username}/{uploadPath}/{Uri.EscapeDataString(fileName)}";
                using (var httpClient = new HttpClient())
                {
                    var byteArray = Encoding.UTF8.GetBytes($"{_username}:{_password}");
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
                    // The file is streamed rather than read into memory; a missing or locked file
                    // throws here and ends in the general catch with a null result.
                    using (var content = new StreamContent(File.OpenRead(filePath)))
                    {
                        var uploadFileResponse = await httpClient.PutAsync(uploadFileUrl, content);

                        if (uploadFileResponse.IsSuccessStatusCode)
                        {
                            // The share is created only after the PUT succeeds, and its result,
                            // which may be null, is returned unchanged.
                            return await CreateShareLinkAsync(uploadPath, fileName);

                        }
                        else
                        {
                            // Thrown only to reach the general catch below, which shows this text
                            // and returns null.
                            throw new Exception("File upload failed.");
                        }
                    }
                }

            }
            catch (HttpRequestException httpEx)
            {
                MessageBox.Show("There was a problem with the network. Please check your internet connection and try again.");
                MessageBox.Show(httpEx.Message);
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Creates a share for an already uploaded file and turns the share URL into a direct
        /// download URL; returns null when the server rejects the request or the reply cannot be
        /// read.
        /// </summary>
        public async Task<string> CreateShareLinkAsync(string uploadPath, string fileName)
        {
            try
            {
                var createShareUrl = $"{_serverUrl}/ocs/v2.php/apps/files_sharing/api/v1/shares";
                // The path is relative to the user's root and fully escaped; for example,
                // "/shared/a b.pdf" is sent as %2Fshared%2Fa%20b.pdf in the form body.
                var formData = new StringContent($"path={Uri.EscapeDataString("/" + uploadPath + "/" + fileName)}&shareType=3",
                                                 Encoding.UTF8,
                                                 "application/x-www-form-urlencoded");

                using (var httpClient = new HttpClient())
                {
                    var byteArray = Encoding.UTF8.GetBytes($"{_username}:{_password}");
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
                    // This header is added to the OCS request alongside authentication; the OCS
                    // endpoints expect it.
                    httpClient.DefaultRequestHeaders.Add("OCS-APIRequest", "true");

                    var createShareResponse = await httpClient.PostAsync(createShareUrl, formData);
                    if (createShareResponse.IsSuccessStatusCode)
                    {
                        // No format parameter is sent, so the reply is read as XML and converted
                        // to JSON before binding it to OcsResponse.
                        var jsonResponse = XmlToJsonConverter.ConvertXmlToJson(await createShareResponse.Content.ReadAsStringAsync());
                        OcsResponse responseObject = JsonConvert.DeserializeObject<OcsResponse>(jsonResponse);
                        // Appends the file name to the share URL, as in {share
                        // url}/download/a.pdf; a reply without ocs/data makes this line throw, and
                        // the general catch turns that into null.
                        return responseObject.Ocs.Data.Url + "/download/" + Uri.EscapeDataString(fileName);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (HttpRequestException httpEx)
            {

                MessageBox.Show("There was a problem with the network. Please check your internet connection and try again.");
                MessageBox.Show(httpEx.Message);
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;

            }
        }
    }


}
