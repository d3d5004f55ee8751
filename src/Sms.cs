/*
 * Wraps the text-message service's REST API with synchronous RestSharp calls. Every method builds
 * a new client on SmsSetting._BaseUrl and sends SmsSetting._Apikey in an apikey header. Most calls
 * append the raw reply to cloud.log before parsing it with Newtonsoft. Failures are turned into a
 * false SmsResponse, null, a sentinel list or zero, often after a message box, so callers must
 * check each result. The nested classes are the request and reply shapes these methods use.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZenveLia
{
    public class Sms
    {

        #region CreatePhoneBook
        /// <summary>
        /// Creates a phone-book group with the given title and reports only success or failure; the
        /// new group's id is not read from the reply.
        /// </summary>
        public SmsResponse AddNewPhoneBook(string Title)
        {
            try
            {
                var endpointurl = "/api/v1/phonebook/phonebooks";
                var client = new RestClient(SmsSetting._BaseUrl);
                var request = new RestRequest(endpointurl, Method.POST);
                request.AddHeader("accept", "application/json");
                request.AddHeader("apikey", SmsSetting._Apikey);
                request.AddHeader("Content-Type", "application/json");
                var bookadd = new
                {
                    title = Title
                };
                request.AddJsonBody(bookadd);

                // Execute does not throw on HTTP errors; they appear as IsSuccessful being false.
                var response = client.Execute(request);

                if (response.IsSuccessful == true)
                {



                    return new SmsResponse()
                    {
                        Status = true,
                        Message = "گروه با  موفقیت ارسال شد"
                    };
                }
                else
                {

                    return new SmsResponse()
                    {
                        Status = false,
                        Message = "در  ایجاد گروه خطایی رخ داده است"
                    };
                }
            }
            catch (Exception ex)
            {
                // The exception text is logged and also prepended to the returned message.
                File.AppendAllText("cloud.log", Environment.NewLine + ex.Message);

                return new SmsResponse()
                {
                    Status = false,
                    Message = ex.Message + "در ارسال پیام خطایی رخ داده است"
                };

            }
        }
        #endregion
        #region SendNewOne 
        /// <summary>
        /// Sends one message to the recipients in send and maps the outcome to an SmsResponse; the
        /// sender always comes from SmsSetting._Sender, not from send.Sender.
        /// </summary>
        public SmsResponse SendSms(Send send)
        {
            try
            {
                var endpointurl = "/api/v1/sms/send/webservice/single";
                var client = new RestClient(SmsSetting._BaseUrl);
                var request = new RestRequest(endpointurl, Method.POST);
                request.AddHeader("accept", "application/json");
                request.AddHeader("apikey", SmsSetting._Apikey);
                request.AddHeader("Content-Type", "application/json");
                IRestResponse response = null;
                // Two anonymous bodies are used so that the time key is left out entirely when no
                // schedule is given, rather than sent as null.
                if (send.Time != null)
                {
                    var sendrequest = new
                    {
                        recipient = send.Recipient,
                        sender = SmsSetting._Sender,
                        time = send.Time,
                        message = send.Message,
                    };
                    request.AddJsonBody(sendrequest);
                }
                else
                {
                    var sendrequest = new
                    {
                        recipient = send.Recipient,
                        sender = SmsSetting._Sender,
                        message = send.Message,
                    };
                    request.AddJsonBody(sendrequest);
                }

                response = client.Execute(request);
                // Logged before the status check, so failed and rejected replies are recorded too.
                File.AppendAllText("cloud.log", Environment.NewLine + "SendSms:" + response.Content);

                if (response.IsSuccessful == true)
                {
                    // A reply can carry a success status yet contain this rejection text; that
                    // case is reported as a refused message rather than as sent.
                    if (!response.Content.Contains("The requested URL was rejected"))
                    {
                        return new SmsResponse()
                        {
                            Status = true,
                            Message = "پیام با  موفقیت ارسال شد"
                        };
                    }
                    else
                    {
                        return new SmsResponse()
                        {
                            Status = false,
                            Message = "امکان ارسال این متن مقدور نیست ممکن است به خاطر استفاده از کلمات خاص ویا استفاده از ایموجی باشد"
                        };
                    }

                }
                else
                {

                    return new SmsResponse()
                    {
                        Status = false,
                        Message = "در ارسال پیام خطایی رخ داده است"
                    };
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText("cloud.log", Environment.NewLine + ex.Message);

                return new SmsResponse()
                {
                    Status = false,
                    Message = ex.Message + "در ارسال پیام خطایی رخ داده است"
                };

            }
        }
        /// <summary>
        /// Request shape for SendSms; the attributes name the JSON keys, although SendSms builds
        /// its own body from these properties.
        /// </summary>
        public class Send
        {
            [JsonProperty("message")] 
            public string Message { get; set; }
            [JsonProperty("sender")]
            public string Sender { get; set; }
            [JsonProperty("recipient")]
            public List<string> Recipient { get; set; }
            [JsonProperty("time")] 
            public DateTime? Time { get; set; }

            /// <summary>
            /// The sender is copied from SmsSetting._Sender when the object is built, so a later
            /// change to the setting does not reach existing instances.
            /// </summary>
            public Send()
            {
                Sender = SmsSetting._Sender;
                Recipient = new List<string>();
                Time = null;
            }
        }
        #endregion

        #region GetPhoneBook
        /// <summary>
        /// Id and title of one phone-book group, as returned by GetPhoneBooks.
        /// </summary>
        public class Item
        {
            public string Title { get; set; }
            public int Id { get; set; }
        }
        /// <summary>
        /// Returns groups from the first page only, at most 10; null after any failure.
        /// </summary>
        public List<Item> GetPhoneBooks()
        {
            try
            {

                var client = new RestClient(SmsSetting._BaseUrl);
                var request = new RestRequest("/api/v1/phonebook/phonebooks?page=1&per_page=10", Method.GET);
                request.AddHeader("apikey", SmsSetting._Apikey);
                // Success is not checked here; whatever content comes back goes to the parser
                // below, and a body without a data array ends in the inner catch.
                var response = client.Execute(request);


                var phoneBooks = new List<Item>();
                try
                {
                    File.AppendAllText("cloud.log", Environment.NewLine + "GetPhoneBooks:" + response.Content);

                    // The cast throws if data is not an array, and a missing data key gives null,
                    // which fails in the loop; both cases end in the catch with a message and
                    // null.
                    JArray items = (JArray)JObject.Parse(response.Content)["data"];
                    foreach (JToken item in items)
                    {
                        int id = (int)item["id"];
                        string title = (string)item["title"];

                        phoneBooks.Add(new Item { Id = id, Title = title });
                    }
                    return phoneBooks;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error parsing JSON: " + ex.Message);
                    MessageBox.Show("خطا در دریافت گروه های دفترچه  تلفن");

                    return null;
                }

            }
            catch (Exception)
            {
                MessageBox.Show("خطا در دریافت گروه های دفترچه  تلفن");
                return null;
            }
        }
        #endregion
        #region PhoneBook
        /// <summary>
        /// Id and title of a phone-book group; no method in this class uses it.
        /// </summary>
        public class PhonBook
        {
            public int ID { get; set; }
            public string Title { get; set; }
         
        }
        #endregion
        #region GetMessageStatus
        /// <summary>
        /// Returns one page of sent messages, 200 per page, where from is the 1-based page number;
        /// for example, from = 3 asks for messages 401 to 600 in the service's order. Returns null
        /// on any failure.
        /// </summary>
        public List<SendListData> GetSenderList(int from = 1)
        {
            try
            {

                var client = new RestClient(SmsSetting._BaseUrl);
                var request = new RestRequest($"/api/v1/sms/message/all?page={from}&per_page=200", Method.GET);
                request.AddHeader("accept", "application/json");
                request.AddHeader("apikey", SmsSetting._Apikey);

                var response = client.Execute(request);
                var returnlist = new List<SendListData>();
                if (response.IsSuccessful == true)
                {
                    try
                    {
                        File.AppendAllText("cloud.log", Environment.NewLine + "GetSenderList:" + response.Content);

                        var parsedObject = JObject.Parse(response.Content);

                        // The whole reply is bound to SendLists, then each Datum is reduced to
                        // SendListData; a reply with no data array makes the loop throw, and the
                        // method returns null.
                        var sendLists = JsonConvert.DeserializeObject<SendLists>(response.Content);
                        foreach (var item in sendLists.data)
                        {
                            SendListData sendListData = new SendListData();
                            sendListData.valid = item.valid;
                            sendListData.message = item.message;
                            sendListData.message_id = item.message_id;
                            sendListData.time = item.time;
                            returnlist.Add(sendListData);
                        }

                       


                        return returnlist;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Error parsing JSON: " + ex.Message);
                        MessageBox.Show("خطا در دریافت گزارش ارسال");

                        return null;
                    }

                }
                else
                {
                    MessageBox.Show("خطا در دریافت گزارش ارسال");
                    return null;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("خطا در دریافت گزارش ارسال");
                return null;
            }

        }
        #endregion
        #region DeliveryCheck
        /// <summary>
        /// Lists per-recipient delivery states for one message id, up to 1000 recipients from the
        /// first page.
        /// </summary>
        public List<Delivery> DeliveryCheck(string MessageId)
        {
            try
            {

                var client = new RestClient(SmsSetting._BaseUrl);
                var request = new RestRequest($"/api/v1/sms/message/show-recipient/message-id/{MessageId}?page=1&per_page=1000", Method.GET);
                request.AddHeader("accept", "application/json");
                request.AddHeader("apikey", SmsSetting._Apikey);
                var response = client.Execute(request);
                 if (response.IsSuccessful == true)
                {
                    try
                    {

                        File.AppendAllText("cloud.log", Environment.NewLine + "DeliveryCheck:" + response.Content);

                        var parsedObject = JObject.Parse(response.Content);
                        // Expects data.deliveries to be an array; a missing key throws and is
                        // handled by the sentinel branch below.
                        var deliveries = JArray.Parse(parsedObject["data"]["deliveries"].ToString());
                        List<Delivery> returnlist = new List<Delivery>();
                        foreach (JObject item in deliveries)
                        {
                            var delivery = new Delivery();
                            delivery.status = (string)item["status"];
                            delivery.message = (string)item["message"];
                            delivery.recipient = (string)item["recipient"];
                            returnlist.Add(delivery);
                        }


                        return returnlist;
                    }
                    catch (Exception)
                    {
                        // When parsing fails, the result is a one-item list with status "-1" and
                        // message "ok" rather than null, which keeps it distinct from an HTTP
                        // failure, which returns null.
                        List<Delivery> returnlist = new List<Delivery>();
                        Delivery delivery = new Delivery();
                        delivery.status = "-1";
                        delivery.message = "ok";
                        returnlist.Add(delivery);
                        return returnlist;
                    }

                }
                else
                {
                    MessageBox.Show("خطا در دریافت گزارش ارسال");
                    return null;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("خطا در دریافت گزارش ارسال");
                return null;
            }

        }
        #endregion

        #region GetPhoneBookNumbers
        /// <summary>
        /// Returns every number in a phone-book group as plain strings, asking for up to 10000 on
        /// page 1.
        /// </summary>
        public List<string> GetPhoneBookListNumbers(string Phonebookid)
        {
            try
            {

                var client = new RestClient(SmsSetting._BaseUrl);
                var request = new RestRequest($"/api/v1/phonebook/numbers?phonebook={Phonebookid}&page=1&per_page=10000", Method.GET);
                request.AddHeader("accept", "application/json");
                request.AddHeader("apikey", SmsSetting._Apikey);
                var response = client.Execute(request);


                var numbers = new List<string>();
                if (response.IsSuccessful == true)
                {
                    try
                    {
                        File.AppendAllText("cloud.log", Environment.NewLine + "GetPhoneBookListNumbers:" + response.Content);

                        JArray items = (JArray)JObject.Parse(response.Content)["data"];
                        foreach (JToken item in items)
                        {
                            string number = (string)item["number"];

                            numbers.Add(number);
                        }
                        return numbers;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the HTTP failure path, a parse failure shows no message box; it
                        // writes to the console and returns null.
                        Console.WriteLine("Error parsing JSON: " + ex.Message);

                        return null;
                    }

                }
                else
                {
                    MessageBox.Show("خطا در دریافت شماره تلفن");
                    return null;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("خطا در دریافت شماره تلفن");
                return null;
            }
        }
        #endregion
        #region AddNumberToBookList
        /// <summary>
        /// Request data for adding one number to one group; the group id is kept as a string and
        /// sent as given.
        /// </summary>
        public class BookAdd
        {
            [JsonProperty("phonebook_id")]
            public string Phonebookid { get; set; }
            [JsonProperty("number")]
            public string Number { get; set; }



        }
        /// <summary>
        /// Adds a single number to a group through the list-add endpoint and returns the service's
        /// reply as ResponseData, or null when anything throws.
        /// </summary>
        public ResponseData AddNumbersToBookList(BookAdd bookadd)
        {
            try
            {
                var endpointurl = "api/v1/phonebook/numbers-add-list";
                var client = new RestClient(SmsSetting._BaseUrl);
                var request = new RestRequest(endpointurl, Method.POST);
                request.AddHeader("accept", "application/json");
                request.AddHeader("apikey", SmsSetting._Apikey);
                request.AddHeader("Content-Type", "application/json");
                // The endpoint takes a recipients array; here it always holds exactly one entry
                // with an empty name.
                var body = new
                {
                    recipients = new[]
                     {
                               new {
                                   number = bookadd.Number, name = "", phonebook_id=bookadd.Phonebookid
                               },
                            },

                };
                request.AddJsonBody(body);

                var response = client.Execute(request);
                File.AppendAllText("cloud.log", Environment.NewLine + "AddNumbersToBookList:" + response.Content);

                // Deserialized without a status check, so an error reply still yields a
                // ResponseData whose Status, Code and ErrorMessage carry it; an empty body gives
                // null.
                return JsonConvert.DeserializeObject<ResponseData>(response.Content);

            }
            catch (Exception ex)
            {
                File.AppendAllText("cloud.log", Environment.NewLine + "AddNumbersToBookList:" + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Reply of the add-number call; inside Sms, its Data property refers to the nested
        /// Sms.Data below, not to the ZenveLia.Data used for share links.
        /// </summary>
        public class ResponseData
        {
            public string Status { get; set; }

            public int Code { get; set; }
            public string ErrorMessage { get; set; }

            public Data Data { get; set; }
        }

        public class Data
        {
            public int Added { get; set; }

            public int Errors { get; set; }
            public int Existences { get; set; }
        }
        #endregion
        #region GetCredit

        /// <summary>
        /// Result of the send and create-group calls: Status tells success, and Message holds text
        /// ready to show the user.
        /// </summary>
        public class SmsResponse
        {
            public bool Status { get; set; }
            public string Message { get; set; }
        }
        /// <summary>
        /// Returns the account credit as a whole number; it has no outer try, so an exception from
        /// the request setup or from logging reaches the caller.
        /// </summary>
        public long GetCredit()
        {
            var endpointurl = "/api/v1/sms/accounting/credit/show";

            var client = new RestClient(SmsSetting._BaseUrl);
            var request = new RestRequest(endpointurl, Method.GET);
            request.AddHeader("accept", "application/json");
            request.AddHeader("apikey", SmsSetting._Apikey);
            var response = client.Execute(request);
            File.AppendAllText("cloud.log", Environment.NewLine + "GetCredit:" + response.Content);
            long Credit;
            if (response.IsSuccessful)
            {
                try
                {
                    JToken data = JObject.Parse(response.Content)["data"];
                    // Read as a double and truncated toward zero, so 15230.75 becomes 15230; a
                    // missing data or credit key throws and yields 0.
                    Credit = (long)(double)data["credit"];

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show($"Error parsing JSON: {ex.Message}");
                    Credit = 0;
                }
            }
            else
            {
                // Any unsuccessful reply is reported as an invalid key and returns 0, the same
                // value a parse failure gives.
                MessageBox.Show("کلید دسترسی به پنل نامعتبر است");
                return 0;
            }
            return Credit;
        }
        #endregion
    }
}
