/*
 * Keeps games in two keyed maps and a queue, and drives them from a per-tick method. Each pass
 * dequeues each queued game at most once, ticks it, puts it back while a counter stays positive,
 * and sends all games flagged for update in one message. A session-based method moves matching
 * games out of this object's maps into the same-named maps of an object obtained from the session,
 * sending a message per moved game. Accessors expose map values and counts, and a reset method
 * calls a method on every game before clearing all collections. The static helpers at the end cast
 * their object arguments and forward to string, parsing, random and game calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM
    {
        /// <summary>
        /// One tick: an optional collection send, then a bounded pass over the game queue, then one
        /// batched update message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD() // TickLoop
        {
            // If this flag is set, the collection is sent. Any exception clears the flag, so later
            // ticks stop trying instead of failing each time.
            if(MGBPJJMPAPOABNAOBCMCDGHJNKGGJCKCPCIC)
            {
                try
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage((ICollection<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>)JBBEOIMHMEOIBPBNOJFKNEBEELKOEIKLJFCL());
                }
                catch
                {
                    MGBPJJMPAPOABNAOBCMCDGHJNKGGJCKCPCIC = false;
                }
            }

            // Nothing is done when the queue is empty or when the sender's flag is already set.
            if(PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN.Count <= 0 || AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
            {
                return;
            }

            List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pogogGames = new List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>(bcx(PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN));

            // The count is read once before the loop, so games re-enqueued during this pass are
            // not ticked twice. For example, with 3 games queued, at most 3 dequeues happen even
            // if all 3 go back to the tail.
            for(int i = 0, size = PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN.Count; i < size; i++)
            {
                if(PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN.TryDequeue(out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF game))
                {
                    // A game whose field is zero is dropped from the queue: it is neither ticked,
                    // re-enqueued nor batched.
                    if(game.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK == 0)
                    {
                        continue;
                    }

                    game.PLOHHPILIGCFOILICBJEBOLLLILIMCNFEDOF();

                    // Only games whose counter is still above zero after the tick return to the
                    // queue. A game at zero leaves it here.
                    if(game.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO > 0)
                    {
                        PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN.Enqueue(game);
                    }

                    // The flag is reset once the game is batched, so a game is sent only once per
                    // update it raises.
                    if(game.UpdateNeeded)
                    {
                        pogogGames.Add(game);
                        game.UpdateNeeded = false;
                    }
                }

                // Checked after every dequeue, so the pass can stop part way through. Games not
                // yet dequeued stay queued for the next call.
                if(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
                {
                    break;
                }
            }

            // All updated games go out in a single message, and the list is then handed to bcy.
            if(pogogGames.Count > 0)
            {
                AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new KCJDDEECJLMAFDJGCDGHPLFAMNBLDNNKLDDP(pogogGames), false);
                bcy(pogogGames);
            }
        }

        /// <summary>
        /// Walks the games of both maps and handles those whose field equals the value bcz derives
        /// from the session. Each matching game goes through HKFC… with its key. Then, depending on
        /// which predicate holds first, the game moves from one pair of maps or the other into the
        /// session-derived object's map, and a message is sent. The two closing calls run once,
        /// whether or not any game matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDIBAGDLAPBHNAIPCHNLKCEBJEPGOLCFKAOH(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e)
        {
            using(IEnumerator<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> enumerator = IFGMICJGKCDFNBONLILJKKNBGHIBIBCMFBGC().GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF game = enumerator.Current;

                    // Null entries and games belonging to a different value are skipped.
                    if(game == null || game.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ != bcz(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
                    {
                        continue;
                    }

                    // Runs for every matching game, before either move branch is tested.
                    HKFCOOCODFJLKOIPMJIIGKNILLMEOOLOIIOJ(game.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);

                    // The predicates are tested in this order, so a game meeting both is handled
                    // only by this first branch.
                    if(game.PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI())
                    {
                        // The key is removed from both this map and the KNOI… map, so neither
                        // keeps the game after the move.
                        LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryRemove(game.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);
                        KNOIEJFEMAMIIANCNBCKEJDJMPPIDBJOBMEE.TryRemove(game.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);

                        // This extra call through bda is made only when the game's own predicate
                        // says so.
                        if(game.BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL())
                        {
                            ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)bda(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).ELDDCBAPJAKOADBDFJEDKCHEBKGDOPBJNHEA(game.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                        }

                        ((POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)bdb(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryAdd(game.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, game);
                        // The second argument of the message constructor is the literal -1.
                        AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new CGJKLIAEADDOPIBFOAKFLBKNFKPDGCFCNGAG(game, -1), false);
                    }
                    else if(game.GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP())
                    {
                        // This branch touches only the NINAB… map on each side. KNOI… is left
                        // unchanged here.
                        NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryRemove(game.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);
                        ((POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)bdb(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryAdd(game.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, game);
                        AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new NFCJKGMBGCFADKKNLNCLJHCENMHJMKFGDDED(game, -1), false);
                    }
                }
            }

            ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK(true);
            // Called after the loop, even when no game moved.
            bbn(e, new OBBFDMNGLIMPAKMMOLDCLHBENNNFJMGIHELC());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ()
        {
            return LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> ALNCCOAMLJJBIGMALBHBKNDBCHPNMMJJPMEN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e)
        {
            // ToList gives the caller its own list. The session argument is not used.
            return LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> HIBKLEGJBCJCLGPPODPPHGMIPJDBKNMNNBLJ()
        {
            return NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Values;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EFGMOEGDHKDGGNIJAILGKJJDOJKCDLLEOIKD()
        {
            // The total is bdc applied to the first map's keys, plus the plain key count of the
            // second map.
            return bdc(LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Keys) + NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Keys.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> IFGMICJGKCDFNBONLILJKKNBGHIBIBCMFBGC()
        {
            // The first map's values come before the second's. Concat is lazy, so each enumeration
            // reads the maps again.
            return LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values.Concat(NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Values);
        }

        /// <summary>
        /// Each non-null game gets its method call while it is still reachable; only then are the
        /// collections cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
            foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF game in IFGMICJGKCDFNBONLILJKKNBGHIBIBCMFBGC())
            {
                if(game != null)
                {
                    game.HEBIHPJNMKPOBKNKODMIADNMNJFBEBGADPOC();
                }
            }

            LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Clear();
            NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Clear();
            IMJCCHANNMIGPDHEFIFFMEPGLDEMPPFJOKOM.Clear();
            KNOIEJFEMAMIIANCNBCKEJDJMPPIDBJOBMEE.Clear();
            // This collection alone is null-checked, so it may be absent.
            ENMAGOOEGFODBHLJBNBLCFCAGJCBDKMLIKFJ?.Clear();

            // The field is read into a local once, so the null check and the call use the same
            // list.
            List<int> pendingIds = MJCMNGCINKIFFOEDHEEPOGKEHKKFLKFDODPE;
            if(pendingIds != null)
            {
                bdd(pendingIds);
            }

            // Same pattern as above, for the pending item list.
            List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> pendingItems = NANEKNBLFNKJLOAEAGNEKAKMICPLKJJFAOEH;
            if(pendingItems != null)
            {
                bde(pendingItems);
            }
        }

        /// <summary>
        /// Constant true, with no inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }

        /// <summary>
        /// Constant false, with no inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

        /// <summary>
        /// Both arguments are cast to string and compared by value with string's inequality
        /// operator. Two nulls count as equal, and a non-string argument throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Returns the text from startIndex to the end. An index past the string's length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// Splits the text on any of the given characters. Adjacent separators produce empty
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bbe(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Parses the text as an integer: "42" gives 42. Non-numeric text throws FormatException,
        /// and null throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object text)
        {
            return int.Parse((string)text);
        }

        /// <summary>
        /// Concatenates the string forms of the array elements. Null elements add nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bbs(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// Casts to the game type and returns that game's method result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bbt(object game)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        /// <summary>
        /// Forwards both bounds unchanged. Whether the upper bound is inclusive is decided by
        /// GetRandomNumber.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int first, int second)
        {
            return Quantum.QuantumEnvironment.GetRandomNumber(first, second);
        }

        /// <summary>
        /// Overloads sharing this name differ only in parameter types, and the argument types at
        /// the call site pick one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object game, bool value)
        {
            ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game).KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(value);
        }

        /// <summary>
        /// The argument must be the room type, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bbu(object room)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).RoomId;
        }

        /// <summary>
        /// Returns the element count of a games list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bbv(object games)
        {
            return ((List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)games).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bbw(object game)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game).PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bbx(object game)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
        }

        /// <summary>
        /// Joins the three values' string forms in order. A null value adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bby(object value)
        {
            return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)value).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bbz(object session)
        {
            return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdf(object handler, object session, object game)
        {
            ((MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC)handler).DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game);
        }

        /// <summary>
        /// Disposes through the IDisposable interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bca(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Advances through the non-generic IEnumerator interface. It returns false once the
        /// sequence is exhausted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bcb(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bcc(object room)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbf(object handler, object game)
        {
            ((BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ)handler).PKOJAGLPBNKLDAMNDDLCIBMNFJFGEEMDKHKP((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game);
        }

        /// <summary>
        /// Casts to the game type and returns that game's method result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bcd(object game)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game).ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdg(object handler, object session, object game)
        {
            ((MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC)handler).LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game);
        }

        /// <summary>
        /// Same predicate that gates the extra call in the move method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bce(object game)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)game).BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL();
        }
    }
}
