/*
 * A set of static helpers that each take an object, cast it to one concrete type and return a
 * single value. They cover list counts, a key-collection count, two integers read from an entry, a
 * value read from a node, and string equality. A cast to the wrong type throws
 * InvalidCastException. The class adds no constructor or instance state of its own.
 */
using System;
using System.Collections.Generic;
using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    public class MPCBFDFIMDJKFDIEGFGPPFGJCIGNDFPADEOA : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeData(object node)
		{
			return ((JPHEDIGJDCBENPNLDJLHDEDCKDABAFAHFCLG)node).JEBLEICCNMINLIEAJCBBCGHFGIJLHECIGIMM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringListCount(object list)
		{
			return ((List<string>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetKeyCount(object keys)
		{
			// The keys view of a Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> always has
			// the same count as the dictionary itself.
			return ((Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>.KeyCollection)keys).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFirstValue(object entry)
		{
			// This helper and the one after it read two different integer members from the same
			// entry type.
			return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)entry).DKGCEICEBABGEEBFLGEFCLECINOEGEANJGHE();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSecondValue(object entry)
		{
			return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)entry).BFBGBEOJJKOBKLKEBAMEHMKANJGMOPFDBLJJ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			// Uses string.Equals, which is ordinal and case-sensitive. A null right-hand value
			// returns false, while a null left-hand value throws NullReferenceException.
			return ((string)left).Equals((string)right);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEntryListCount(object list)
		{
			// These helpers count the lists of entries and of PBCAOGDHIJPFLAOBNJKBKBBPHILLNMFMEIKI
			// records.
			return ((List<LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRecordListCount(object list)
		{
			return ((List<PBCAOGDHIJPFLAOBNJKBKBBPHILLNMFMEIKI>)list).Count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
		{
			return false;
		}
	}
}
