using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the instance needs nothing beyond the
        /// fields its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN instance)
        {
        }

        // Forwards the walk, effect and membership code calls that its other pieces hold no form of.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int bjg(object user) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object bkd(object map) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)map).NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte blg(object effects, int x, int y) => ((byte[,])effects)[x, y];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object bkf(object environment) => ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)environment).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool bky(object first, object second) => (string)first == (string)second;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int bli(int x1, int y1, int x2, int y2) => AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(x1, y1, x2, y2);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int bjz(object path) => ((System.Collections.ICollection)path).Count;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bjj(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object bke(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bkg(object users) => ((ConcurrentDictionary<int, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>)users).Clear();
        // The walk's status, rider and football calls.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool blb(object user, object status) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB((string)status);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void bka(object user) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void bkq(object pet, int experience) => ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)pet).AddExperience(experience);
        // The horse jump: a rider with a client (its achievement and quest go to that client),
        // onto a tile the map marks with a floor effect.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool bjp(object rider) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)rider).LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool blf(object map, int x, int y) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)map).NOGNIMNFANFHGKDICJOOANCPLPIKFGDGIGEK(x, y);
        // An unloaded room sends nothing, so the avatar's own client is told of its items' moves.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool bjq(object room) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool bkb(object room) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).KJKDLHDBEHEJGIELPEPAIHGKMBHGNNDFFFNN();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object bkc(object room) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object football, object user, bool atGoal) => ((JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH.BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ)football).EDBMFPNKDICONJNBFAMPKNGCLFAIPEKHPAJA((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user, atGoal);

        /// <summary>
        /// A walking avatar's turn in the cycle: the step set on the last cycle is taken (moved on
        /// the map, and the items of the new tile act on it and fire their walk-on triggers), the
        /// path is found when a walk was asked for, and the next step is set; a walk with no step
        /// left ends where it stands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StepWalkingUser(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap();
            if (user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL)
            {
                FireWalkOff(user, map);
                map.GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), new System.Drawing.Point(user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB, user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC), user);
                user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK = user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB;
                user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ = user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC;
                user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = user.MMHFEPPLEJCNOFNMCCMPAMGPFNIKAFMLMGEH;
                user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
                DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(user, true, null);
                // A user stepping onto furniture fires the room's walk-on triggers with the user
                // and the item (kind 9, as the movers fire it for a user an item reaches).
                if (user.GetClient() != null)
                {
                    foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in map.IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
                    {
                        AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerWalkOnFurni, user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), item);
                    }
                }
            }
            if (!user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
            {
                return;
            }
            if (user.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO)
            {
                // The path comes back goal first and ends with the start tile: step 1 skips it.
                user.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK = Pathfinding.PathFinder.FindPath(user, true, map, new Quantum.Pathfinding.GridPoint(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()), new Quantum.Pathfinding.GridPoint(user.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA, user.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD));
                user.CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN = 1;
                user.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO = false;
            }
            if (!ECLIOHEPLNFJGOOBBIHMDLPPGKHNKEOFKPHH(user))
            {
                user.FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
            }
        }

        /// <summary>
        /// Saves the room's pets whose records changed (energy, experience, plant state, breeding)
        /// to their bots_petdata rows; each saved record then stands as updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BEEKMAHMBFDLBCMEMGABMNJOJPBECEACEJLK()
        {
            using (Quantum.Database.Interfaces.IQueryAdapter dbClient = Quantum.QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.Values)
                {
                    IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP pet = user.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI;
                    if (pet == null || pet.GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK == IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.Updated)
                    {
                        continue;
                    }
                    dbClient.SetQuery("UPDATE `bots_petdata` SET `energy` = @energy, `experience` = @experience, `plant_state` = @plantState, `breeding_done` = @breedingDone WHERE `id` = @id LIMIT 1");
                    dbClient.AddParameter("energy", pet.KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE);
                    dbClient.AddParameter("experience", pet.Experience);
                    dbClient.AddParameter("plantState", pet.PlantState ?? "");
                    dbClient.AddParameter("breedingDone", pet.IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB ? 1 : 0);
                    dbClient.AddParameter("id", pet.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
                    dbClient.RunQuery();
                    pet.GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK = IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.Updated;
                }
            }
        }

        /// <summary>The avatar of the user with this id, or null; bots and pets are not users.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(int habboId)
        {
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                if (user != null && !user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() && user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP == habboId)
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>
        /// The avatar of the user with this name (in any case, as the bots' lookup by name
        /// BEOEJBB… compares), or null; bots and pets are not users.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(string username)
        {
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                if (user != null && !user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() && string.Equals(user.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE(), username, StringComparison.OrdinalIgnoreCase))
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>The avatar the room shows under this virtual id, or null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(int virtualId)
        {
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                if (user != null && user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ == virtualId)
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>Every avatar in the room, as a list of its own.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL()
        {
            return BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().ToList();
        }

        /// <summary>The room's bots and pets, by their own ids.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> CPJOLGDOIMMKGJFIANNANPCGKCGNNHFHMFAL()
        {
            return KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.Values;
        }

        /// <summary>The filters the constructor's pieces hand to Where, built once.</summary>
        [Serializable]
        private sealed class JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
        {
            public static readonly JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL = new JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK();
            public static Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, bool> KHFFINJNLMFLIBLMDJDEGCMMBNIAHOFKLNHC;
            public static Func<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, bool> PPCOOBLFBLICKJOFJPNICGKGIFJOHGHGLOLH;

            /// <summary>Users count toward the room's active share; bots and pets do not.</summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool DBDBADDIIHHPOLAMFFLBFHIHCKCGHCAACPLE(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
            {
                return user != null && !user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK();
            }

            /// <summary>A bot spawn box counts when it has items to stand on.</summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool JDNPLHNOHOOCOMENGKICNKKNOEHJCNIMGCEE(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box)
            {
                return box != null && box.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() != null;
            }
        }
    }
}
