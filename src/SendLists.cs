/*
 * Holds the classes Newtonsoft binds text-message service replies to, plus the trimmed records
 * handed to the rest of the program. SendLists is the full reply of the message-list request: Meta
 * carries paging, and each Datum is one sent message. SendListData and Delivery are filled by hand
 * in Sms from those replies. Property names match the JSON keys as they stand.
 */
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using System;
using System.Runtime.ConstrainedExecution;

namespace ZenveLia
{
    public class SendLists
    {
        /// <summary>
        /// One entry per message on the requested page; GetSenderList copies only four fields from
        /// each.
        /// </summary>
        public Datum[] data { get; set; }
        public string status { get; set; }
        public int code { get; set; }
        public string errorMessage { get; set; }
        public Meta meta { get; set; }
    }

    /// <summary>
    /// Paging details of the list reply; GetSenderList does not read them.
    /// </summary>
    public class Meta
    {
        public int total { get; set; }

        public int pages { get; set; }

        public string limit { get; set; }

        public int page { get; set; }

        public object prev { get; set; }

        public string next { get; set; }
    }

    public class Datum
    {
        public int cost { get; set; }

        public int delivery_state { get; set; }

        public int exit_count { get; set; }

        public string irancell_cost { get; set; }

        public string mci_cost { get; set; }

        public string message { get; set; }

        public int message_id { get; set; }

        public string number { get; set; }

        public int last_change_delivery { get; set; }

        /// <summary>
        /// Nullable so a missing or null value in the reply still binds.
        /// </summary>
        public int? part { get; set; }

        public int recipient_count { get; set; }

        public object admin_comment { get; set; }

        public int return_cost { get; set; }

        public string state { get; set; }

        public bool used_shorted_link { get; set; }

        public string summary { get; set; }

        public DateTime time { get; set; }

        public DateTime time_send { get; set; }

        public string type { get; set; }

        public string username { get; set; }

        public string valid { get; set; }
    }

    /// <summary>
    /// Subset of Datum built by GetSenderList: text, id, time and validity.
    /// </summary>
    public class SendListData
    {
      
        public string message { get; set; }
        public int message_id { get; set; }
        public DateTime time { get; set; }
        public string valid { get; set; }

    }

    /// <summary>
    /// Filled from a delivery report by DeliveryCheck, which sets recipient, message and status
    /// only; created_at keeps its default.
    /// </summary>
    public class Delivery
    {
        public string recipient { get; set; }
        public string message { get; set; }
        public DateTime created_at { get; set; }
        public string status { get; set; }
    }

}
