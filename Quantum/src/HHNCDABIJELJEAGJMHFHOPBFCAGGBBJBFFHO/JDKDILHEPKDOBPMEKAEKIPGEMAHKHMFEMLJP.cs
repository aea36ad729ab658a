/*
 * Defines helper classes that all derive from one base type. The accessor classes cast an untyped
 * target to a concrete type and read or call a single member, and most of them also expose
 * constant true and false methods. The two composer constructors pass a header value to the base
 * constructor and then write integers, strings and booleans in a fixed order. In each composer, a
 * shared static call runs before the first write. Each collection's count is written ahead of its
 * items, so a reader knows how many records follow.
 */
using System;
using System.Collections.Generic;
using DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO
{
    /// <summary>
    /// Each accessor here casts target to the same type, so a target of any other type throws
    /// InvalidCastException before any member is read.
    /// </summary>
    class RoomAccessor : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetValue(Object target)
        {
            // The callee's result is returned as Object, so callers must cast it back to the type
            // they expect.
            return ((HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRoomId(Object target)
        {
            return ((HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).RoomId;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Evaluate(Object target, Int32 value)
        {
            // value is passed through unchanged, and the callee's bool is returned as is.
            return ((HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    /// <summary>
    /// These methods cast to a different type than RoomAccessor's; GetNumber reads the same GetId
    /// that NumberAccessor.GetNumber reads.
    /// </summary>
    class LookAccessorB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNumber(Object target)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).GetId();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetLook(Object target)
        {
            // Look is returned as Object whatever its declared type.
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).Look;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    class RuntimeStubK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    class RuntimeStubL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            // Forwards to the same static call that both composer constructors make before writing
            // anything.
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    class NumberAccessor : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNumber(object target)
        {
            // Same cast and GetId read as LookAccessorB.GetNumber, so the two give equal results
            // for the same target.
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).GetId();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    class EntryListComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// The base constructor receives the header identifier before any field is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntryListComposer(ICollection<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> entries) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.OLIHDIEGJAHEDHBJHOHKGIBIMPOBAPBMEPOH)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // A constant from another type is written first, ahead of the entry count.
            WriteInteger(PDDEOEMCIGJFKDAPFGHMMBCHLLONNLLMEADL.BIAEPNFOPBINNDGFFFHCFANHGAADABMAOCAN);
            // The count goes before the loop so a reader can size its loop. For example, two
            // entries write 2 followed by two groups of integer, string and false. An empty
            // collection writes 0 and no groups, and the trailing block still follows.
            WriteInteger(entries.Count);
            foreach (BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI entry in entries)
            {
                WriteInteger(entry.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(entry.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
                // Written as false for every entry, whatever the entry holds.
                WriteBoolean(false);
            }
            // Seventeen fixed integers follow the list and are the same in every message: the
            // first seven are nonzero and the last ten are zero.
            WriteInteger(0x00000005);
            WriteInteger(0x00000002);
            WriteInteger(0x00000002);
            WriteInteger(0x00000004);
            WriteInteger(0x0000001A);
            WriteInteger(0x0000000E);
            WriteInteger(0x00000004);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
            WriteInteger(0x00000000);
        }
    }
    
    class NamedListsComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// Writes five sections in parameter order. A null argument throws NullReferenceException
        /// at its Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamedListsComposer(ICollection<BKADAOFLIICLAHINDECNCFOCJPEJGEBPPPFL> firstItems, ICollection<AOLLHOMCJNPKJEGCMFAJFOFBJALHLLMONOAF> secondItems, ICollection<BJGKBCFFNOCCHFHLLPGOFLGKFGFLKFHHIOLK> thirdItems, Dictionary<int, HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC> fourthItems, Dictionary<int, OAOPOFDAGAGIHFPHDPPKJFHILMJFMANOHMME> fifthItems) :
            base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BCELMLLPJGPBIDFPMJLINBJLDMIKKLFHJFCJ)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // The first two sections write an integer and two strings per item, while the last
            // three write an integer and one string.
            WriteInteger(firstItems.Count);
            foreach (BKADAOFLIICLAHINDECNCFOCJPEJGEBPPPFL first in firstItems)
            {
                WriteInteger(first.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(first.LMDDJJFNPOECILIJBAELJJELANNFAOOECEAI);
                WriteString(first.HFJOKPBCOJLLGIJGLNAJJEPPACECEHJAHHFN);
            }
            WriteInteger(secondItems.Count);
            foreach (AOLLHOMCJNPKJEGCMFAJFOFBJALHLLMONOAF second in secondItems)
            {
                WriteInteger(second.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(second.LMDDJJFNPOECILIJBAELJJELANNFAOOECEAI);
                WriteString(second.HFJOKPBCOJLLGIJGLNAJJEPPACECEHJAHHFN);
            }
            WriteInteger(thirdItems.Count);
            foreach (BJGKBCFFNOCCHFHLLPGOFLGKFGFLKFHHIOLK third in thirdItems)
            {
                WriteInteger(third.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(third.BIIHMDKKNBCGDAPJFBFGAOJHELIOFAEDJPNH);
            }

            WriteInteger(fourthItems.Count);
            // Only the dictionary values are written; the keys are never sent. Items follow
            // Dictionary enumeration order, which the type does not define.
            foreach (HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC fourth in fourthItems.Values)
            {
                WriteInteger(fourth.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(fourth.BIIHMDKKNBCGDAPJFBFGAOJHELIOFAEDJPNH);
            }
            WriteInteger(fifthItems.Count);
            // As with the fourth section, the count comes from the dictionary and matches the
            // number of values written.
            foreach (OAOPOFDAGAGIHFPHDPPKJFHILMJFMANOHMME fifth in fifthItems.Values)
            {
                WriteInteger(fifth.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(fifth.BIIHMDKKNBCGDAPJFBFGAOJHELIOFAEDJPNH);
            }
        }
    }
}
