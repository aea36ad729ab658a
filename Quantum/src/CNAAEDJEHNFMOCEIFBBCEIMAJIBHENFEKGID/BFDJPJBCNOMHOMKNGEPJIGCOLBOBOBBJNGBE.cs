namespace CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using Quantum;
    using Quantum.Database.Interfaces;
    using HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED;

    /// <summary>
    /// A user's messenger: its friends (messenger_friendships) and the friend requests it has
    /// received (messenger_requests), read when the user loads; its private and group messages,
    /// the messages kept for it while it was offline (messenger_offline_messages), and what its
    /// friends are told when its status changes or it does something.
    /// </summary>
    public class BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE
    {
        private readonly PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI _user;
        private readonly Dictionary<int, GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD> _friends;
        private readonly Dictionary<int, HNBIIFPBIBPOGLOMHMFPPPIDKBAAEFBPAKID> _requests;

        /// <summary>
        /// Set once the user's client has asked for its friend list; friend updates reach the
        /// client only after that.
        /// </summary>
        public bool NHFBGJBEKDDNLCOEGHPMIHCFGPMLAFGPGKGJ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user)
        {
            _user = user;
            _friends = new Dictionary<int, GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD>();
            _requests = new Dictionary<int, HNBIIFPBIBPOGLOMHMFPPPIDKBAAEFBPAKID>();
            int userId = user.GetId();
            DataTable friends;
            DataTable requests;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `users`.`id`, `users`.`username`, `users`.`look`, `users`.`motto` FROM `messenger_friendships` JOIN `users` ON (`messenger_friendships`.`user_one_id` = @id AND `users`.`id` = `messenger_friendships`.`user_two_id`) OR (`messenger_friendships`.`user_two_id` = @id AND `users`.`id` = `messenger_friendships`.`user_one_id`)");
                dbClient.AddParameter("id", userId);
                friends = dbClient.GetTable();
                dbClient.SetQuery("SELECT `messenger_requests`.`from_id`, `users`.`username` FROM `messenger_requests` JOIN `users` ON `users`.`id` = `messenger_requests`.`from_id` WHERE `messenger_requests`.`to_id` = @id");
                dbClient.AddParameter("id", userId);
                requests = dbClient.GetTable();
            }
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
            foreach (DataRow row in friends.Rows)
            {
                GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD friend = new GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD(Convert.ToInt32(row["id"]), Convert.ToString(row["username"]), Convert.ToString(row["look"]), Convert.ToString(row["motto"]));
                friend.Client = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(friend.Id);
                _friends[friend.Id] = friend;
            }
            foreach (DataRow row in requests.Rows)
            {
                int fromId = Convert.ToInt32(row["from_id"]);
                _requests[fromId] = new HNBIIFPBIBPOGLOMHMFPPPIDKBAAEFBPAKID(fromId, Convert.ToString(row["username"]));
            }
        }

        /// <summary>The user's friends.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD> FFHIFPDOGJLFFCEEIHNAKOIPCONOEDFGPBLM() => _friends.Values;

        /// <summary>Whether the user with this id is the user's friend.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NPOOKKDMLJBABDAJLFCMCDNNNMGHMDOMDPDH(int userId) => _friends.ContainsKey(userId);

        /// <summary>
        /// Tells each online friend's messenger that this user's status changed (logged in,
        /// entered or left a room), with the user's current client.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBEIPNIADAFEJNDBHBGJHHCHDNFPNFBABFMF(bool notification)
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = _user.GetClient();
            foreach (GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD friend in _friends.Values)
            {
                if (!friend.Online)
                {
                    continue;
                }
                BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE messenger = friend.Client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK();
                if (messenger != null)
                {
                    messenger.PCGLFADHMJOJGJLPKEBNIHCJMFKGJAIAJHGO(_user.GetId(), client, notification);
                }
            }
        }

        /// <summary>
        /// Takes the client a friend is now on (null when it went offline) and its look and
        /// motto; the user's client is sent the friend's new entry once it has its friend list.
        /// The entry it is sent carries no notice flag, so notification changes nothing here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCGLFADHMJOJGJLPKEBNIHCJMFKGJAIAJHGO(int friendId, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, bool notification)
        {
            GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD friend;
            if (!_friends.TryGetValue(friendId, out friend))
            {
                return;
            }
            friend.Client = client;
            if (friend.Online)
            {
                friend.Look = client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().Look;
                friend.Motto = client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NLPCMLIAEEBHELBJLBICPOBAKOJNOHDMNDFD();
            }
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN own = _user.GetClient();
            if (NHFBGJBEKDDNLCOEGHPMIHCFGPMLAFGPGKGJ && own != null)
            {
                own.SendMessage(new PKJFKONPHDHLAFDDCFNKDIAPMGAPGPOCGCGO(own, new List<GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD> { friend }, _user, new List<MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM>()));
            }
        }

        /// <summary>
        /// Sends a private message to a friend: at once when the friend is online, else it is
        /// kept in messenger_offline_messages until the friend next opens its friend list. A
        /// message to someone who is not a friend is dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CKOAIOMKNONNENIGHHPAHBHOMMPMHMNJMDIM(int friendId, string message)
        {
            GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD friend;
            if (!_friends.TryGetValue(friendId, out friend))
            {
                return;
            }
            if (friend.Online)
            {
                friend.Client.SendMessage(new ConsoleMessageComposer(_user.GetId(), message, 0));
                return;
            }
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `messenger_offline_messages` (`to_id`, `from_id`, `message`, `timestamp`) VALUES (@to, @from, @message, @timestamp)");
                dbClient.AddParameter("to", friendId);
                dbClient.AddParameter("from", _user.GetId());
                dbClient.AddParameter("message", message);
                dbClient.AddParameter("timestamp", (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp());
                dbClient.RunQuery();
            }
        }

        /// <summary>
        /// Sends a message to a group's chat: every other online member the group's chat list
        /// holds gets it under the group's negated id, with the sender's id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CCLEODNJDHOMKABDEACJGFLNGOIIOHAABENC(string message, MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group)
        {
            int userId = _user.GetId();
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
            foreach (int memberId in group.NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD.ToArray())
            {
                if (memberId == userId)
                {
                    continue;
                }
                KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(memberId);
                if (client != null && client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null)
                {
                    client.SendMessage(new ConsoleMessageComposer(group.GetId() * -1, message, 0, userId));
                }
            }
        }

        /// <summary>
        /// Sends the user the messages kept for it while it was offline, each with the seconds
        /// since it was written, and deletes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ECLGCEDKICMBOGDGIMLCBHCAFCBHCIHGCEOG()
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = _user.GetClient();
            if (client == null)
            {
                return;
            }
            DataTable messages;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `from_id`, `message`, `timestamp` FROM `messenger_offline_messages` WHERE `to_id` = @id ORDER BY `id`");
                dbClient.AddParameter("id", _user.GetId());
                messages = dbClient.GetTable();
                if (messages.Rows.Count == 0)
                {
                    return;
                }
                dbClient.SetQuery("DELETE FROM `messenger_offline_messages` WHERE `to_id` = @id");
                dbClient.AddParameter("id", _user.GetId());
                dbClient.RunQuery();
            }
            int now = (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
            foreach (DataRow row in messages.Rows)
            {
                client.SendMessage(new ConsoleMessageComposer(Convert.ToInt32(row["from_id"]), Convert.ToString(row["message"]), now - Convert.ToInt32(row["timestamp"])));
            }
        }

        /// <summary>Tells each online friend what the user did, of the given kind.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDJBAEJNDDEAKAEAOPMNEFBHFNMKIFCLNJHM(JCBPNCAFDNNOJPDOAHCGKHMBMGDCDIPHPJPE kind, string text)
        {
            foreach (GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD friend in _friends.Values)
            {
                if (friend.Online)
                {
                    friend.Client.SendMessage(new FriendNotificationComposer(_user.GetId(), (int)kind, text));
                }
            }
        }
    }
}
