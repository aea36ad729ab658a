/*
 * Collects one-line static helpers that take and return object. Each casts its argument to the
 * type one call needs and forwards it, so a wrong type surfaces as InvalidCastException inside the
 * helper. Together they reach game managers and look up entries by id, run a query into a
 * DataTable, walk its rows through a non-generic enumerator, read and write row fields, and
 * convert values. NoInlining keeps each helper a separate call.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using System.Data;
using AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using System;
using System.Collections;

namespace Quantum.Communication.Packets.Outgoing
{
	internal class RowDataComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGameInstance()
		{
			return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstManager(object instance)
		{
			return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)instance).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetQuery(object instance, object query)
		{
			((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)instance).IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)query);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTable(object instance)
		{
			return ((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)instance).KAMPFHMAIDBEGJOOCOKEDHOBHHGHOPPPMMMG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object instance)
		{
			return ((DataTable)instance).Rows;
		}

		/// <summary>
		/// Returns a non-generic enumerator over the row collection; MoveNextOf advances it and
		/// yields false once the rows run out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorOf(object instance)
		{
			return ((InternalDataCollectionBase)instance).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondManager(object instance)
		{
			return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)instance).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetByIdFromFirst(object instance, int id)
		{
			return ((IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)instance).JLFDCIDKNKPBIMIOCHCKELAKBAKMGHDBNOOI(id);
		}

		/// <summary>
		/// Reads a column by name. A name the table lacks throws ArgumentException, and a database
		/// NULL comes back as DBNull.Value rather than null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetField(object row, object column)
		{
			return ((DataRow)row)[(string)column];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetField(object row, object column, object value)
		{
			((DataRow)row)[(string)column] = value;
		}

		/// <summary>
		/// Convert.ToInt32 turns null into 0. DBNull.Value throws InvalidCastException, so a NULL
		/// column read through GetField fails here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// Null pieces count as empty, so ("a", null, 5) gives "a5".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetByIdFromSecond(object instance, int id)
		{
			return ((EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP)instance).PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(id);
		}

		/// <summary>
		/// Reads by zero-based column position; an index outside the column count throws
		/// IndexOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFieldAt(object row, int index)
		{
			return ((DataRow)row)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemId(object item)
		{
			return ((IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP)item).GetId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemName(object item)
		{
			return ((IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP)item).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
		}

		/// <summary>
		/// Null and DBNull.Value both become an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToText(object value)
		{
			return Convert.ToString(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextOf(object instance)
		{
			return ((IEnumerator)instance).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object instance)
		{
			((IDisposable)instance).Dispose();
		}

		/// <summary>
		/// Constant results; NoInlining keeps them real calls, so a caller's branch on them is not
		/// folded away.
		/// </summary>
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
