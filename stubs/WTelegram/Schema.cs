/*
 * Stand-in for the TL types of the WTelegramClient package (namespace TL), which is not served
 * here: only the types and fields the program and the Telegram stand-in use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TL
{
    /// <summary>
    /// A peer that a message is sent to; users and chats convert to it.
    /// </summary>
    public class InputPeer
    {
        public long ID;
    }

    public class User
    {
        public long id;
        public string first_name;
        public string last_name;
        public string phone;

        public override string ToString() => $"{first_name} {last_name}".Trim();

        public static implicit operator InputPeer(User user) => new InputPeer { ID = user.id };
    }

    public class ChatBase
    {
        public long ID { get; set; }
        public string title;
        [JsonProperty("group")]
        public bool IsGroup { get; set; }
        [JsonProperty("channel")]
        public bool IsChannel { get; set; }
        [JsonProperty("active")]
        public bool IsActive { get; set; } = true;

        public override string ToString() => title;

        public static implicit operator InputPeer(ChatBase chat) => new InputPeer { ID = chat.ID };
    }

    public class Messages_Chats
    {
        public Dictionary<long, ChatBase> chats;
    }

    public class Contact
    {
        public long user_id;
    }

    public class Contacts_Contacts
    {
        public Contact[] contacts;
        public Dictionary<long, User> users;
    }

    public class InputPhoneContact
    {
        public long client_id;
        public string phone;
        public string first_name;
        public string last_name;
    }

    public class ImportedContact
    {
        public long user_id;
        public long client_id;
    }

    public class Contacts_ImportedContacts
    {
        public ImportedContact[] imported;
        public Dictionary<long, User> users;
    }
}
