/*
 * Moves ball items around a room. Balls are kept by item id in a concurrent dictionary. User
 * movement and user clicks set each ball's direction, owner and remaining step count. A step
 * method then advances every ball that still has steps by one tile: it goes straight, bounces off
 * blocked tiles, hands its momentum to another ball of the same type, or stops. Every relocation
 * goes through one move method, which checks height, room permission and the item manager,
 * refreshes the ball's extra-data text, broadcasts updates, and for football in a started game
 * calls the room's handler. A four-slot gate array and a game-manager path give goal items their
 * team values.
 */
namespace JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public partial class BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ {
        /// <summary>
        /// Room from the constructor, used for map queries, messages and user lookup;
        /// GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN sets it to null.
        /// </summary>
        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        /// <summary>
        /// Four slots filled in order by EFCMFGNDEAAKKMNKCFEIDJBLKCLHMFNFCICO, each with a fixed
        /// team value: slot 0 Item3, slot 1 Item1, slot 2 Item2, slot 3 Item4.
        /// PKOJAGLPBNKLDAMNDDLCIBMNFJFGEEMDKHKP clears slots by the same pairing.
        /// </summary>
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF[] _gates;
        /// <summary>
        /// Balls keyed by their LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value. Being a
        /// ConcurrentDictionary, it lets adds and removes run while another method enumerates it
        /// without throwing.
        /// </summary>
        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _balls;
        /// <summary>
        /// Set to true by MCIGOLJLPMBMHGLEKDMINCHHPGAKMILEMLJK; nothing in this class sets it back
        /// to false.
        /// </summary>
        public bool KLGLPOHJCMPOBPBKLCKGEBNJDMBLJAEFAMIM;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) {
            // Runs before any field is assigned.
            InitializeRuntime();
            this._room = room;
            _gates = new FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF[4];
            this._balls = new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MCIGOLJLPMBMHGLEKDMINCHHPGAKMILEMLJK(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball) {
            // The flag is raised only for a ball whose interaction type is not Football but whose
            // CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK contains "fball". The Contains check is
            // case-sensitive.
            if (ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Football
                && ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK.Contains("fball")) {
                this.KLGLPOHJCMPOBPBKLCKGEBNJDMBLJAEFAMIM = true;
            }
            // TryAdd keeps the entry already stored under a duplicate id, so a second ball with
            // the same id is not tracked.
            this._balls.TryAdd(ball.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, ball);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KIFAPGBBLHCIGFIALPDEIPLLKGKEIGDAOEKG(int itemId) {
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF entity;
            // A missing id makes TryRemove return false, which is ignored; a removed entity is
            // discarded.
            this._balls.TryRemove(itemId, out entity);
        }

        /// <summary>
        /// Reacts to a user's walk for every tracked ball. If the user's goal is not the ball's
        /// tile, only a user standing on the ball pushes it back opposite their facing. If the goal
        /// is the ball's tile, the ball is placed ahead or given momentum depending on moving, the
        /// user's flag and the path count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDBMFPNKDICONJNBFAMPKNGCLFAIPEKHPAJA(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, bool moving) {
            // A null user leaves every ball untouched.
            if (user == null) {
                return;
            }
            // Position and goal are read once before the loop. A goal equal to a ball's tile
            // selects the second branch for that ball.
            int userX = user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
            int userY = user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;
            int goalX = user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB;
            int goalY = user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC;
            // Values returns a snapshot of the dictionary, so balls added or removed during the
            // loop do not change this pass.
            IEnumerator<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> enumerator = this._balls.Values.GetEnumerator();
            try {
                while (MoveNext(enumerator)) {
                    FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball = enumerator.Current;
                    // Both deltas are zero only when the user's goal is this ball's tile.
                    int deltaX = goalX - ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
                    int deltaY = goalY - GetItemY(ball);
                    // Shot balls are left to EHKCHAFHCHFHPLPAJIGBOICNMOPHIJOFCBIJ.
                    if (GetBallMode(ball) == MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN.Shoot) {
                        continue;
                    }
                    if (deltaX != 0 || deltaY != 0) {
                        // The push only applies when the user stands exactly on the ball's tile
                        // and IOLPIFHFIOMGNKBDAOJGAHIHGCMIDLOHABIL is false.
                        if (userX != GetItemX(ball) || userY != GetItemY(ball) || user.IOLPIFHFIOMGNKBDAOJGAHIHGCMIDLOHABIL) {
                            continue;
                        }
                        ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                        ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = InvertRotation(user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                        // Power is the item data's FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO when the
                        // path count is exactly 2, otherwise 2. With power 2 the simulation runs
                        // one iteration, so the ball gets at most 1 step.
                        ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = ALKHFOOBODDDEDJPLLPKPCOPGJIDBNMBPJHP(ball, user.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Count == 2 ? ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO : 2, false, ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF);
                        continue;
                    }
                    // Tile one step from the ball in the user's rotation; the branches below use
                    // it.
                    Point inFront = GetPointInFront(ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                    ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                    ball.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
                    // The owner and NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL are already copied at
                    // this point. A data value of 1 or less stops here, with no movement.
                    if (((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetItemData(ball)).FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO <= 1) {
                        continue;
                    }
                    // A user who has stopped or is flagged gets the ball placed on the tile in
                    // front of their goal, with a slide message.
                    if (!moving || user.IOLPIFHFIOMGNKBDAOJGAHIHGCMIDLOHABIL) {
                        Point target = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB, user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC, user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                        if (!this._room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(target.X, target.Y, true)) {
                            continue;
                        }
                        this.CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(ball, target.X, target.Y, user, true);
                        // A dribbled ball placed this way keeps no momentum.
                        if (GetBallMode(ball) == MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN.Dribble) {
                            ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = 0;
                        }
                        continue;
                    }
                    // With a path count of 2 and a free tile ahead, the ball is not moved now. It
                    // gets a direction and a step count, which the step method then uses.
                    if (user.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Count == 2 && this._room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(inFront.X, inFront.Y, true)) {
                        ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC;
                        ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = ALKHFOOBODDDEDJPLLPKPCOPGJIDBNMBPJHP(ball, ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO, false, user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                        continue;
                    }
                    // When the tile ahead of the ball is blocked and the path has at most 3
                    // points, the ball goes to the square in front of the user, if that square is
                    // free.
                    if (!((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(this._room)).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(inFront.X, inFront.Y, true)
                        && GetPathLength(user.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK) <= 3) {
                        Point square = GetSquareInFront(user);
                        if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(this._room)).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(square.X, square.Y, true)) {
                            this.CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(ball, square.X, square.Y, user, true);
                        }
                        continue;
                    }
                    // A path count of 3 leaves the ball where it is.
                    if (!moving || user.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Count == 3) {
                        continue;
                    }
                    // Remaining case: the ball is moved in front of the goal tile with no slide
                    // message.
                    Point goalFront = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB, user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC, user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                    if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(this._room)).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(goalFront.X, goalFront.Y, true)) {
                        this.CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(ball, goalFront.X, goalFront.Y, user, false);
                    }
                }
            } finally {
                // Disposal runs in finally, so the enumerator is released even when a move throws.
                if (enumerator != null) {
                    DisposeObject(enumerator);
                }
            }
        }

        /// <summary>
        /// Handles a user acting on one ball. A shot ball within tile distance 2 takes the full
        /// data power in the user's rotation. Any other ball must be at rest and touching the user.
        /// It is then either nudged one tile at once or given 3 steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHKCHAFHCHFHPLPAJIGBOICNMOPHIJOFCBIJ(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball) {
            if (GetBallMode(ball) == MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN.Shoot) {
                // A distance of 2 or more ignores the shot entirely.
                if (TileDistance(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) >= 2) {
                    return;
                }
                ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC;
                ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO;
                ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                return;
            }
            // Any non-zero step count, negative included, returns early, as does a ball on a tile
            // not touching the user's.
            if (ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL != 0 || !TilesTouching(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, GetItemX(ball), ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA())) {
                return;
            }
            // Items whose NBMFBHMGHAIIBFHMEFNKLACHMCOMIGMPFDEB ends with "NOCD" never react here.
            if (EndsWith(((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetItemData(ball)).NBMFBHMGHAIIBFHMEFNKLACHMCOMIGMPFDEB, "NOCD")) {
                return;
            }
            // A flagged user moves a dribble-mode ball, or a default-mode ball when the path has
            // exactly 2 points, one tile in their rotation right away, with no momentum left.
            if (user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK
                && (GetBallMode(ball) == MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN.Dribble
                    || (GetPathLength(user.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK) == 2 && GetBallMode(ball) == MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN.Default))) {
                ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = 0;
                ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                Point target = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(GetItemX(ball), ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                this.CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(ball, target.X, target.Y, user, true);
                return;
            }
            // Otherwise the ball gets 3 steps in the user's rotation, so the step method moves it
            // up to 3 tiles over the following calls.
            ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC;
            ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = 3;
            ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
        }

        /// <summary>
        /// Reads the data's ECCMCCMFAINOMMEGJDBKHPABHABPMICFFHEK as the mode enum. The value is
        /// cast without a range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN GetBallMode(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball) {
            return (MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN)ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ECCMCCMFAINOMMEGJDBKHPABHABPMICFFHEK;
        }

        /// <summary>
        /// Counts how many steps a ball can travel from its tile in a direction, using power - 1
        /// iterations. Directions run 0 to 7 clockwise from y - 1. For example, direction 2 from
        /// (5,5) with power 4 on open tiles visits (6,5), (7,5) and (8,5) and returns 3. The flag
        /// argument is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ALKHFOOBODDDEDJPLLPKPCOPGJIDBNMBPJHP(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball, int power, bool flag, int direction) {
            int steps = 0;
            int remaining = power;
            int x = GetItemX(ball);
            int y = GetItemY(ball);
            // Power of 1 or less runs no iteration and returns 0.
            for (int i = 1; i < power; i++) {
                switch (direction) {
                    case 0:
                        y--;
                        break;
                    case 1:
                        x++;
                        y--;
                        break;
                    case 2:
                        x++;
                        break;
                    case 3:
                        x++;
                        y++;
                        break;
                    case 4:
                        y++;
                        break;
                    case 5:
                        x--;
                        y++;
                        break;
                    case 6:
                        x--;
                        break;
                    case 7:
                        x--;
                        y--;
                        break;
                    // A direction outside 0 to 7 uses up every iteration without moving or
                    // counting, so the result is 0.
                    default:
                        continue;
                }
                // Free tiles are checked on the ball's own room map, and the bounce check below
                // uses the stored room's map.
                if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(GetItemRoom(ball))).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y, true)) {
                    remaining--;
                    steps++;
                    continue;
                }
                // On a blocked tile the direction is replaced by its inverse. x and y stay on the
                // blocked tile, so the bounce tile and the later iterations are measured from
                // there.
                direction = InvertRotation(direction);
                Point bounce = GetPointInFront(x, y, direction);
                // The count ends when the tile past the bounce is not free, or when 2 or fewer
                // power units remain.
                if (!this._room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(bounce.X, bounce.Y, true) || remaining <= 2) {
                    return steps;
                }
                remaining--;
                steps++;
            }
            return steps;
        }

        /// <summary>
        /// True when the rotation calculated from the user's tile to the target equals the user's
        /// current rotation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean IsFacing(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int targetX, int targetY) {
            return CalculateRotation(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, targetX, targetY) == user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC;
        }

        /// <summary>
        /// Advances every ball that has a positive step count by at most one tile and uses up one
        /// step. Returns false, doing nothing, when the ball map or room is null or the room's
        /// MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD is set. Returns true otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD() {
            if (this._balls == null || this._room == null || this._room.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD) {
                return false;
            }
            IEnumerator<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> enumerator = this._balls.Values.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball = enumerator.Current;
                    // Balls with zero or negative steps are at rest and are skipped.
                    if (ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL <= 0) {
                        continue;
                    }
                    Point next = GetPointInFront(ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), GetItemY(ball), ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF);
                    // Looks for another item of the same interaction type on the next tile,
                    // excluding this ball's own id.
                    FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF other = this._room.GetGameMap().GNMAJFDBEJMFAKIDIJNCONCMEGFBKIEBDJEA(next.X, next.Y, ball.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB);
                    if (other != null) {
                        // Direction, steps, owner and NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL pass to
                        // the other ball. This ball stops and moves back one tile against its
                        // direction if that tile is free. The continue skips the decrement, so its
                        // count stays 0.
                        other.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF;
                        other.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL;
                        other.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA = ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA;
                        other.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = ball.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
                        ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = 0;
                        next = GetPointInFront(ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OKGDCEIEIPLFNMAMFGPBPEOJIHADMHKMNOHC(ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF));
                        if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(this._room)).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(next.X, next.Y, true)) {
                            this.CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(ball, next.X, next.Y, null, false);
                        }
                        continue;
                    }
                    // Free tile ahead: one ordinary step.
                    if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(this._room)).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(next.X, next.Y, true)) {
                        this.CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(ball, next.X, next.Y, null, false);
                    } else {
                        // A shot that hits something keeps at most 3 steps.
                        if (GetBallMode(ball) == MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN.Shoot && ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL > 3) {
                            ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = 3;
                        }
                        // Even directions are straight. The ball turns to the inverse direction
                        // and aims at the tile that way.
                        if (ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF % 2 == 0) {
                            ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OKGDCEIEIPLFNMAMFGPBPEOJIHADMHKMNOHC(ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF);
                            next = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF);
                        } else {
                            // Odd directions are diagonal. The ball turns two eighths either way
                            // at random, and & 7 wraps the result. For example, 3 gives 5 or 1,
                            // and 7 + 2 gives 1.
                            int direction = (ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF + (Quantum.Core.Util.RandomUtil.NextBoolean() ? 2 : -2)) & 7;
                            ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = direction;
                            next = GetPointInFront(ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), GetItemY(ball), direction);
                            // If the random choice is blocked, the other side is tried; for
                            // example, 5 falls back to (5 + 4) & 7 = 1.
                            if (!((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(this._room)).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(next.X, next.Y, true)) {
                                // Adding four eighths gives the other quarter turn, and & 7
                                // keeps the rotation in the range 0 to 7.
                                direction = (direction + 4) & 7;
                                ball.IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF = direction;
                                next = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(GetItemX(ball), GetItemY(ball), direction);
                            }
                        }
                        if (this._room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(next.X, next.Y, true)) {
                            this.CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(ball, next.X, next.Y, null, false);
                        } else {
                            // No free tile in the new direction stops the ball. The decrement
                            // below then leaves it at -1.
                            ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL = 0;
                        }
                    }
                    // One step is used per call, so a ball given n steps moves at most n tiles
                    // over n calls.
                    --ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL;
                }
            } finally {
                if (enumerator != null) {
                    // Same disposal as in the walk handler, so the enumerator is released even if
                    // a move throws.
                    enumerator.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the two-part extra data sent to clients. Speed is the step count clamped to 1
        /// through 9. The state is the ball's NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL value for
        /// football, or otherwise the step count clamped to 1 through 6. For example, a
        /// non-football ball with 12 steps gives "96" and one with 0 or -1 steps gives "11".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildExtraDataText(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball) {
            int speed = Min(9, ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL);
            int state;
            // For football the state comes from the ball's NOGB value, not from its steps.
            if (ball.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Football) {
                state = (int)ball.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
            } else {
                state = Min(6, ball.NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL);
                if (state < 1) {
                    state = 1;
                }
            }
            if (speed < 1) {
                speed = 1;
            }
            // The two integers are joined with no separator.
            return (string)Concat(speed, state);
        }

        /// <summary>
        /// Puts a gate in the lowest free slot and gives it that slot's team value. With all four
        /// slots full the gate is ignored and its team value is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EFCMFGNDEAAKKMNKCFEIDJBLKCLHMFNFCICO(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF gate) {
            if (this._gates[0] == null) {
                gate.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item3;
                this._gates[0] = gate;
            } else if (this._gates[1] == null) {
                gate.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item1;
                this._gates[1] = gate;
            } else if (this._gates[2] == null) {
                gate.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item2;
                this._gates[2] = gate;
            } else if (this._gates[3] == null) {
                gate.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item4;
                this._gates[3] = gate;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PKOJAGLPBNKLDAMNDDLCIBMNFJFGEEMDKHKP(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF gate) {
            // Clearing goes by the gate's team value, not by identity, so the matching slot is
            // emptied whatever it holds. Any other team value clears nothing.
            EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP spot = gate.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
            switch (spot) {
                case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item3: {
                    this._gates[0] = null;
                    break;
                }
                case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item1: {
                    this._gates[1] = null;
                    break;
                }
                case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item2: {
                    this._gates[2] = null;
                    break;
                }
                case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item4: {
                    this._gates[3] = null;
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OLPCCEFDNPBBFMFOEJIGDGJHEHJBLEOJEOGJ(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF gate) {
            // Registers a goal or counter item with the room's game manager under the team for its
            // colour. Blue uses Item3, matching gate slot 0. Interaction types not listed are
            // ignored.
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction = ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetItemData(gate)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
            switch (interaction) {
                // All four branches reach the same game manager through the room; only the call
                // route differs.
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalBlue:
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballCounterBlue: {
                    this._room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().AddItem(gate, EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item3);
                    break;
                }
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalGreen:
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballCounterGreen: {
                    AddToTeam(GetGameManager(this._room), gate, EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item2);
                    break;
                }
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalRed:
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballCounterRed: {
                    ((PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG.LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK)GetGameManager(this._room)).AddItem(gate, EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item1);
                    break;
                }
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalYellow:
                case FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballCounterYellow: {
                    ((PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG.LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK)GetGameManager(this._room)).AddItem(gate, EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Item4);
                    break;
                }
            }
        }

        /// <summary>
        /// Single route for relocating a ball. It stops silently on a null ball, a climb of more
        /// than 1, no change of tile, a refused permission or a failed item-manager move. On
        /// success it refreshes extra data and broadcasts, then calls the room handler for football
        /// when a user is known.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDIAFDKHFIKBJNLMOANLGNEAFBDNODIKMMMP(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball, int x, int y, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, Boolean slide = false) {
            if (ball == null) {
                return;
            }
            if (user == null) {
                // With no user given, the owner is looked up by the ball's
                // EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA. Only the null check after the messages
                // relies on this lookup having failed.
                user = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetUserByHabboId(this._room.GetRoomUserManager(), ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA);
            }
            double newZ = GetTileHeight(this._room.GetGameMap(), x, y);
            // Only climbing is limited. A ball at height 0.0 may move onto a 1.0 tile but not a
            // 1.5 tile, and it may drop any distance.
            if (newZ - GetItemZ(ball) > 1d) {
                return;
            }
            // Moving to the ball's own tile sends nothing.
            if (x == GetItemX(ball) && y == GetItemY(ball)) {
                return;
            }
            // The old position is saved before the move changes it, because the slide message
            // needs both ends.
            int oldX = GetItemX(ball);
            int oldY = ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
            double oldZ = ball.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
            if (!CanMoveBall(this._room, user, ball, x, y)) {
                return;
            }
            // The item manager performs the actual move at the new height. If it returns false, no
            // message is sent.
            if (!this._room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(ball, x, y, newZ)) {
                return;
            }
            // Extra data is rebuilt before the update message, so clients get the new speed and
            // state.
            ball.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (string)BuildExtraData(ball);
            if (slide) {
                // The slide message carries the old and new coordinates, -1 twice and the ball id.
                this._room.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD(oldX, oldY, oldZ, x, y, ball.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF(), -1, -1, ball.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO), false);
            }
            this._room.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(ball, ball.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ), false);
            // Without a known user the handler call below is skipped.
            if (user == null) {
                return;
            }
            // Only football items in a started game, and only when the handler's
            // MLKJOPAAKMDOJCNAFAGNEAGGAANGBHNJJGEM returns true, pass the user and the ball's new
            // tile on.
            if (((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetItemData(ball)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Football || !IsGameStarted(this._room)) {
                return;
            }
            if (!this._room.LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA().MLKJOPAAKMDOJCNAFAGNEAGGAANGBHNJJGEM()) {
                return;
            }
            ((CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD.BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD)GetWiredHandler(this._room)).DFIHONGOBCNIKAKLOJCMGDEHIPMCMHLIPLKJ(user, new Point(ball.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), ball.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()), true);
        }

        /// <summary>
        /// Releases shared state. Only the step method checks for null fields, so the other public
        /// methods must not run after this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN() {
            this._gates = null;
            this._room = null;
            this._balls.Clear();
            this._balls = null;
        }

        /// <summary>
        /// Called by the constructor before any field is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemY(Object item) {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetPointInFront(int x, int y, int rotation) {
            return FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(x, y, rotation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetItemData(Object item) {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetGameMap(Object room) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetGameMap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPathLength(Object path) {
            return ((List<Quantum.Pathfinding.GridPoint>)path).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetSquareInFront(Object user) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemX(Object item) {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int InvertRotation(int rotation) {
            return FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OKGDCEIEIPLFNMAMFGPBPEOJIHADMHKMNOHC(rotation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean MoveNext(Object enumerator) {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(Object disposable) {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean TilesTouching(int x1, int y1, int x2, int y2) {
            return FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(x1, y1, x2, y2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean EndsWith(Object text, Object suffix) {
            return ((String)text).EndsWith((String)suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int TileDistance(int x1, int y1, int x2, int y2) {
            return FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(x1, y1, x2, y2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetItemRoom(Object item) {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CalculateRotation(int x1, int y1, int x2, int y2) {
            return Quantum.Pathfinding.Rotation.Calculate(x1, y1, x2, y2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Min(int a, int b) {
            return Math.Min(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object Concat(Object first, Object second) {
            return String.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetGameManager(Object room) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToTeam(Object gameManager, Object item, EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP team) {
            ((PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG.LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK)gameManager).AddItem((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item, team);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetUserByHabboId(Object userManager, int habboId) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)userManager).AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(habboId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetTileHeight(Object gameMap, int x, int y) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)gameMap).MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetItemZ(Object item) {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean CanMoveBall(Object room, Object user, Object item, int x, int y) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).FNCCINLKDMNBKKHHAIOFAAJBNJADBALLOJED((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user, (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object BuildExtraData(Object item) {
            return BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ.BuildExtraDataText((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsGameStarted(Object room) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).ENHLJEPDEEAPKOCMKOEMCNJMPEMLPEBLPOMB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetWiredHandler(Object room) {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA();
        }
    }
}
