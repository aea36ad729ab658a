/*
 * Collects object-typed static helpers for a database read. One pair reaches a database manager
 * and a query object on it. Others bind named parameters, fetch the result as a DataTable, and
 * count or enumerate its rows, while another set looks entries up by id through a game manager.
 * Each helper casts its argument to the one type its call needs, so the wrong object throws
 * InvalidCastException. Values are converted to int or text and tested for blankness.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using System.Data;
using System;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using System.Collections;

namespace Quantum.Communication.Packets.Outgoing
{
	internal class TableRowsComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabaseManager()
		{
			return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQueryReactor(object instance)
		{
			return ((DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)instance).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
		}

		/// <summary>
		/// AddParameter and GetTable cast to the same query type, so both work on one query object;
		/// the key is cast to string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddParameter(object instance, object key, object value)
		{
			((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)instance).EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP((string)key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTable(object instance)
		{
			return ((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)instance).KAMPFHMAIDBEGJOOCOKEDHOBHHGHOPPPMMMG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object instance)
		{
			((IDisposable)instance).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object instance)
		{
			return ((DataTable)instance).Rows;
		}

		/// <summary>
		/// Number of rows in the collection, zero for an empty result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object instance)
		{
			return ((InternalDataCollectionBase)instance).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorOf(object instance)
		{
			return ((InternalDataCollectionBase)instance).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGameInstance()
		{
			return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManager(object instance)
		{
			return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)instance).GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH();
		}

		/// <summary>
		/// Convert.ToInt32 gives 0 for null but throws for DBNull.Value or for text that is not a
		/// number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetById(object instance, int id)
		{
			return ((EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP)instance).PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToText(object value)
		{
			return Convert.ToString(value);
		}

		/// <summary>
		/// Null, empty and whitespace-only text give true, so "  " is blank and " a " is not; a
		/// non-string argument, DBNull included, throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsBlank(object value)
		{
			return string.IsNullOrWhiteSpace((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextOf(object instance)
		{
			return ((IEnumerator)instance).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
