/*
 * Lets a user in a room rewrite the stored look of a mannequin item. It first checks room
 * membership, the room lookup, a room-level permission call and the exchange_enabled setting, then
 * reads the item id, a gender string and a figure string from the message in that order. The
 * figure is split on dots, parts containing certain two-letter keys are dropped, and the rest are
 * joined again as the new look. Gender decides which half of the item's comma-separated stored
 * value the look replaces, and the item is then updated. The static wrappers cast object arguments
 * back to concrete types and forward one call each.
 */
using System;
using System.Runtime.CompilerServices;

namespace BAGIKDPNNDDDGKBLKNJCOBDODIMFKAADPCBN
{
    internal class NEINLBMEAIKNADODFDANEHGFFPMEGLOKPOJP : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
        {
            // This check fails before any message data is read, so a rejected call leaves the
            // message unread.
            if (!IsInRoom(GetUser(session)))
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            // The room is looked up by the user's room id through the game object; a miss ends the
            // handler without a reply.
            if (!((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(session)).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            // The boolean arguments true and false are passed as given; a false result ends the
            // call without a reply.
            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
            {
                return;
            }

            // The setting must equal the exact string "1". A null or any other value, such as
            // "true", counts as disabled, and the user gets a notice that the option is turned
            // off.
            if (NotEquals((object)((Quantum.Core.ServerSettings)GetConfig()).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("exchange_enabled"), (object)"1"))
            {
                session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Está opción está deshabilitada");
                return;
            }

            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)GetItemHandler((object)room)).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(PopInt((object)message));
            if (item == null)
            {
                return;
            }

            // Only items whose definition type is Mannequin are edited; any other item id is
            // ignored without a reply.
            if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Mannequin)
            {
                return;
            }

            // Gender is read before the figure, which matches the message's field order.
            string gender = (string)PopString((object)message);
            object figure = PopString((object)message);
            string look = "";
            // string.Split keeps empty entries, so "a..b" yields an empty part that passes every
            // filter and is added again, keeping the doubled dot.
            string[] parts = (string[])Split(figure, (object)new char[] { '.' });

            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                // Each test is a substring match anywhere in the part, not a prefix test. For
                // example, hr-100.hd-180-1.ch-210-66.lg-270-82.ea-1406 keeps only ch-210-66 and
                // lg-270-82.
                if (Contains((object)part, (object)"hr") || Contains((object)part, (object)"hd"))
                {
                    continue;
                }
                if (Contains((object)part, (object)"he"))
                {
                    continue;
                }
                if (part.Contains("ea"))
                {
                    continue;
                }
                if (!part.Contains("ha"))
                {
                    look = string.Concat(look, part, ".");
                }
            }

            // Removes the trailing dot left by the loop; if every part was filtered out, look
            // stays empty.
            look = look.TrimEnd('.');

            // An empty stored value gets an error notice asking the user to try again, yet the
            // update call after this if/else chain still runs.
            if (IsNullOrEmpty((object)item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO))
            {
                session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("¡Huy! Algo no anda bien, por favor inténtalo de nuevo");
            }
            else if (AreEqual((object)gender, (object)"M"))
            {
                // For gender "M", compared case-sensitively, the new look replaces the segment
                // before the first comma and segment [1] is kept, so stored "a.b,c.d" with look
                // "x" becomes "x,c.d". Any segment after a second comma is dropped.
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = string.Concat(look, ",", item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Split(',')[1]);
            }
            else
            {
                // Every other gender value keeps segment [0] and replaces the rest, so "a.b,c.d"
                // with look "x" becomes "a.b,x".
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = string.Concat(((string[])Split((object)item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)new char[] { ',' }))[0], ",", look);
            }

            // This call runs after all three branches, including the error branch, with both flags
            // set to true.
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NEINLBMEAIKNADODFDANEHGFFPMEGLOKPOJP()
        {
            // Only the shared static call runs here; unlike the other two handlers, no
            // per-instance hook follows.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInRoom(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfig()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NotEquals(object left, object right)
        {
            // Both sides are cast to string, so the overloaded operator compares by value, and a
            // null setting counts as different from "1".
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemHandler(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(object message)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)message).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PopString(object message)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)message).PopString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Split(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Contains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object left, object right)
        {
            return (string)left == (string)right;
        }
    }
}
