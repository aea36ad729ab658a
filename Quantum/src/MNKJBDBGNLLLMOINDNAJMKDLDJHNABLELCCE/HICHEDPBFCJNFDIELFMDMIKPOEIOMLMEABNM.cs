using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE
{
    /// <summary>
    /// A group (its groups row): its name, description, badge, owner, room and colours, its members (admins
    /// among them) from group_memberships and the users asking to join from group_requests. The
    /// membership changes are written as they're made.
    /// </summary>
    public sealed class HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM
    {
        private readonly int _id;
        private readonly string _name;
        private readonly string _description;
        private readonly string _badge;
        private readonly int _ownerId;
        private readonly int _colour1;
        private readonly int _colour2;
        private readonly int _adminDeco;
        private readonly bool _chatEnabled;
        private readonly bool _forumEnabled;
        private readonly List<int> _members;
        private readonly List<int> _admins;
        private readonly List<int> _requests;

        public int RoomId;

        /// <summary>
        /// The members taking part in the group's chat.
        /// </summary>
        public readonly List<int> NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM(int id, string name, string description, string badge, int ownerId, int roomId, int colour1, int colour2, int adminDeco, bool chatEnabled, bool forumEnabled)
        {
            _id = id;
            _name = name;
            _description = description;
            _badge = badge;
            _ownerId = ownerId;
            RoomId = roomId;
            _colour1 = colour1;
            _colour2 = colour2;
            _adminDeco = adminDeco;
            _chatEnabled = chatEnabled;
            _forumEnabled = forumEnabled;
            _members = new List<int>();
            _admins = new List<int>();
            _requests = new List<int>();
            NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD = new List<int>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId() => _id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH() => _name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() => _description;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO() => _badge;

        /// <summary>
        /// The group's type: no column holds it and nothing sets it, so every group has the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NIEAHCGNPNPNOBBLIKLCBOMFNPNLOICFOOOA FNPBONJDKFJHIFHMECCFEKHAHINAHFEBBIJP() => default(NIEAHCGNPNPNOBBLIKLCBOMFNPNLOICFOOOA);

        /// <summary>
        /// Two numbers the group information writes; nothing tells what they count, no column
        /// holds them and nothing sets them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MDHGCJLOCMAMEAKMJBDCLOAIDKJONMBICMPI() => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MPJFOMPKMLGMPEKAHECKECOCEMJMFOIODPCG() => 0;

        /// <summary>
        /// The owner's user id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() => _ownerId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GCCPDEOFDAEFNIPIOJDDPHKPOIKFELFKNGAC() => _colour1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LMGLOALJOKIFHDCEFPPIJEBCCIKDFEDBIFFH() => _colour2;

        /// <summary>
        /// Who may decorate the group's room: 0 all members, otherwise admins only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NFCFJCEMBBAJJHEGEBAEKBLJIPCDIMNDPGEM() => _adminDeco;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HNEGLGBHEGAEIFIJPMJCEHDDMFBMOBGMPFPK() => _chatEnabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MMFJNMHKMNIFFCMPLLEJIDFBPCEJPCBNIHPE() => _forumEnabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int> GALLBOINPGFBOOAKKOIHCNHOLCMPMBLNFEPI()
        {
            lock (_members)
                return _members.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int> LCMKOAMKEHPGMFHJFIAKMBHOKIFHPNJAEGAJ()
        {
            lock (_members)
                return _admins.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int> KCKFIDINDOFEGKEJNCMNLNLGJPFLKIHLDNMG()
        {
            lock (_members)
                return _requests.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(int userId)
        {
            lock (_members)
                return _members.Contains(userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(int userId)
        {
            lock (_members)
                return _admins.Contains(userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NMBKPOKCJBGNMCKOMGMEBMDBLOPFJIJEPGOG(int userId)
        {
            lock (_members)
                return _requests.Contains(userId);
        }

        /// <summary>
        /// Makes the user a member (dropping its request).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PAGDJMBNNDDAAGOOKJJAKMIPNOEKMAKPPMDH(int userId)
        {
            lock (_members)
            {
                if (_requests.Remove(userId))
                    Run("DELETE FROM `group_requests` WHERE `group_id` = @group AND `user_id` = @user", userId);
                if (_members.Contains(userId))
                    return;
                _members.Add(userId);
            }
            Run("INSERT INTO `group_memberships` (`group_id`, `user_id`, `rank`) VALUES (@group, @user, 0)", userId);
        }

        /// <summary>
        /// Takes the user out of the group (and its admins and chat).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FMIGKJICFHLPBAILILKMGHJPGGENIGBNLLMF(int userId)
        {
            lock (_members)
            {
                if (!_members.Remove(userId))
                    return;
                _admins.Remove(userId);
                NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD.Remove(userId);
            }
            Run("DELETE FROM `group_memberships` WHERE `group_id` = @group AND `user_id` = @user", userId);
        }

        /// <summary>
        /// Settles the user's request: accepted, it becomes a member; declined, the request goes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LMFDCEGMCDOKPNKCBDEEIBABGMDJGKFHBCAK(int userId, bool accept)
        {
            if (accept)
            {
                PAGDJMBNNDDAAGOOKJJAKMIPNOEKMAKPPMDH(userId);
                return;
            }
            lock (_members)
            {
                if (!_requests.Remove(userId))
                    return;
            }
            Run("DELETE FROM `group_requests` WHERE `group_id` = @group AND `user_id` = @user", userId);
        }

        /// <summary>
        /// Makes a member an admin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KIDGHFFMDFGNJLLJJCKONLBFDGAPOJKOHNEM(int userId)
        {
            lock (_members)
            {
                if (!_members.Contains(userId) || _admins.Contains(userId))
                    return;
                _admins.Add(userId);
            }
            Run("UPDATE `group_memberships` SET `rank` = 1 WHERE `group_id` = @group AND `user_id` = @user", userId);
        }

        /// <summary>
        /// Takes an admin's rights away; it stays a member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HLBGGNBKGPLPJIGLAELKHCMEIPIHFMPJNMLP(int userId)
        {
            lock (_members)
            {
                if (!_admins.Remove(userId))
                    return;
            }
            Run("UPDATE `group_memberships` SET `rank` = 0 WHERE `group_id` = @group AND `user_id` = @user", userId);
        }

        /// <summary>
        /// Takes in a membership row as read (rank 1 an admin) or a request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Load(int userId, bool admin, bool request)
        {
            lock (_members)
            {
                if (request)
                {
                    _requests.Add(userId);
                    return;
                }
                _members.Add(userId);
                if (admin)
                    _admins.Add(userId);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Run(string query, int userId)
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery(query);
                dbClient.AddParameter("group", _id);
                dbClient.AddParameter("user", userId);
                dbClient.RunQuery();
            }
        }
    }
}
