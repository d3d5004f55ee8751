/*
 * Stand-in for the servers the program talks to, which can't be had here: the text-message
 * service's REST API (the endpoints Sms.cs calls, checked against an apikey header) and the
 * WebDAV/OCS file cloud (HTTP Basic auth, files kept in a folder on disk, public share links).
 * GET / answers 200 for the connectivity check. It listens on 127.0.0.1 only and keeps its state
 * in memory.
 * Usage: StandInServer.exe port apikey credit clouduser cloudpassword filesfolder
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class SentMessage
    {
        public int Id;
        public string Text;
        public string Sender;
        public List<string> Recipients;
        public DateTime Time;
        public long Cost;
        /// <summary>
        /// The service's review of the text: "confirmed", "notconfirm" or "reject".
        /// </summary>
        public string Valid = "confirmed";
    }

    public class PhoneBook
    {
        public int Id;
        public string Title;
        public List<string> Numbers = new List<string>();
    }

    public class Server
    {
        /// <summary>
        /// Price of one part (65 characters) of a text for one recipient.
        /// </summary>
        public const long PartPrice = 500;

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _apiKey, _user, _password, _folder;
        private readonly Dictionary<string, string> _shares = new Dictionary<string, string>();

        public long Credit;
        public readonly List<SentMessage> Messages = new List<SentMessage>();
        public readonly List<PhoneBook> PhoneBooks = new List<PhoneBook>();
        public string Url { get; }

        public Server(int port, string apiKey, long credit, string user, string password, string folder)
        {
            Url = $"http://127.0.0.1:{port}";
            _apiKey = apiKey;
            Credit = credit;
            _user = user;
            _password = password;
            _folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(_folder);
            _listener.Prefixes.Add(Url + "/");
        }

        public static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]), args[1], long.Parse(args[2]), args[3], args[4], args[5]);
            server.Start();
            Console.WriteLine("Stand-in server on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => _listener.Stop();

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                // The raw path, so that an escaped "#" or "?" in a file name stays in it.
                string path = context.Request.RawUrl.Split('?')[0];
                if (path.StartsWith("/api/"))
                {
                    if (context.Request.Headers["apikey"] != _apiKey)
                        Reply(response, 401, Error(401, "invalid apikey"));
                    else
                        lock (this)
                        {
                            string body = Api(context.Request, path, out int status);
                            Reply(response, status, body);
                        }
                }
                else if (path.StartsWith("/s/"))
                    Download(response, path);
                else if (path == "/")
                    Reply(response, 200, "ok", "text/plain");
                else
                    lock (this) Cloud(context.Request, response, path);
            }
            catch (Exception ex)
            {
                Reply(response, 500, Error(500, ex.Message));
            }
        }

        private static void Reply(HttpListenerResponse response, int status, string body, string type = "application/json") =>
            Reply(response, status, Encoding.UTF8.GetBytes(body), type + "; charset=utf-8");

        private static void Reply(HttpListenerResponse response, int status, byte[] bytes, string type)
        {
            response.StatusCode = status;
            response.KeepAlive = false;
            response.ContentType = type;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private static string Ok(object data, object meta = null) =>
            JsonConvert.SerializeObject(new { status = "OK", code = 200, errorMessage = (string)null, data, meta });

        private static string Error(int code, string message) =>
            JsonConvert.SerializeObject(new { status = "ERROR", code, errorMessage = message, data = (object)null });

        #region Text-message service
        private string Api(HttpListenerRequest request, string path, out int status)
        {
            status = 200;
            var query = request.QueryString;
            int page = int.TryParse(query["page"], out int p) && p > 0 ? p : 1;
            int perPage = int.TryParse(query["per_page"], out int pp) && pp > 0 ? pp : 10;
            JObject body = request.HasEntityBody ? JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd()) : null;

            if (request.HttpMethod == "GET" && path == "/api/v1/sms/accounting/credit/show")
                return Ok(new { credit = (double)Credit });

            if (request.HttpMethod == "POST" && path == "/api/v1/sms/send/webservice/single")
            {
                string text = (string)body["message"] ?? "";
                var recipients = body["recipient"].Select(r => (string)r).ToList();
                // The provider's firewall answers 200 with its own page for a text holding a
                // character outside the Basic Multilingual Plane, such as an emoji.
                if (text.Any(char.IsSurrogate))
                    return "<html><head><title>Request Rejected</title></head><body>The requested URL was rejected. Please consult with your administrator.</body></html>";
                if (recipients.Count == 0)
                {
                    status = 422;
                    return Error(422, "recipient is required");
                }
                long cost = (long)Math.Ceiling(text.Length / 65.0) * recipients.Count * PartPrice;
                if (cost > Credit)
                {
                    status = 402;
                    return Error(402, "credit is not enough");
                }
                Credit -= cost;
                var message = new SentMessage
                {
                    Id = Messages.Count + 1,
                    Text = text,
                    Sender = (string)body["sender"],
                    Recipients = recipients,
                    Time = body["time"] != null && body["time"].Type != JTokenType.Null ? ((DateTime)body["time"]).ToLocalTime() : DateTime.Now,
                    Cost = cost,
                };
                Messages.Add(message);
                return Ok(new { message_id = message.Id });
            }

            if (request.HttpMethod == "GET" && path == "/api/v1/sms/message/all")
            {
                var all = Enumerable.Reverse(Messages).ToList();
                var data = all.Skip((page - 1) * perPage).Take(perPage).Select(m => new
                {
                    message_id = m.Id,
                    message = m.Text,
                    number = m.Sender,
                    time = m.Time,
                    time_send = m.Time,
                    valid = m.Valid,
                    recipient_count = m.Recipients.Count,
                    cost = m.Cost,
                    part = (int)Math.Ceiling(m.Text.Length / 65.0),
                });
                return Ok(data, new { total = all.Count, pages = (all.Count + perPage - 1) / perPage, limit = perPage.ToString(), page });
            }

            const string showRecipient = "/api/v1/sms/message/show-recipient/message-id/";
            if (request.HttpMethod == "GET" && path.StartsWith(showRecipient))
            {
                var message = Messages.FirstOrDefault(m => m.Id.ToString() == path.Substring(showRecipient.Length));
                if (message == null)
                {
                    status = 404;
                    return Error(404, "message not found");
                }
                // -1 while the scheduled time is still ahead, 2 (delivered) once it has passed.
                var deliveries = message.Recipients.Skip((page - 1) * perPage).Take(perPage)
                    .Select(r => new { recipient = r, message = message.Text, status = message.Time > DateTime.Now ? -1 : 2 });
                return Ok(new { deliveries });
            }

            if (path == "/api/v1/phonebook/phonebooks")
            {
                if (request.HttpMethod == "POST")
                {
                    var book = new PhoneBook { Id = PhoneBooks.Count + 1, Title = (string)body["title"] };
                    PhoneBooks.Add(book);
                    return Ok(new { id = book.Id, title = book.Title });
                }
                return Ok(PhoneBooks.Skip((page - 1) * perPage).Take(perPage).Select(b => new { id = b.Id, title = b.Title }));
            }

            if (request.HttpMethod == "GET" && path == "/api/v1/phonebook/numbers")
            {
                var book = PhoneBooks.FirstOrDefault(b => b.Id.ToString() == query["phonebook"]);
                if (book == null)
                {
                    status = 404;
                    return Error(404, "phonebook not found");
                }
                return Ok(book.Numbers.Skip((page - 1) * perPage).Take(perPage).Select(n => new { number = n }));
            }

            if (request.HttpMethod == "POST" && path == "/api/v1/phonebook/numbers-add-list")
            {
                int added = 0, existences = 0, errors = 0;
                foreach (JToken recipient in body["recipients"])
                {
                    var book = PhoneBooks.FirstOrDefault(b => b.Id.ToString() == (string)recipient["phonebook_id"]);
                    string number = (string)recipient["number"];
                    if (book == null || string.IsNullOrEmpty(number))
                        errors++;
                    else if (book.Numbers.Contains(number))
                        existences++;
                    else
                    {
                        book.Numbers.Add(number);
                        added++;
                    }
                }
                return Ok(new { added, existences, errors });
            }

            status = 404;
            return Error(404, "not found");
        }
        #endregion

        #region File cloud
        private void Cloud(HttpListenerRequest request, HttpListenerResponse response, string path)
        {
            string auth = request.Headers["Authorization"] ?? "";
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_user + ":" + _password));
            if (auth != expected)
            {
                // This 401 carries no WWW-Authenticate header, unlike HTTP, which requires one on
                // every 401. A client that waits for a challenge before sending its credentials
                // gets none here.
                Reply(response, 401, "", "text/plain");
                return;
            }
            string davRoot = $"/remote.php/dav/files/{_user}/";
            if (path.StartsWith(davRoot))
            {
                string local = LocalPath(path.Substring(davRoot.Length));
                // Under the DAV root only HEAD, MKCOL and PUT are served. GET, PROPFIND, DELETE,
                // MOVE and every other method fall through to the 405 below, whereas a WebDAV
                // server answers them.
                switch (request.HttpMethod)
                {
                    case "HEAD":
                        Reply(response, File.Exists(local) || Directory.Exists(local) ? 200 : 404, "", "text/plain");
                        return;
                    // MKCOL answers 201 even for a folder that already exists, and it also makes
                    // any missing parent folders. RFC 4918 has a server answer 405 for an existing
                    // collection and 409 when a parent is missing.
                    case "MKCOL":
                        Directory.CreateDirectory(local);
                        Reply(response, 201, "", "text/plain");
                        return;
                    case "PUT":
                        if (!Directory.Exists(Path.GetDirectoryName(local)))
                        {
                            Reply(response, 409, "", "text/plain");
                            return;
                        }
                        using (var file = File.Create(local))
                            request.InputStream.CopyTo(file);
                        Reply(response, 201, "", "text/plain");
                        return;
                }
            }
            if (request.HttpMethod == "POST" && path == "/ocs/v2.php/apps/files_sharing/api/v1/shares")
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                string sharePath = form["path"] ?? "";
                // Only public links (shareType 3) to files are made here, and a folder path or any
                // other share type gets 404. The OCS sharing API also shares folders and shares
                // with users and groups.
                if (form["shareType"] != "3" || !File.Exists(LocalPath(sharePath.TrimStart('/'))))
                {
                    Reply(response, 404, "<?xml version=\"1.0\"?><ocs><meta><status>failure</status><statuscode>404</statuscode><message>Wrong path, file/folder does not exist</message></meta><data/></ocs>", "text/xml");
                    return;
                }
                string token = Guid.NewGuid().ToString("N").Substring(0, 15);
                _shares[token] = sharePath.TrimStart('/');
                Reply(response, 200, $"<?xml version=\"1.0\"?><ocs><meta><status>ok</status><statuscode>200</statuscode><message>OK</message></meta><data><id>{_shares.Count}</id><share_type>3</share_type><path>{System.Security.SecurityElement.Escape(sharePath)}</path><token>{token}</token><url>{Url}/s/{token}</url></data></ocs>", "text/xml");
                return;
            }
            Reply(response, 405, "", "text/plain");
        }

        /// <summary>
        /// Public download of a shared file: /s/{token}/download/{name}.
        /// </summary>
        private void Download(HttpListenerResponse response, string path)
        {
            string[] parts = path.Split('/');
            string file;
            lock (this)
            {
                file = parts.Length == 5 && parts[3] == "download" && _shares.TryGetValue(parts[2], out string shared) ? LocalPath(shared) : null;
            }
            if (file == null || !File.Exists(file) || Path.GetFileName(file) != Uri.UnescapeDataString(parts[4]))
            {
                Reply(response, 404, "", "text/plain");
                return;
            }
            Reply(response, 200, File.ReadAllBytes(file), "application/octet-stream");
        }

        /// <summary>
        /// Maps a path under the user's cloud root to the files folder; ".." is refused.
        /// </summary>
        private string LocalPath(string relative)
        {
            string local = Path.GetFullPath(Path.Combine(_folder, Uri.UnescapeDataString(relative).TrimEnd('/')));
            if (!local.StartsWith(_folder))
                throw new UnauthorizedAccessException(relative);
            return local;
        }
        #endregion
    }
}
