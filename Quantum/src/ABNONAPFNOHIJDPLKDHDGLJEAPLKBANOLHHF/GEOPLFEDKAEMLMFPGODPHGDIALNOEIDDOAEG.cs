/*
 * Offers up to a requested number of same-kind items into the user's trade in one request. The
 * message carries an amount first, then an item id. The amount is clamped to 1–100, and the id
 * picks a template item from the inventory. The user's side of the trade is then looked up. If it
 * already lists 1500 or more items, the session gets a -1 reply. Otherwise OfferContext filters
 * the inventory for items that share the template's base value and are not yet offered, takes at
 * most the amount, and adds each one. A single trade call follows the batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM;

namespace ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF
{
    internal class GEOPLFEDKAEMLMFPGODPHGDIALNOEIDDOAEG : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // This is created before the checks because IsMatchingItem reads its Item and
            // TradeUser fields, which are filled in below.
            OfferContext context = new OfferContext();
            if (e == null || GetHabbo(e) == null)
            {
                return;
            }

            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            if (!((IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)GetRoomManager(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI trade = room.OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (trade == null)
            {
                return;
            }

            // This is the first int read, so the amount must come before the item id on the wire.
            // Clamping: 0 or -5 becomes 1, 250 becomes 100, and 37 is kept.
            int amount = m.PopInt();
            if (amount < 1)
            {
                amount = 1;
            }
            else if (amount > 100)
            {
                amount = 100;
            }

            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e);
            // The second PopInt is the item id. The item it names serves only as a template for
            // matching.
            context.Item = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetInventoryItem(habbo.EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB(), m.PopInt());
            if (context.Item == null)
            {
                return;
            }

            // This finds the session user's own participant record in the trade. Null ends the
            // request.
            context.TradeUser = trade.HHPJHBDNGCDKOOMGIDDDFNNEAJFMMGMCAEPB(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (context.TradeUser == null)
            {
                return;
            }

            // At 1500 or more already-listed items the session gets -1 and nothing is added.
            if (context.TradeUser.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG.Count >= 1500)
            {
                e.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
                return;
            }

            IEnumerable<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> source = habbo.EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().KMBHFNKNENCCFGPBMINKMAMPDCNEGBKIPNME();
            // The context is new on every call, so Filter starts null here and the delegate is
            // bound to IsMatchingItem each time.
            Func<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, bool> predicate = context.Filter;
            if (predicate == null)
            {
                predicate = (context.Filter = new Func<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, bool>(context.IsMatchingItem));
            }

            // Where and Take are lazy, so matching stops once amount items are found. For example,
            // with amount 3 and five matches, the first three in inventory order are offered. The
            // template item itself qualifies if it is not already listed.
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in source.Where(predicate).Take(amount))
            {
                trade.CHFPCBDKMMINPDJGHCGFOLMNNFAOPMCJFBMA(habbo.GetId(), item);
            }

            // This call runs once after the loop, even when no item matched.
            trade.APGFCKCNDOAFDIIBFOJKDAOFCKOAJMMJOFBC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GEOPLFEDKAEMLMFPGODPHGDIALNOEIDDOAEG()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object e)
        {
            return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomManager(object e)
        {
            return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInventoryItem(object e, int m)
        {
            return ((AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)e).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(m);
        }

        /// <summary>
        /// Holds the template item and the trade user so the filter delegate can compare each
        /// inventory item against them.
        /// </summary>
        private sealed class OfferContext
        {
            public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF Item;
            public IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM TradeUser;
            public Func<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, bool> Filter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public OfferContext()
            {
                DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatchingItem(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
            {
                // An item matches when its base has the same value in this field as the template's
                // base, and the user's offer list does not already contain it.
                return ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetItemBase(e)).LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == this.Item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO && !this.TradeUser.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG.Contains(e);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetItemBase(object e)
            {
                return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
            }
        }
    }
}
