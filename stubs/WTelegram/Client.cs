/*
 * Stand-in for the Telegram servers behind the WTelegramClient package (namespace WTelegram), which
 * is not served here; only the members the program calls, under the package's names. Its world is
 * telegram.json in the working directory: the sign-in code, the registered users and the chats.
 * Login takes a registered phone, then the code; sending appends "peer id<TAB>text" to
 * telegram-sent.txt in the working directory. There is no network.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TL;

namespace WTelegram
{
    public static class Helpers
    {
        /// <summary>
        /// Log callback (level, text); the stand-in writes nothing to it.
        /// </summary>
        public static Action<int, string> Log = (level, text) => { };
    }

    public class Client : IDisposable
    {
        private class World
        {
            public string code;
            public List<WorldUser> users = new List<WorldUser>();
            public List<ChatBase> chats = new List<ChatBase>();
        }

        private class WorldUser : User
        {
            public bool contact;
        }

        private readonly World _world;
        private WorldUser _pending;

        /// <summary>
        /// The signed-in user, or null.
        /// </summary>
        public User User { get; private set; }

        public Client(int apiID, string apiHash)
        {
            _world = JsonConvert.DeserializeObject<World>(File.ReadAllText("telegram.json"));
        }

        /// <summary>
        /// Takes the phone, then the code; returns the name of the next value needed, or null once
        /// signed in. An unknown phone or a wrong code throws.
        /// </summary>
        public Task<string> Login(string loginInfo)
        {
            if (_pending == null)
            {
                _pending = _world.users.FirstOrDefault(u => u.phone == loginInfo.Trim())
                    ?? throw new Exception("PHONE_NUMBER_INVALID");
                return Task.FromResult("verification_code");
            }
            if (loginInfo.Trim() != _world.code)
            {
                throw new Exception("PHONE_CODE_INVALID");
            }
            User = _pending;
            return Task.FromResult<string>(null);
        }

        public Task<Messages_Chats> Messages_GetAllChats()
        {
            return Task.FromResult(new Messages_Chats { chats = _world.chats.ToDictionary(c => c.ID) });
        }

        public Task<Contacts_Contacts> Contacts_GetContacts()
        {
            var users = _world.users.Where(u => u.contact).ToList();
            return Task.FromResult(new Contacts_Contacts
            {
                contacts = users.Select(u => new Contact { user_id = u.id }).ToArray(),
                users = users.ToDictionary(u => u.id, u => (User)u),
            });
        }

        /// <summary>
        /// Returns the registered users whose phone matches one of the contacts.
        /// </summary>
        public Task<Contacts_ImportedContacts> Contacts_ImportContacts(InputPhoneContact[] contacts)
        {
            var imported = new List<ImportedContact>();
            var users = new Dictionary<long, User>();
            foreach (InputPhoneContact contact in contacts)
            {
                WorldUser user = _world.users.FirstOrDefault(u => u.phone == contact.phone);
                if (user != null)
                {
                    imported.Add(new ImportedContact { user_id = user.id, client_id = contact.client_id });
                    users[user.id] = user;
                }
            }
            return Task.FromResult(new Contacts_ImportedContacts { imported = imported.ToArray(), users = users });
        }

        public Task SendMessageAsync(InputPeer peer, string text)
        {
            if (User == null)
            {
                throw new Exception("AUTH_KEY_UNREGISTERED");
            }
            File.AppendAllText("telegram-sent.txt", $"{peer.ID}\t{text.Replace("\r", "").Replace("\n", "\\n")}{Environment.NewLine}");
            return Task.CompletedTask;
        }

        public Task Auth_LogOut()
        {
            User = null;
            _pending = null;
            return Task.CompletedTask;
        }

        public void Dispose()
        {
        }
    }
}
