using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG {
    internal class MLGMOGDAIIFEOJNEMGFAJLOJGECEACIEIAOJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
        /// <summary>
        /// Passes UsersMessageComposer to the base class and writes the whole payload here, so the
        /// message is complete once construction returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MLGMOGDAIIFEOJNEMGFAJLOJGECEACIEIAOJ(ICollection<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> users) :
            base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.UsersMessageComposer) {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // The count comes from users.Count before any entity is looked at, so three entities
            // always write 3 here, followed by whatever SerializeUser writes for each.
            WriteInteger(users.Count);
            foreach (var user in users)
                SerializeUser(user);
        }

        /// <summary>
        /// Writes one entity's fields straight into the message. The field order must match what
        /// the reader expects, so any branch here must keep its sequence of writes as it stands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SerializeUser(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user) {
            if (IsUser(user)) {
                // The player object is reached through the user's client, so a user without a
                // client fails at this cast or call.
                DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo =
                    ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) GetClient(user)).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group = null;
                UserStatistics stats = habbo.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
                if (stats != null && stats.GetFavouriteGroupId() > 0)
                    ((BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL) GetGroupManager(
                            ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()))
                        .PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(
                            ((UserStatistics) GetStats(habbo)).GetFavouriteGroupId(),
                            out group);

                // A player whose PetId is zero or above is written in the pet-shaped layout
                // (marker 2) instead of the player layout, and returns early.
                if (GetPetId(habbo) >= 0) {
                    WriteInteger(GetId(habbo));
                    WriteString(habbo.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
                    WriteString(habbo.NLPCMLIAEEBHELBJLBICPOBAKOJNOHDMNDFD());
                    WriteString(habbo.FDFODFKFOHAOHAKJCEGPAKELJMDNEIKPNDGG());
                    WriteInteger(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
                    WriteInteger(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                    WriteInteger(user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                    HKABADKAGFPLDMDLPNOGJNPCNOJFEKIHNGNI(user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
                    WriteInteger(user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                    WriteInteger(2);
                    WriteInteger(habbo.PetId);
                    WriteInteger(habbo.GetId());
                    WriteString((string) GetUsername(habbo));
                    WriteInteger(1);
                    WriteBoolean(false);
                    WriteBoolean(false);
                    WriteInteger(0);
                    WriteInteger(0);
                    WriteString("rip");
                    return;
                }

                // Player layout: id, name, motto and look, then the shared position block, marker
                // 1, a lower-cased value, the group block, an empty string, the achievement score
                // and a false flag.
                WriteInteger(GetId(habbo));
                WriteString((string) GetUsername(habbo));
                WriteString((string) GetMotto(habbo));
                WriteString(habbo.Look);
                WriteInteger(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
                WriteInteger(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                WriteInteger(user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                HKABADKAGFPLDMDLPNOGJNPCNOJFEKIHNGNI(user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
                WriteInteger(user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                WriteInteger(1);
                // ToLower uses the current culture, and a null value throws here.
                WriteString(habbo.PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ().ToLower());
                // The group block is always three values (id, 0, name), so the reader sees the
                // same shape whether or not a group was found.
                if (group != null) {
                    WriteInteger(GetGroupId(group));
                    WriteInteger(0);
                    WriteString((string) GetGroupName(group));
                } else {
                    WriteInteger(-1);
                    WriteInteger(0);
                    WriteString("");
                }

                WriteString("");
                // GetStats is called again instead of reusing stats, so this line also throws when
                // the statistics object is null.
                WriteInteger(GetAchievementScore(GetStats(habbo)));
                WriteBoolean(false);
                return;
            }

            // Pet layout. The trailing fields come from the pet object, and the display name and
            // motto come from IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF, just as in the bot layouts.
            if (user.PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD()) {
                var pet = user.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI;
                WriteInteger(pet.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
                WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
                WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.EPCPCEJDFHBLACHOPMBBDOGPJNPCNEDOMPJP);
                WriteString(pet.Look);
                WriteInteger(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
                WriteInteger(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                WriteInteger(user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                HKABADKAGFPLDMDLPNOGJNPCNOJFEKIHNGNI(user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
                WriteInteger(user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                WriteInteger(2);
                WriteInteger(pet.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO);
                WriteInteger(pet.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG);
                WriteString(pet.ACNCBKFJLBDIHPCILAGMPGOPACCCOJMJBFEN());
                WriteInteger(HasPetLevel(pet) ? pet.DAOHEKAKOJDKLFCMLLFGCHGMKMBKMDIEHBGK : 0);
                // Writes true only for a value above zero; zero and negative values both give
                // false.
                WriteBoolean(pet.FPKPMMGEGBIGFDOKCBOMCEMGOGGLIDLOHHHG > 0);
                WriteBoolean(IsRiding(user));
                WriteBoolean(!pet.IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB);
                WriteBoolean(pet.HICGFOIJCAPGOHPKJCBAOHMPBLLEKACCMPBM.Contains("grw"));
                WriteBoolean(TextEquals(pet.HICGFOIJCAPGOHPKJCBAOHMPBLLEKACCMPBM, "rip"));
                WriteBoolean(pet.CKPHHMLAFGNDBGMFGNHJPKKJPCGPIBNIFCMN);
                WriteInteger(pet.HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ() ? GetPetLevel(pet) : 0);
                WriteString(pet.HICGFOIJCAPGOHPKJCBAOHMPBLLEKACCMPBM);
                return;
            }

            if (!IsBot(user))
                return;

            // With this flag set, a bot is written in the player shape (marker 1, zeros and empty
            // strings for the group block), not the bot layout below.
            if (user.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM) {
                WriteInteger(user.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF.FNINHIKDBOGIIKBFOJHLGIIKJPJCOFHHGEEF);
                WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
                WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.EPCPCEJDFHBLACHOPMBBDOGPJNPCNEDOMPJP);
                WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.DJKPBJCLLMFBAIGLAOPGFKKHDKMCNIILKOBG.ToLower());
                WriteInteger(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
                WriteInteger(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                WriteInteger(user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                HKABADKAGFPLDMDLPNOGJNPCNOJFEKIHNGNI(user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
                WriteInteger(user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                WriteInteger(1);
                WriteString((string) ToLowerText(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.AFJNFGCPAAPHOCDKIFGPHKNEIODEGFFLCJBJ));
                WriteInteger(0);
                WriteInteger(0);
                WriteString("");
                WriteString("");
                // Written in the same slot where a player's achievement score goes.
                WriteInteger(user.GBEGOEHDIAKGFHDJNNCPHKFGGBKDEOFMIGMD);
                WriteBoolean(false);
                return;
            }

            WriteInteger(user.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF.FNINHIKDBOGIIKBFOJHLGIIKJPJCOFHHGEEF);
            WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
            WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.EPCPCEJDFHBLACHOPMBBDOGPJNPCNEDOMPJP);
            WriteString((string) ToLowerText(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.DJKPBJCLLMFBAIGLAOPGFKKHDKMCNIILKOBG));
            WriteInteger(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
            WriteInteger(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
            WriteInteger(user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            HKABADKAGFPLDMDLPNOGJNPCNOJFEKIHNGNI(user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
            WriteInteger(user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
            // Bot layout: marker 4, a lower-cased value, an id, the name looked up from that same
            // id, then a short-value count.
            WriteInteger(4);
            WriteString(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.AFJNFGCPAAPHOCDKIFGPHKNEIODEGFFLCJBJ.ToLower());
            WriteInteger(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.HNBLAFJJLIOFBHLANDLJGANCMCJNIHLFFGCN);
            WriteString((string) GetUsernameById(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.HNBLAFJJLIOFBHLANDLJGANCMCJNIHLFFGCN));
            WriteInteger(
                user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.EALPCOOADKCGAFJONMEHJMEAJACLAAPBAIEL ==
                NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG.Visitor
                    ? 0
                    : 5);
            if (user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.EALPCOOADKCGAFJONMEHJMEAJACLAAPBAIEL ==
                NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG.Visitor)
                return;

            WriteShort(1);
            WriteShort(2);
            WriteShort(3);
            WriteShort(4);
            WriteShort(5);
        }

        /// <summary>
        /// An entity's height, written as text as the status composer writes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HKABADKAGFPLDMDLPNOGJNPCNOJFEKIHNGNI(double z) =>
            WriteString(z.ToString());

        /// <summary>
        /// Each helper from here on casts its object argument to the concrete type before making
        /// the call, so passing any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsUser(object user) =>
            ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI) user).LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClient(object user) =>
            ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI) user).GetClient();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupManager(object game) =>
            ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) game).CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStats(object habbo) =>
            ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) habbo).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPetId(object habbo) => ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) habbo).PetId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetId(object habbo) =>
            ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) habbo).GetId();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUsername(object habbo) =>
            ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) habbo).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMotto(object habbo) =>
            ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) habbo).NLPCMLIAEEBHELBJLBICPOBAKOJNOHDMNDFD();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGroupId(object group) =>
            ((HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM) group).GetId();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupName(object group) =>
            ((HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM) group).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAchievementScore(object stats) =>
            ((UserStatistics) stats).GetAchievementPoints();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPetLevel(object pet) =>
            ((GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP) pet).HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRiding(object user) =>
            ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI) user).PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH();

        /// <summary>
        /// Both sides are cast to string and compared with ordinal, case-sensitive equality. Two
        /// nulls compare equal, and a null against "rip" gives false instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object left, object right) => (string) left == (string) right;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPetLevel(object pet) =>
            ((GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP) pet).LOOOPGEBPJCPDCIFKDJDLAFDCLAGAHHPECJB();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBot(object user) =>
            ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI) user).FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text) => ((string) text).ToLower();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUsernameById(int id) =>
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JEPIINEKOELEHONPLFGEKFKGAJGLDKKHCCEK(id);
    }
}
