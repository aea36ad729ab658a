/*
 * Answers tile and movement queries on a grid map: whether a tile or a path is usable, the height
 * at a point, the highest entry on a point, and which point an entity steps to next. The three
 * single-tile checks first call the same validity check with its flag set to false. They then read
 * a tile-state grid and, in one case, a height grid from the map object. When the entity's stored
 * path cannot be reused, the next-point method calls the path-search method. That method scans the
 * room user manager's list, runs the path finder, and writes the path, step counter and target
 * fields back onto the entity. The next-point method then reads that path backwards by the step
 * counter, or falls back to up to four random even directions.
 */
namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
        /// <summary>
        ///     Returns whether a path towards the target point within the given range exists and all of its tiles are valid
        ///     and not blocked.
        /// </summary>
        /// <returns>True if every tile of the path is usable.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AGKPGLBDKFCBNOMMBKOBJPIDLDGOPECKKOJN(
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF entity,
            Point target,
            int range)
        {
            // The assignment inside the condition lets one expression compute the path once and
            // test it. If the first check fails or the path is null, the result is false. An empty
            // path passes, because All returns true on an empty sequence.
            List<Quantum.Pathfinding.ThreeDCoord> list;
            // Each path node re-runs the first check and then the single-tile check below with
            // that node's X and Y, so one blocked or invalid node makes the whole result false.
            return this.DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() &&
                   (list = ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(
                                entity.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI,
                                entity.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM,
                                target.X,
                                target.Y,
                                range,
                                true)) !=
                   null
                   && list.All(y => this.DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() && this.BFBFCAGGHHLHGLCMNJJCJHJEIDCBCMNMEOBE(y.X, y.Y));
        }

        /// <summary>
        ///     Returns the height at a coordinate.
        /// </summary>
        /// <returns>The height at the coordinate.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CGAJLJGMBJJHMIMAANAHFHIOPHDKJHHAHIFN(Point point)
        {
            // Both the lower and the upper bounds are checked. Points
            // past the grid get a small non-zero height instead of an exception.
            if (point.X < 0 || point.Y < 0 ||
                point.X > this.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP.GetUpperBound(0) ||
                point.Y > this.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP.GetUpperBound(1))
            {
                return 0.01;
            }

            // The grid is indexed [X, Y], matching the bounds above that use dimension 0 for X and
            // dimension 1 for Y.
            return this.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[point.X, point.Y];
        }

        /// <summary>
        ///     Returns whether the tile at a position is valid and not blocked.
        /// </summary>
        /// <returns>True if the tile is valid and not blocked.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BFBFCAGGHHLHGLCMNJJCJHJEIDCBCMNMEOBE(int x, int y)
            => this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y, false) &&
               this.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[x, y] != MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE;

        /// <summary>
        ///     Returns whether a tile is valid, not blocked and has a height other than '0'.
        /// </summary>
        /// <returns>True if the tile is not blocked and its height is not '0'.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(int x, int y)
            => this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y, false) &&
               this.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[x, y] != MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE &&
               this.IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[x, y] != 0;

        /// <summary>
        ///     Returns whether or not the tile is open.
        /// </summary>
        /// <returns>True if the tile is open.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NFNELPMMBABHEJLMHFDKGLAEHKNEPJEEEKAA(int x, int y, bool option)
            => this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y, false) &&
               this.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK(x, y, option);

        /// <summary>
        ///     Looks up the highest entry standing on a point.
        /// </summary>
        /// <returns>True if an entry was found.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NDIKIKMAHJMNBLAOAPFHCODOMBHJDFFBKIAK(
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI owner,
            Point point,
            out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF highest)
        {
            double bestHeight = 0;
            double height = 0;
            highest = null;
            if (!this.HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
            {
                // Lowering the threshold to -1 lets a candidate whose reported height is 0 still
                // be picked. For example, a single candidate of height 0 gives 0 > -1, so it is
                // returned.
                bestHeight = -1.0;
            }

            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF candidate in this.IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(point))
            {
                // When this check fails, every candidate is taken without comparing heights, so
                // the last enumerated entry, even a null one, ends up in the out value.
                if (!this.DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
                {
                    highest = candidate;
                    continue;
                }

                if (candidate == null)
                {
                    continue;
                }

                if (!this.HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
                {
                    height = candidate.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD();
                }

                // The comparison is strict, so ties keep the earlier candidate. With heights 0.5,
                // 0.5 and 0.3, the first entry is returned.
                if (height > bestHeight)
                {
                    bestHeight = height;
                    highest = candidate;
                }
            }

            return highest != null;
        }

        /// <summary>
        ///     Tries to calculate a path from the entity to one of the candidate points in range.
        /// </summary>
        /// <returns>True if a path was found.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HJDEJNKMCNIJPAFDLPFEPHOCHKKFLHKLGMJO(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF entity, ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> others)
        {
            AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.LCPNLBIJJHELEKPHNEMPJDGMALLNCILMHDPA entityScope = new AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.LCPNLBIJJHELEKPHNEMPJDGMALLNCILMHDPA();
            entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF = entity;
            if (entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF == null)
            {
                return false;
            }

            if (entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO == null)
            {
                entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO = new List<Quantum.Pathfinding.GridPoint>();
            }

            // The path list is reused and emptied first, so a failed search leaves the entity with
            // an empty path rather than a stale one.
            entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Clear();
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> list = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL();
            int num = list.Count;
            using (List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.GGFNKALPPAFNFFCBIECIFKPCNPMLAJKNECMD pointScope = new AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.GGFNKALPPAFNFFCBIECIFKPCNPMLAJKNECMD();
                    pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN = entityScope;
                    pointScope.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC = enumerator.Current;
                    num--;
                    // Only users whose value from this helper, taken absolute, is 12 or less are
                    // tried. The helper is given the entity's coordinates and the user's
                    // coordinates. A user at 13 is skipped entirely.
                    if (Math.Abs(
                            PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(
                                pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
                                    .KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(),
                                pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
                                    .JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(),
                                pointScope.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK,
                                pointScope.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ)) <=
                        12)
                    {
                        // Every user except the last is skipped when any entry in the other
                        // collection satisfies the scope's filter for it.
                        if (num <= 0 || !others.Any(
                                (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF q) =>
                                    pointScope.ENNICNDOBJDGJOGHLEFPMNCDIGOBBHCKMDAC(q)))
                        {
                            // The entity's stored point is set to the candidate's point before the
                            // search, so later distance checks in the next-point method measure
                            // against this candidate.
                            pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.IDFKCMJHMDDGMBPBJDKHMJIIDJNGGHBJAGMP =
                                pointScope.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();

                            // The path finder goes from the entity's current coordinates to the
                            // candidate's coordinates and replaces the list that was cleared
                            // above.
                            pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO = Pathfinding.PathFinder
                                .FindPathForItem(
                                this,
                                new Quantum.Pathfinding.GridPoint(
                                    pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
                                        .KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(),
                                    pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
                                        .JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()),
                                new Quantum.Pathfinding.GridPoint(
                                    pointScope.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK,
                                    pointScope.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ),
                                pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF);

                            if (pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Count > 0)
                            {
                                pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.LNMBHGCCMPKBLHBGPOBBINAHGGPLBDEDLIMJ =
                                    pointScope.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;

                                pointScope.HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.OEHIIIHDHCODNMCDKJIBINDKGGGIMLONMDKK = 1;
                                return true;
                            }
                        }
                    }
                }
            }

            // When no user yields a path, the stored point becomes the entity's own point. The
            // target field is set to -1 and the counter reset, so the next call sees no followed
            // user.
            entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.IDFKCMJHMDDGMBPBJDKHMJIIDJNGGHBJAGMP =
                entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.LNMBHGCCMPKBLHBGPOBBINAHGGPLBDEDLIMJ = -1;
            entityScope.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.OEHIIIHDHCODNMCDKJIBINDKGGGIMLONMDKK = 1;
            return false;
        }

        /// <summary>
        ///     Gets the next point of an entity: the next step of its path, or otherwise an open tile in a random direction
        ///     (up to four tries).
        /// </summary>
        /// <returns>The next point.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point IJGNGEFMGLDIHPFBMAAOJKOJDGMEMFOLGFBM(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF entity, ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> others)
        {
            // The lookup uses the entity's stored target field. After a failed search that field
            // is -1, and the result is then treated as absent by the null checks below.
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI prefPath = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager()
                .AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(entity.LNMBHGCCMPKBLHBGPOBBINAHGGPLBDEDLIMJ);

            Point result;
            if (entity.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO != null)
            {
                // A search is needed when no user was found, or when the counter has reached the
                // end of the stored path, since reading further would go out of range.
                bool checkDestination = prefPath == null
                                        || entity.OEHIIIHDHCODNMCDKJIBINDKGGGIMLONMDKK >= entity.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Count;

                bool checkAndRecalculatePath = false;
                if (prefPath != null)
                {
                    // If the user has moved 2 or more away from the point stored at the last
                    // search, the path is recomputed.
                    if (PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(
                            entity.IDFKCMJHMDDGMBPBJDKHMJIIDJNGGHBJAGMP,
                            prefPath.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()) >= 2)
                    {
                        checkDestination = true;
                    }

                    checkAndRecalculatePath = true;
                }

                if (checkDestination)
                {
                    checkAndRecalculatePath = this.HJDEJNKMCNIJPAFDLPFEPHOCHKKFLHKLGMJO(entity, others);
                }

                if (checkAndRecalculatePath)
                {
                    // The path is read from its end towards its start, and the counter is
                    // incremented after the index is taken. For example, with Count 5 and counter
                    // 1 this reads index 3 and leaves the counter at 2. Because the counter is at
                    // least 1, the element at Count - 1 is not read here.
                    var nextPathNode =
                        entity.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO[entity.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Count - entity.OEHIIIHDHCODNMCDKJIBINDKGGGIMLONMDKK++ - 1];
                    // The entity is turned toward the node before it is returned, so its facing
                    // matches the step.
                    entity.HNANAKHJBFOKKMABDFENGPDIFDFGMDGCPNGE(Quantum.Pathfinding.Rotation.Calculate(
                        entity.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(),
                        entity.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(),
                        nextPathNode.X,
                        nextPathNode.GetY(),
                        false));

                    return new Point(nextPathNode.X, nextPathNode.GetY());
                }
            }

            result = entity.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            for (int i = 0; i < 4; i++)
            {
                // Subtracting the remainder makes the direction even. For example, 5 becomes 4 and
                // 6 stays 6, so only 0, 2, 4 or 6 reach the entity.
                int num = Quantum.QuantumEnvironment.GetRandomNumber(0, 7);
                entity.HNANAKHJBFOKKMABDFENGPDIFDFGMDGCPNGE(num - (num % 2));

                result = NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(
                    entity.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(),
                    entity.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(),
                    entity.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI);

                // The validity check is called here with its flag set to true, unlike the
                // single-tile checks above, which pass false.
                if (this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(result.X, result.Y, true))
                {
                    return result;
                }
            }

            // After four rejected tries, the last computed point is returned even though it failed
            // the check.
            return result;
        }

        /// <summary>
        ///     Gets an open tile adjacent to the given point.
        /// </summary>
        /// <returns>The point that is adjacent.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point EJBAEJLGEMFNPHCCFENAPMOOKHGPELAIKMAE(int x, int y)
        {
            // Neighbours are tried in a fixed order: y - 1, y + 1, x - 1, x + 1. The first one
            // that passes the check with its flag set to true wins.
            if (this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y - 1, true))
            {
                return new Point(x, y - 1);
            }

            if (this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y + 1, true))
            {
                return this.HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? new Point(x - 1, y) : new Point(x, y + 1);
            }

            if (this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x - 1, y, true))
            {
                return new Point(x - 1, y);
            }

            if (this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x + 1, y, true))
            {
                return new Point(x + 1, y);
            }

            // When no neighbour passes, the input point itself is returned, so callers cannot tell
            // this case apart by the result alone.
            return new Point(x, y);
        }
    }
}
