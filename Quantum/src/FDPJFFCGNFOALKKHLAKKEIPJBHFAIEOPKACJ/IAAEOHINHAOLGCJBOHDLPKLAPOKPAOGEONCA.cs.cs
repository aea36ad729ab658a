/*
 * Mirrors a team's entry in the room data's `TeamPoints` into an item's state string. `ToInt`
 * converts the item's team value into the index of that entry. The first event copies the points
 * into the state and refreshes the item with (false, true), skipping items whose team value is 0.
 * The rights-checked use event clears the room's entry and the item's state together. Room data is
 * read directly from the item's room in one place and through the casting `GetRoomData` helper in
 * the other.
 */
using System;
using System.Runtime.CompilerServices;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    public class NFKCMOHNNFMKJPPMIBKGLKJNOOOMMOLIMOKE : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session,
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            // Items with team value 0 are skipped, so this path never reads slot 0 of
            // `TeamPoints`.
            if (item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0)
            {
                return;
            }

            // The state becomes the decimal text of the points in the item's slot; for example, 12
            // points gives "12".
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO =
                item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB()
                    .TeamPoints[
                        ToInt(item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL)].ToString();
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session,
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session,
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
        {
            // Without rights, both the stored points and the state are left as they are.
            if (!hasRights)
            {
                return;
            }

            ((PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG.LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK) GetRoomData(item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()))
            .TeamPoints[
                ToInt(item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL)] = 0;
            // The room's slot and the item's state are reset together, so a later copy by the
            // first event also yields "0".
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NFKCMOHNNFMKJPPMIBKGLKJNOOOMMOLIMOKE()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// `Convert.ToInt32` accepts the boxed team value and returns 0 for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// The room argument is cast inside, so a value that is not that room type throws here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomData(object room)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB();
        }
    }
}
