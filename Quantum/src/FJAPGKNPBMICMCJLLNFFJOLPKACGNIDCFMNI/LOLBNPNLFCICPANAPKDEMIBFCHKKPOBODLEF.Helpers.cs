/*
 * Static helpers that each take plain object arguments, cast them to a concrete type and forward
 * to one method, returning any result as object, int or bool so callers can pass values around
 * untyped. A wrong runtime type throws InvalidCastException at the cast, and a null argument fails
 * at the member call. Two nested classes follow: LambdaCache holds a single shared instance whose
 * SelectKey reads the key of an int-to-string pair, and RoomTileClosure captures a room to test
 * grid points against the lookup on its user manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
	public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
	{
		/// <summary>
		/// The result is returned as object, so the caller must cast it back to the type it
		/// expects.
		/// </summary>
		internal static object LookupById(object source, int id)
		{
			return ((INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)source).EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(id);
		}

		/// <summary>
		/// Only a List&lt;int&gt; is accepted; a list of another element type fails the cast
		/// instead of being counted.
		/// </summary>
		internal static int GetListCount(object list)
		{
			return ((List<int>)list).Count;
		}

		internal static void SetRoomFlag(object room, bool value)
		{
			((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GIAKFGNDNFLDDEDMENCHMFCCMFFGLKLLPGMM(value);
		}

		internal static bool CheckCoordinates(object target, int x, int y)
		{
			return ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)target).AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(x, y);
		}

		internal static object GetRoomFirstComponent(object room)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetGameMap();
		}

		internal static object GetRoomSecondComponent(object room)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB();
		}

		/// <summary>
		/// The session is cast before the room's check runs, so a session of the wrong type throws
		/// rather than returning false.
		/// </summary>
		internal static bool CheckRoomSession(object room, object session)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session);
		}

		internal static int GetUserValue(object user)
		{
			return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
		}

		internal static void SendToSession(object session, object packet)
		{
			((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)packet);
		}

		/// <summary>
		/// A null message passes the string cast and is forwarded as null.
		/// </summary>
		internal static void WriteMessage(object message)
		{
			AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO((string)message);
		}

		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static object GetFirstComponent(object source)
		{
			return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)source).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
		}

		internal static void SetUserValue(object user, int value)
		{
			((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(value);
		}

		internal static void InvokeRoomAction(object room, int value, object user, object owner)
		{
			((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).ABPEEFBKAEOKEMICEEHPEFNECPEPKIOJHDPE(value, (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user, (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)owner);
		}

		internal static bool CheckUserState(object user)
		{
			return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH();
		}

		/// <summary>
		/// Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4; values outside the
		/// int range throw OverflowException.
		/// </summary>
		internal static int ToInt32(double value)
		{
			return Convert.ToInt32(value);
		}

		internal static object GetSecondComponent(object source)
		{
			return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)source).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI();
		}

		internal static void InvokeRoomSecondaryAction(object room, int value, object user, object owner)
		{
			((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).MHGKLDJEODFCBBCNEADCABLMIGCPECNCENJA(value, (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user, (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)owner);
		}

		[Serializable]
		private sealed class LambdaCache
		{
			/// <summary>
			/// Assigned once by the static constructor, after InitializeRuntime has run.
			/// </summary>
			public static readonly LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.LambdaCache Instance;

			/// <summary>
			/// Not assigned in the shown code; SelectKey matches its delegate signature, so it can
			/// be bound through Instance.
			/// </summary>
			public static Func<KeyValuePair<int, string>, int> KeySelector;

			/// <summary>
			/// InitializeRuntime runs first so it has completed before Instance is constructed, and
			/// that constructor calls it again.
			/// </summary>
			static LambdaCache()
			{
				InitializeRuntime();
				Instance = new LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.LambdaCache();
			}

			public LambdaCache()
			{
				InitializeRuntime();
			}

			/// <summary>
			/// For the pair (7, "a") this returns 7; the string value is ignored.
			/// </summary>
			internal int SelectKey(KeyValuePair<int, string> pair)
			{
				KeyValuePair<int, string> keyValuePair = pair;
				return keyValuePair.Key;
			}

			internal static void InitializeRuntime()
			{
				JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			}

			internal static bool AlwaysTrue()
			{
				return true;
			}

			internal static bool AlwaysFalse()
			{
				return false;
			}
		}

		private sealed class RoomTileClosure
		{
			/// <summary>
			/// Must be assigned before either tile test is called; if it is still null, both tests
			/// throw NullReferenceException.
			/// </summary>
			public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;

			public RoomTileClosure()
			{
				JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			}

			/// <summary>
			/// True when the user manager's lookup finds something at point.X, point.Y.
			/// </summary>
			internal bool IsTileOccupied(Point point)
			{
				return this.room.GetRoomUserManager().LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(point.X, point.Y) != null;
			}

			/// <summary>
			/// Uses the same lookup as IsTileOccupied through GetRoomMap, so for the same room and
			/// point it returns the opposite result.
			/// </summary>
			internal bool IsTileFree(Point point)
			{
				return ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetRoomMap(this.room)).LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(point.X, point.Y) == null;
			}

			internal static bool AlwaysTrue()
			{
				return true;
			}

			internal static bool AlwaysFalse()
			{
				return false;
			}

			/// <summary>
			/// Returns the room's user manager, not its game map, typed as object; IsTileFree casts
			/// it back before the lookup.
			/// </summary>
			internal static object GetRoomMap(object room)
			{
				return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
			}
		}
	}
}
