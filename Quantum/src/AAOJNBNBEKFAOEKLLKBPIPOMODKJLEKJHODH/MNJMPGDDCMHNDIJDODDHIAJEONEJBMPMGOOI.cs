using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM;
using Quantum;
using Quantum.Database.Interfaces;

namespace AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH
{
    /// <summary>
    /// An exchange two users of a room have open with each other: a trade one started with the
    /// other, or a request to breed two plants (their item ids kept with it). The room keeps its
    /// open ones and finds one by the id of either of its users. Each user has a side (IIALHO…)
    /// holding the items offered and whether the user accepted; a trade is accepted by both, then
    /// confirmed by both, and the items then change owner.
    /// </summary>
    public class MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI
    {
        /// <summary>The user who opened the exchange.</summary>
        public int KPPMPJOPAHJHMIKLNNOADMNOIBNHIBEGIAGA;

        /// <summary>The user asked to take part.</summary>
        private readonly int otherUserId;
        private readonly int roomId;

        /// <summary>The two plants a breeding request names; 0 for a trade.</summary>
        private readonly int firstItemId;
        private readonly int secondItemId;

        /// <summary>The sides of the opener and of the other user.</summary>
        private readonly IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM[] sides;

        /// <summary>Set once both accepted: the sides' flags then stand for their confirmation.</summary>
        private bool confirming;

        /// <summary>Set once the exchange is closed.</summary>
        private bool closed;

        /// <summary>A trade: both users are sent its (empty) state.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI(int userId, int otherUserId, int roomId)
            : this(userId, otherUserId, roomId, 0, 0)
        {
            APGFCKCNDOAFDIIBFOJKDAOFCKOAJMMJOFBC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI(int userId, int otherUserId, int roomId, int firstItemId, int secondItemId)
        {
            KPPMPJOPAHJHMIKLNNOADMNOIBNHIBEGIAGA = userId;
            this.otherUserId = otherUserId;
            this.roomId = roomId;
            this.firstItemId = firstItemId;
            this.secondItemId = secondItemId;
            sides = new[] { new IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM(userId, roomId), new IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM(otherUserId, roomId) };
        }

        /// <summary>The user's side, or null when the user is not one of the two.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM HHPJHBDNGCDKOOMGIDDDFNNEAJFMMGMCAEPB(int userId)
        {
            foreach (IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM side in sides)
            {
                if (side.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP == userId)
                    return side;
            }
            return null;
        }

        /// <summary>Offers the item on the user's side, and sends both the new state.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NNLBCOJHIMPOEJODEPGPOFFMMIKMKAFLFPEF(int userId, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            CHFPCBDKMMINPDJGHCGFOLMNNFAOPMCJFBMA(userId, item);
            APGFCKCNDOAFDIIBFOJKDAOFCKOAJMMJOFBC();
        }

        /// <summary>
        /// Puts the item on the user's side (once) without sending the state; what either had
        /// accepted no longer stands, so both accept again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CHFPCBDKMMINPDJGHCGFOLMNNFAOPMCJFBMA(int userId, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM side = HHPJHBDNGCDKOOMGIDDDFNNEAJFMMGMCAEPB(userId);
            if (closed || side == null || side.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG.Contains(item))
                return;

            side.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG.Add(item);
            confirming = false;
            foreach (IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM each in sides)
                each.ILOJAPNLLPODGGNPEHOMLGFHKBDKABBAJCDF(false);
        }

        /// <summary>The user accepts what both offer; once both have, they are asked to confirm.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CIHHAOPEIONMPBBBGDGFKHJCNPKEBEFKCIHP(int userId)
        {
            IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM side = HHPJHBDNGCDKOOMGIDDDFNNEAJFMMGMCAEPB(userId);
            if (closed || confirming || side == null)
                return;

            side.ILOJAPNLLPODGGNPEHOMLGFHKBDKABBAJCDF(true);
            if (sides[0].GGLNBBNIJCKBHPBMKILONHCIBCILKGPNBOIA() && sides[1].GGLNBBNIJCKBHPBMKILONHCIBCILKGPNBOIA())
            {
                confirming = true;
                foreach (IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM each in sides)
                    each.ILOJAPNLLPODGGNPEHOMLGFHKBDKABBAJCDF(false);
            }
            APGFCKCNDOAFDIIBFOJKDAOFCKOAJMMJOFBC();
        }

        /// <summary>
        /// The user confirms the accepted trade; once both have, each side's items go to the other
        /// user and the trade is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EJGJBIMDFFHLCANLKIGMCBEHECOEPIDLFNBK(int userId)
        {
            IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM side = HHPJHBDNGCDKOOMGIDDDFNNEAJFMMGMCAEPB(userId);
            if (closed || !confirming || side == null)
                return;

            side.ILOJAPNLLPODGGNPEHOMLGFHKBDKABBAJCDF(true);
            if (!sides[0].GGLNBBNIJCKBHPBMKILONHCIBCILKGPNBOIA() || !sides[1].GGLNBBNIJCKBHPBMKILONHCIBCILKGPNBOIA())
            {
                APGFCKCNDOAFDIIBFOJKDAOFCKOAJMMJOFBC();
                return;
            }

            Deliver(sides[0], sides[1]);
            Deliver(sides[1], sides[0]);
            EDFAOFCKFDNOCFNAJKCOKOHGOHPJJMJMJMOA(userId);
        }

        /// <summary>
        /// The giver's offered items that are still in its inventory leave it for the receiver's
        /// (their items rows' owner with them); both inventories are listed again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Deliver(IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM giver, IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM receiver)
        {
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN from = giver.GetClient();
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN to = receiver.GetClient();
            if (from?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || to?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;

            AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK fromInventory = from.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB();
            AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK toInventory = to.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in giver.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG)
                {
                    if (fromInventory.LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO) == null)
                        continue;

                    fromInventory.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);
                    fromInventory.NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);
                    dbClient.SetQuery("UPDATE `items` SET `user_id` = @user WHERE `id` = @id");
                    dbClient.AddParameter("user", receiver.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);
                    dbClient.AddParameter("id", item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    dbClient.RunQuery();
                    item.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ = receiver.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
                    toInventory.IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG(item);
                }
            }
            fromInventory.PANDLGHCLDJGDALECKMMJFAEBLCHMCJEAHFI(false);
            toInventory.PANDLGHCLDJGDALECKMMJFAEBLCHMCJEAHFI(false);
        }

        /// <summary>Sends both users the trade as it stands.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void APGFCKCNDOAFDIIBFOJKDAOFCKOAJMMJOFBC()
        {
            foreach (IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM side in sides)
                side.GetClient()?.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.TradeStateComposer(closed, confirming, sides));
        }

        /// <summary>
        /// Closes the exchange, by one of its users or, with 0, by the room (when it unloads, and
        /// clears its list itself); both users are sent the closed state. A closed exchange stays
        /// closed; one a user closes leaves the room's list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDFAOFCKFDNOCFNAJKCOKOHGOHPJJMJMJMOA(int userId)
        {
            if (closed)
                return;

            closed = true;
            APGFCKCNDOAFDIIBFOJKDAOFCKOAJMMJOFBC();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            if (userId != 0 && ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out room))
                room.DropExchange(this);
        }
    }
}
