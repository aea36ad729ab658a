/*
 * Handles a request that names a room by an int taken from the packet. It gets a room manager from
 * the object returned by the static JPJM... call and asks it for that room with MJEI...(id, true).
 * It replies with an LMNK... message only when NHEI...(session, true, false) returns true. It
 * never checks whether the session's user is already in a room.
 */
namespace GKHJCOLGEIGMEOEDCAFPNKJJFPLIFLFEDOGD
{
    internal class LLNJBGAOANDEOICHIIGCEDMLBBAFFHJCOEMF : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The only value read from the packet is this one int, popped inline as the room key,
            // so the handler consumes exactly one int.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)GetRoomManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(packet.PopInt(), true);
            // An id that MJEI... does not resolve yields null, which ends the handler with no
            // reply.
            if (room == null)
            {
                return;
            }

            if (room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
            {
                session.SendMessage(new GJCCKJDFKHNOIGJPMBHNHIOLANKGGEKJAOEI.LMNKNMPBFBJKHPHEECBLGGMJFJNKEIDDHPBE(room));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LLNJBGAOANDEOICHIIGCEDMLBBAFFHJCOEMF()
        {
            Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomManager(object game)
        {
            // The argument must be the EEEJ... type; any other object throws InvalidCastException
            // at this cast.
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
