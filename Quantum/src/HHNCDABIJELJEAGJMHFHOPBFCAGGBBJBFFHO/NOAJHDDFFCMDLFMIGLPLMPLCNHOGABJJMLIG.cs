/*
 * Builds outgoing group messages. Each constructor hands a header to the shared base, either by
 * enum name or as a cast number, and makes the same static call before writing. It then appends
 * integers, strings and booleans in a fixed order that the reader must follow field for field.
 * Most reads of a group, session or user go through small static helpers that take object and cast
 * it back to the exact type they need, so an argument of another type fails there with
 * InvalidCastException. One message splits the badge code into numeric parts, and another gives
 * each listed member a rank.
 */
using System;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO
{
    internal class JBLDPIOIPFNOKAPPOMCKADPCEPALJMKCAJMM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// A group's information for the session's user (written from its callers, which give it the
        /// group, the session and a flag): the group's id, type, name, description and badge, its
        /// room's id and name, its owner's id and name, whether the user is a member and an admin,
        /// the group's two numbers, then the flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public JBLDPIOIPFNOKAPPOMCKADPCEPALJMKCAJMM(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, bool flag) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2320)
        {
            // This runs before the first write, as in the other constructors here.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(group.GetId());
            // The helper returns the group's enum value, and the cast turns it into the integer
            // that goes on the wire.
            WriteInteger((int)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(group));
            // Each of these helpers returns object; the cast to string throws if the group
            // property yields anything else, and it passes null through.
            WriteString((string)hrz(group));
            WriteString((string)hsa(group));
            WriteString((string)hsb(group));
            WriteInteger(hsc(group));
            // Takes a static object, casts it, asks it for a second object and looks up the
            // group's room id there. The room id is read again here rather than reused from the
            // previous line. The result may be null, which the next line handles.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH(), hsc(group));
            WriteString(room == null ? string.Empty : room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
            WriteInteger(hsd(group));
            // The name comes from a static lookup keyed by the same id as the line before; the
            // cast throws if the lookup returns a non-string.
            WriteString((string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(hsd(group)));
            // Gets the session's user object, then that user's id. Both the membership check and
            // the admin check use this id.
            int userId = hse(hsg(session));
            WriteBoolean(group.ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(userId));
            WriteBoolean(hsi(group, userId));
            WriteInteger(hsf(group));
            WriteInteger(hsh(group));
            WriteBoolean(flag);
        }


        /// <summary>
        /// Like every helper below it, this casts its object argument to the one type it reads. A
        /// null target passes the cast but then throws NullReferenceException on the member call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.NIEAHCGNPNPNOBBLIKLCBOMFNPNLOICFOOOA AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).FNPBONJDKFJHIFHMECCFEKHAHINAHFEBBIJP();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object hrz(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object hsa(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object hsb(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hsc(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).RoomId;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, int argument)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)target).JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(argument);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hsd(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hse(object target)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).GetId();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hsf(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).MDHGCJLOCMAMEAKMJBDCLOAIDKJONMBICMPI();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object hsg(object target)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)target).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool hsi(object target, int argument)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(argument);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int argument)
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JEPIINEKOELEHONPLFGEKFKGAJGLDKKHCCEK(argument);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hsh(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).MPJFOMPKMLGMPEKAHECKECOCEMJMFOIODPCG();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }
    }

    internal class HMPPCGCLEJJEDDJNGNAHJCHHLLAOMOHKDJED : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HMPPCGCLEJJEDDJNGNAHJCHHLLAOMOHKDJED(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group, System.Collections.Generic.ICollection<AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP> members, int memberCount, int page, bool isAdmin, int requestType, string searchValue) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.GroupMembersComposer)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(group.GetId());
            WriteString(group.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
            WriteInteger(group.RoomId);
            WriteString(group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
            WriteInteger(memberCount);
            WriteInteger(members.Count);
            // Member entries are written only when memberCount is above 0.
            if (memberCount > 0)
            {
                foreach (AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP member in members)
                {
                    // Rank is decided by the first matching test. The owner id gives 0, the admin
                    // check gives 1, the membership check gives 2, and anyone else gets 3. So an
                    // owner who also passes the admin check is still sent as 0.
                    WriteInteger(group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() == member.GetId() ? 0 : group.OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(member.GetId()) ? 1 : group.ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(member.GetId()) ? 2 : 3);
                    WriteInteger(member.GetId());
                    WriteString(member.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
                    WriteString(member.Look);
                    // Each member block ends with an empty string.
                    WriteString(string.Empty);
                }
            }
            WriteBoolean(isAdmin);
            WriteInteger(14);
            WriteInteger(page);
            // The request type and search text go back to the reader exactly as the caller
            // supplied them.
            WriteInteger(requestType);
            WriteString(searchValue);
        }
    }
    internal class PHECFDAJECCMHCHMIDCMMNKJLFEGCPLKMHML : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// A group's management details for its owner (written from its caller, which gives it the
        /// group): its id, name, description, room and two colours, then its badge's parts as the
        /// badge code holds them (the groups' LMPOOG…: a letter, the part's id and colour in two
        /// digits each, its position): their count, then each part's id, colour and position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PHECFDAJECCMHCHMIDCMMNKJLFEGCPLKMHML(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2321)
        {
            // The shared static call, made before the first write as in the other constructors.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            WriteInteger(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(group));
            WriteString((string)hsj(group));
            WriteString((string)hsk(group));
            WriteInteger(group.RoomId);
            WriteInteger(group.GCCPDEOFDAEFNIPIOJDDPHKPOIKFELFKNGAC());
            WriteInteger(hsl(group));
            // Removes every "b" in the badge code (not only a leading one), turns every "s" into
            // "|", then splits on "|". For example "b05043s120113" becomes "05043|120113", which
            // gives the parts "05043" and "120113".
            string[] parts = (string[])AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(hso(group), "b", string.Empty), "s", "|"), new[] { '|' });
            // The part count goes first so the reader knows how many triples follow.
            WriteInteger(parts.Length);
            foreach (string part in parts)
            {
                // The first two characters are the part's id, so "120113" gives 12. A part shorter
                // than four characters makes a Substring call throw ArgumentOutOfRangeException.
                WriteInteger(hsm(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(part, 0, 2)));
                // Characters three and four are the colour: "120113" gives 1, and "05043" gives 4.
                WriteInteger(hsm(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(part, 2, 2)));
                // Everything after the fourth character is the position: "05043" gives 3 and
                // "120113" gives 13. An empty part from a trailing or leading separator throws
                // before this line is reached.
                WriteInteger(hsm(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(part, 4, hsn(part) - 4)));
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() 
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).GetId();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object hsj(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object hsk(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hsl(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).LMGLOALJOKIFHDCEFPPIJEBCCIKDFEDBIFFH();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hsm(object text)
        {
            return int.Parse((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int hsn(object text)
        {
            return ((string)text).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object hso(object target)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

    }
    internal class OCCEDDABPKGBEAPNOGINLCFCMLIFDPGIOEOI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// A group bought (written from its caller, which gives it the room and the new group's id):
        /// the two ids in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OCCEDDABPKGBEAPNOGINLCFCMLIFDPGIOEOI(int roomId, int groupId) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2322)
        {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            // The room id is written first and the new group's id second; swapping the arguments
            // at a call site would swap them on the wire.
            WriteInteger(roomId);
            WriteInteger(groupId);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() 
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

    }
    internal class LOCHGPMJMINHECHBCFKAKGMIJPOMAABKJKAP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() 
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() 
        {
            return false;
        }

    }
    internal class DEBHHOCHJMIAMLNJOINFNJAILKNPLJCJPCBE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// A user's favourite group changed (written from its callers, which give it the user's id):
        /// the id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DEBHHOCHJMIAMLNJOINFNJAILKNPLJCJPCBE(int userId) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2323)
        {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            // The id is the message's only field.
            WriteInteger(userId);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() 
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

    }
    internal class GOAJCPEBJCOFOCIIDIMBBPMJNIOGPOIIJFNF : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// The group badge a room shows over a user (written from its callers, which give it the
        /// user's id, the group or null to clear it, and the avatar's number in the room): the user's
        /// id, the group's id and badge (0 and empty with no group), the avatar's number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GOAJCPEBJCOFOCIIDIMBBPMJNIOGPOIIJFNF(int userId, MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group, int virtualId) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2324)
        {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            WriteInteger(userId);
            // Each field tests group for null on its own, so a null group still yields a complete
            // message.
            WriteInteger(group == null ? 0 : group.GetId());
            WriteString(group == null ? string.Empty : group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
            // The avatar number is written last, after the badge string.
            WriteInteger(virtualId);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() 
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() 
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() 
        {
            return false;
        }


    }
}
