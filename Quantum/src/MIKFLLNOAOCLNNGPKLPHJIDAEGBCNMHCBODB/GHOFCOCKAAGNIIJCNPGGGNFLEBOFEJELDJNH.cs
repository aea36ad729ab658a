using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB
{
    /// <summary>
    /// The room's rentable spaces: their rentals (JJEPFF…, rows of room_rentable_spaces) by the
    /// space item's id, loaded with the room and run by its cycle, which ends those whose time is
    /// up. A rental costs the setting rentablespaces_costcredits in credits (the status and end
    /// handlers show the same setting) and lasts rentablespaces_minutes (no file gives a length).
    /// </summary>
    public class GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH
    {
        private readonly FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private readonly ConcurrentDictionary<int, JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB> _rentals = new ConcurrentDictionary<int, JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            _room = room;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT r.`id`, r.`item_id`, r.`user_id`, u.`username`, r.`timestamp_expire` FROM `room_rentable_spaces` r JOIN `users` u ON u.`id` = r.`user_id` WHERE r.`room_id` = @room");
                dbClient.AddParameter("room", room.RoomId);
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    var rental = new JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB(Convert.ToInt32(row["id"]), Convert.ToInt32(row["item_id"]), Convert.ToInt32(row["user_id"]), Convert.ToString(row["username"]), Convert.ToDouble(row["timestamp_expire"]));
                    _rentals[rental.ItemId] = rental;
                }
            }
        }

        /// <summary>The rental of the space with this item id, or null while it is free.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB GJMFJMNOEGIPDIPDLKLDBADODAPCKNEGMFGE(int itemId)
        {
            _rentals.TryGetValue(itemId, out JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB rental);
            return rental;
        }

        /// <summary>Whether the user rents a space in this room.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GEJOIFFBFDGBABFLDHLMAMEADNDMKHDHJOCI(int userId)
        {
            return _rentals.Values.Any(rental => rental.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG == userId);
        }

        /// <summary>The seconds the rental has left (0 once its time is up).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DNLLGNGKCDDKOMFFPLGLFDIPGANOLEAPEOLF(JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB rental)
        {
            return Math.Max(0, (int)(rental.ExpireTimestamp - HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()));
        }

        /// <summary>
        /// Rents the space to the session's user: the price in credits is taken (a user who has
        /// fewer gets nothing), the rental saved and kept, and the user sent the new balance and the
        /// space's rented state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KJCAPHGCJEALBLFDBBGIFFODGJKOOPHFAHDO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            Quantum.Core.ServerSettings settings = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager();
            int cost = Convert.ToInt32(settings.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("rentablespaces_costcredits"));
            if (user.LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO() < cost)
            {
                return;
            }

            double expire = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + Convert.ToInt32(settings.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("rentablespaces_minutes")) * 60;
            int id;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `room_rentable_spaces` (`room_id`, `item_id`, `user_id`, `timestamp_expire`) VALUES (@room, @item, @user, @expire)");
                dbClient.AddParameter("room", room.RoomId);
                dbClient.AddParameter("item", item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                dbClient.AddParameter("user", user.GetId());
                dbClient.AddParameter("expire", expire);
                id = (int)dbClient.InsertQuery();
            }

            var rental = new JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB(id, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, user.GetId(), user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), expire);
            _rentals[rental.ItemId] = rental;

            user.KPKEFMGBBEPDLKMBIAPEFEELPFBLNEBPHJJE(user.LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO() - cost);
            session.SendMessage(new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.DLPFBFOAACJIKAJDNGJPOFMOBCBELEKLHGFM(user.LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO()));
            session.SendMessage(new GICNGFKEAHHPPFFHABGAKMFCECPJIFGCGCOD(true, rental.ACNCBKFJLBDIHPCILAGMPGOPACCCOJMJBFEN(), rental.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG, DNLLGNGKCDDKOMFFPLGLFDIPGANOLEAPEOLF(rental), cost));
        }

        /// <summary>
        /// Ends the user's rental of this id on the space: false when the space holds no such
        /// rental.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IDIOKKPDONKGNEPCKAOJHGNNKDPPHIPCBLDJ(int userId, int rentalId, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB rental = GJMFJMNOEGIPDIPDLKLDBADODAPCKNEGMFGE(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            if (rental == null || rental.EBLNNMAHDGOFLGNMLBEONEKHHKBBNKEHIILN != rentalId || rental.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != userId)
            {
                return false;
            }

            return End(rental);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool End(JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB rental)
        {
            if (!_rentals.TryRemove(rental.ItemId, out _))
            {
                return false;
            }

            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("DELETE FROM `room_rentable_spaces` WHERE `id` = @id");
                dbClient.AddParameter("id", rental.EBLNNMAHDGOFLGNMLBEONEKHHKBBNKEHIILN);
                dbClient.RunQuery();
            }

            return true;
        }

        /// <summary>The room cycle's turn: the rentals whose time is up end here.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            double now = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
            foreach (JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB rental in _rentals.Values.Where(rental => rental.ExpireTimestamp <= now).ToList())
            {
                End(rental);
            }
        }
    }
}
