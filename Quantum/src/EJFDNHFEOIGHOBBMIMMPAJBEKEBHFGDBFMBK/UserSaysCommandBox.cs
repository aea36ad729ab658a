/*
 * Works as a trigger that fires when a player in the room uses a configured chat command.
 * HandleSave stores the command text and an owner-only flag from a packet. Execute later checks
 * that the player, room and room user exist, applies the owner-only rule, resolves the stored text
 * to a command object and compares it with the player's current one. On a match it runs the
 * conditions gathered for this box, sends a message back to the player, then runs either the
 * returned selector or each effect in order.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    internal partial class UserSaysCommandBox : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP Instance { get; set; }

        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF Item { get; set; }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type
        {
            get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerUserSaysCommand; }
        }

        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> SetItems { get; set; }

        public string StringData { get; set; }

        public bool IsTrigger
        {
            get { return true; }
        }

        public bool IsEffect
        {
            get { return false; }
        }

        public bool BoolData { get; set; }

        public string ItemsData { get; set; }

        /// <summary>
        /// StringData starts empty, so Execute returns false at its whitespace check until
        /// HandleSave has stored a command.
        /// </summary>
        public UserSaysCommandBox(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            EnsureRuntime();
            EnsureRuntime(this);
            Instance = instance;
            Item = item;
            StringData = "";
            SetItems = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
        }

        public void HandleSave(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The first integer is read and discarded so that the packet advances to the flag and
            // the command text.
            packet.PopInt();
            int ownerOnly = packet.PopInt();
            string command = packet.PopString();

            // Only the value 1 turns the owner-only rule on; 0 or any other value turns it off.
            BoolData = ownerOnly == 1;
            StringData = command;
        }

        public bool Execute(params object[] Params)
        {
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (player == null)
            {
                return false;
            }

            if (player.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() == null)
            {
                return false;
            }

            if (!player.MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                return false;
            }

            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = player.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            if (user == null)
            {
                return false;
            }

            // With the owner-only flag set, the player's GetId must equal
            // Instance.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG, and every other player is rejected.
            if (BoolData && Instance.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != player.GetId())
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(StringData))
            {
                return false;
            }

            BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL command = null;
            // The stored text is normalized before lookup: ":Sit" loses its colon and is
            // lowercased to "sit". If the lookup fails, the trigger ends with false.
            if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().JFLDMALLOBJBFMFCAGFLNDMJNGAFLGKECPCI().CEPODPKIAPAPFIECHBJOFPMFJCALPPJMLIKP(StringData.Replace(":", "").ToLower(), out command))
            {
                return false;
            }

            // The player's current command must match the resolved one, or nothing fires.
            if (player.OHLKJLIBEKECPCLKJIDLOGDANMEPJPPLHFAJ() != command)
            {
                return false;
            }

            // This call happens before any condition runs, so its effect stays in place even when
            // a condition later fails.
            player.HNACHGFNOAOAAKLGBBDFLFFPMJKNFNIIMCHL(true);

            // Conditions are checked in order. The first one that fails returns false, and the
            // remaining conditions and all effects are skipped.
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition in Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this))
            {
                if (!condition.Execute(player))
                {
                    return false;
                }

                // Each passing condition's Item is passed to FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ
                // before the next condition is checked.
                Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(condition.Item);
            }

            ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
            // The message is sent once all conditions pass, before any effect runs, and is not
            // withdrawn if an effect later fails.
            player.GetClient().SendMessage(new LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, StringData, 0, 0));

            // When a selector is returned, only the selector runs and its result becomes the
            // return value; the effects loop below is skipped.
            AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA selector = Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
            if (selector != null)
            {
                return selector.Execute(player);
            }

            // Without a selector, effects run in collection order. A failing effect returns false
            // and leaves the later effects unrun, while the earlier ones have already been
            // applied.
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect in effects)
            {
                if (!effect.Execute(player))
                {
                    return false;
                }

                Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(effect.Item);
            }

            // Returning true means every condition and effect succeeded, or that there were none
            // to run.
            return true;
        }

        /// <summary>
        /// The constructor calls this static form first, then the instance overload with this.
        /// </summary>
        internal static void EnsureRuntime()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
