/*
 * Rebuilds the room's per-tile grids from the room model and its floor items, and offers helpers
 * that reset a single tile, add an item back onto the grids, and pick a square near a position.
 * The full rebuild first scans floor items to see whether any lie past the model's bounds. If one
 * does, it passes padded sizes to `awu` and runs again without the scan. It then allocates fresh
 * arrays and classifies each tile. Next it re-adds the items in sorted order, and finally empties
 * the per-tile user lists and re-places every user.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Data;
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net.Util;
using System.Drawing;
using Fleck;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
        /// <summary>
        /// Returns one square from `GEMMKFEGHDMOIDNBOHCOBOCBJFOOJNMANOOB()` whose distance to
        /// `position` is at most `maxDistance`, or (0,0) when no square qualifies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point GANOIKDCKOGOFFJEHBDEMDLENMILCFPDEPCA(Point position, int maxDistance)
        {
            List<Point> squares = new List<Point>(0);
            foreach (Point square in GEMMKFEGHDMOIDNBOHCOBOCBJFOOJNMANOOB())
            {
                // The test is strict `>`, so a square at exactly `maxDistance` is kept.
                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(square.X, square.Y, position.X, position.Y) > maxDistance)
                {
                    continue;
                }
                squares.Add(square);
            }
            if (squares.Count > 0)
            {
                // The index comes from the two-argument call bounded by 0 and `Count - 1`, so it
                // stays inside the list of qualifying squares.
                return squares[AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(0, squares.Count - 1)];
            }
            // (0,0) is returned only when no square qualifies, including when the source yields
            // none.
            return new Point(0, 0);
        }

        /// <summary>
        /// Places the item on the grids through `MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF` with `true`,
        /// without the preceding `GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE` call that
        /// `AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN` makes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToMap(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF(item, true);
        }

        /// <summary>
        /// Resets one tile to what a rebuild would give it from the model alone: every layer is
        /// zeroed, then the door, Open and Seat rules are applied. Pool and `snowb_room` markings
        /// are not set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefaultValue(int x, int y)
        {
            IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[x, y] = 0;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), x, y, 0);
            GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP[x, y] = 0.0d;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD, x, y, 0);
            // The door check runs before the tile-state checks, so the door tile gets 3 whatever
            // the model holds at that position.
            if (x == EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI && y == EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), x, y, 3);
                return;
            }
            if (awt(EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA, x, y) == MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.Open)
            {
                IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[x, y] = 1;
            }
            else if (EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[x, y] == MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.Seat)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), x, y, 2);
            }
        }

        /// <summary>
        /// Calls `GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE` before
        /// `MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF`, both with `true`, so the first call runs against
        /// the item before it is placed again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(item, true);
            MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF(item, true);
        }

        /// <summary>
        /// Full grid rebuild. Callers pass `true`; the method passes `false` to itself after
        /// handing the padded sizes to `awu`, so that second pass skips the scan. With the scan
        /// skipped, `maxX` and `maxY` stay 0 and cannot trigger the padding branch again unless a
        /// model dimension is below 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK(bool checkLines = true)
        {
            int maxX = 0;
            int maxY = 0;
            if (checkLines)
            {
                IEnumerator<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> floorItems = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ().GetEnumerator();
                try
                {
                    // Walks the enumerator by hand through `avm`, and the `finally` disposes it
                    // even if a step throws.
                    while (avm(floorItems))
                    {
                        FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF floorItem = floorItems.Current;
                        if (floorItem == null)
                        {
                            continue;
                        }
                        // Only items beyond the model's x size are considered. For example, with a
                        // model 10 wide and an item at x=12, `maxX` can become 12.
                        if (floorItem.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() > EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE && avo(floorItem) > maxX)
                        {
                            maxX = floorItem.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
                        }
                        if (floorItem.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() > EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH && floorItem.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() > maxY)
                        {
                            maxY = avp(floorItem);
                        }
                    }
                }
                finally
                {
                    if (floorItems != null)
                    {
                        floorItems.Dispose();
                    }
                }
            }
            // Worked example: model size 10×8 and one item at x=12, y=3 give `maxX`=12 and
            // `maxY`=0. Since 12 > 9, `maxY` is lifted to 8, and `awu` receives 19 and 15.
            if (maxY > EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH - 1 || maxX > EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE - 1)
            {
                // Each value is raised to at least the current model size, so the padded size
                // never falls below the existing dimension.
                if (maxX < EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE)
                {
                    maxX = EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE;
                }
                if (maxY < EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH)
                {
                    maxY = EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH;
                }
                awu(EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB(), maxX + 7, maxY + 7);
                BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK(false);
                return;
            }
            // All four layers are reallocated at the model's x by y size, so indexing below must
            // stay within these bounds.
            NNCCMPDBPIGGHGKCNPDBKMNFAMNJJHNJMMHL(new byte[EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH]);
            CCKIGAFDHOLJCMICCHCDKFGJNPOLDGCLJDJH(new byte[EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH]);
            DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD = new byte[EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH];
            GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP = new double[EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH];
            for (int y = 0; y < EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH; y++)
            {
                for (int x = 0; x < EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE; x++)
                {
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), x, y, 0);
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), x, y, 0);
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD, x, y, 0);
                    // The door tile takes value 3 and skips the remaining checks.
                    if (x == EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI && y == EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL)
                    {
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), x, y, 3);
                        continue;
                    }
                    if (awt(EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA, x, y) == MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.Open)
                    {
                        IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[x, y] = 1;
                        // Open tiles get a second-layer value of 7 when the check against
                        // `snowb_room` passes.
                        if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA, "snowb_room"))
                        {
                            NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()[x, y] = 7;
                        }
                    }
                    else if (awt(EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA, x, y) == MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.Seat)
                    {
                        IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[x, y] = 2;
                    }
                    else if (awt(EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA, x, y) == MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.Pool)
                    {
                        // Pool tiles leave the first layer at 0 and mark the second layer with 6.
                        NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()[x, y] = 6;
                    }
                }
            }
            // The sort key delegate is built once and cached in a static field by the `??=`
            // pattern, so later rebuilds reuse it.
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF[] items = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ().OrderBy(AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.CKONDFJBEOCMAKBKANBBPONGLNFGEHKHPLDD ?? (AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.CKONDFJBEOCMAKBKANBBPONGLNFGEHKHPLDD = AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.MLLILDCAMBJMOPMNDNNLMKKDDCMMMKNPEJMA)).ToArray();
            if (KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP == null)
            {
                // Concurrency level 1 and an initial capacity equal to the item count. On later
                // rebuilds the existing dictionary goes through `avq` instead of being recreated.
                KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP = new ConcurrentDictionary<Point, List<int>>(1, items.Length);
            }
            else
            {
                avq(KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP);
            }
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in items)
            {
                if (item != null)
                {
                    MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF(item, true);
                }
            }
            IEnumerator<List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> userLists = MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.Values.GetEnumerator();
            try
            {
                while (avm(userLists))
                {
                    // Each list is emptied, but its dictionary entry is kept.
                    userLists.Current.Clear();
                }
            }
            finally
            {
                if (userLists != null)
                {
                    userLists.Dispose();
                }
            }
            // Every non-null user is placed again through `CHKDCPHHJEBDBAGODGMKNLJDNOFLLLAPJJMK`
            // with the value from its own `AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()`. This step has
            // to follow the list clearing above.
            IEnumerator<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> users = ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)avr(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().GetEnumerator();
            try
            {
                while (users.MoveNext())
                {
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = users.Current;
                    if (user == null)
                    {
                        continue;
                    }
                    CHKDCPHHJEBDBAGODGMKNLJDNOFLLLAPJJMK(user, user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
                }
            }
            finally
            {
                if (users != null)
                {
                    // The user enumerator is released through `avs` in the `finally` block, so it
                    // runs even if a placement throws.
                    avs(users);
                }
            }
        }
    }
}
