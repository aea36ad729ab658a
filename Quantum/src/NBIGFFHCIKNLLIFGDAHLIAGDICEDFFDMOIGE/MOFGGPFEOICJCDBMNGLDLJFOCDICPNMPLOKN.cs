/*
 * Serializes a tree of catalog pages as message 38. The constructor first writes a synthetic root
 * record in the same field order that WriteNode uses, then writes each given top-level page
 * through WriteNode. WriteNode recurses depth-first. It writes a page's own fields and offer ids
 * before its children, and it fetches those children from the game instance using the same context
 * and options. After the tree, the constructor writes a flag taken from the context and the string
 * "NORMAL". The static helpers cast object-typed values to their concrete types.
 */
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    public class MOFGGPFEOICJCDBMNGLDLJFOCDICPNMPLOKN : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MOFGGPFEOICJCDBMNGLDLJFOCDICPNMPLOKN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN context, ICollection<CatalogPage> nodes, string[] options) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)38)
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			WriteBoolean(true);
			// The root record mirrors WriteNode's layout: visible true, value 0, id -1, link
			// "root", an empty caption and zero offers.
			WriteInteger(0);
			WriteInteger(-1);
			WriteString("root");
			WriteString("");
			WriteInteger(0);
			// This is the root's child count. The loop below writes exactly one subtree for each
			// counted page.
			WriteInteger(nodes.Count);
			foreach (CatalogPage item in nodes)
			{
				WriteNode(context, item, options);
			}
			WriteBoolean(context.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PIMLPENCKIFCNEMNAKDNAKIDJFMGIMEIGAII);
			WriteString("NORMAL");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteNode(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN context, CatalogPage node, string[] options)
		{
			// The children are looked up by this page's id before anything is written for the
			// page. The same context and options are passed down, so every level is filtered the
			// same way.
			ICollection<CatalogPage> children = ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGameInstance()).PPJNPPELHGONFOILDCNKEFJHOFMJILEANCEB().KEBPDPBHJKAIMHLCDFLCBEAGOIBEAPMIEODE(context, node.GetId(), options);
			WriteBoolean(node.GetVisible());
			WriteInteger(GetNodeValue(node));
			// The page id is written only for enabled pages. For example, a disabled page with id
			// 12 writes -1, which is the same value the root uses.
			WriteInteger(IsNodeFlagged(node) ? node.GetId() : -1);
			WriteString(node.GetPageLink());
			WriteString(node.Caption);
			// Writes the page's offer ids (the keys the offer request looks up); the values are
			// never written.
			WriteInteger(GetDictionaryCount(node.GetItemOffers()));
			foreach (int item in node.GetItemOffers().Keys)
			{
				WriteInteger(item);
			}
			// The child count comes before the subtrees, so the reader knows how many nested
			// records follow before the next sibling.
			WriteInteger(GetCollectionCount(children));
			foreach (CatalogPage child in children)
			{
				WriteNode(context, child, options);
			}
		}

		/// <summary>
		/// Returns the instance as object. WriteNode casts it to
		/// PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO, and that cast throws InvalidCastException if the
		/// instance is of another type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGameInstance()
		{
			return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}

		/// <summary>
		/// Returns the page's icon number, which WriteNode writes as the second field of each
		/// record.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeValue(object node)
		{
			return ((CatalogPage)node).GetIcon();
		}

		/// <summary>
		/// Returns the page's enabled flag. WriteNode uses it to decide between the real id and -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNodeFlagged(object node)
		{
			return ((CatalogPage)node).GetEnabled();
		}

		/// <summary>
		/// The argument must be a Dictionary&lt;int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP&gt;; any
		/// other type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDictionaryCount(object dictionary)
		{
			return ((Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>)dictionary).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object collection)
		{
			return ((ICollection<CatalogPage>)collection).Count;
		}

		/// <summary>
		/// Thin wrappers over IEnumerator.MoveNext and IDisposable.Dispose for object-typed
		/// arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextObject(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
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
