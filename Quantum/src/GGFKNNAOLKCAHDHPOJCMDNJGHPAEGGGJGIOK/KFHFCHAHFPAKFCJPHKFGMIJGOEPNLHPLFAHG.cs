/*
 * Holds per-instance state: a session object, a second object, an int-keyed concurrent map, and
 * string and bool values, each exposed through a getter and a setter. The constructor fills the
 * first two from its arguments and starts the map empty. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM
 * stores the second int read from a message as text. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN later
 * parses that text and compares it with the seconds elapsed since a timestamp taken from the
 * session, so it can only return true after a value has been stored.
 */
namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    using System;
    using System.Collections.Concurrent;
    using System.Runtime.CompilerServices;
    using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
    using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
    using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
    using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
    /// <summary>
    /// Only the entries map is a concurrent collection; the other fields are plain and are read and
    /// written without locks.
    /// </summary>
    internal class KFHFCHAHFPAKFCJPHKFGMIJGOEPNLHPLFAHG : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
            session;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
            habbo;
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>
            entries;
        /// <summary>
        /// Delay held as text. When it is null or empty, EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN
        /// returns false. When FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM writes it, it holds an int's
        /// text, which int.Parse reads back.
        /// </summary>
        private string stringData;
        private bool boolData;
        private string itemsData;
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return session;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            session = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return habbo;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            habbo = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Returns the same fixed member on every call, whatever the fields hold.
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.
                AIKLEIIKKMFPFCOFNIIGNGCMIGOPCFKCOBDI;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>
            LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return entries;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(
                ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>
                e)
        {
            entries = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return stringData;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            stringData = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return boolData;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            boolData = e;
        }
        /// <summary>
        /// This getter and the next one return the constant false regardless of state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return itemsData;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            itemsData = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KFHFCHAHFPAKFCJPHKFGMIJGOEPNLHPLFAHG(
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _session,
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _habbo)
        {
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(_session);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(_habbo);
            // Each instance gets its own empty map here, so LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH
            // returns a non-null map unless the setter later replaces it.
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(
                    new ConcurrentDictionary<int,
                            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(
                BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // The value of the first PopInt call is discarded; only the second read is kept.
            e.PopInt();
            int num = e.PopInt();
            // Stored as text, so a read of 10 is kept as "10" and parsed back to 10 by the timing
            // check.
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(num.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // An unset delay means the condition is never met, so the method returns false before
            // it tries to parse anything.
            if ( string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()) )
                return false;
            int num1 =
                int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN());
            // Elapsed time is the local clock minus the timestamp property on the object returned
            // by the session's PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF call. The cast throws
            // InvalidCastException if that object has another type. A timestamp later than now
            // gives a negative span, which never passes the comparison.
            TimeSpan timeSpan = DateTime.Now -
                       ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)
                               GetRoom(
                           ).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()).HNLOCDOAOBNMHGPECIAEGPAHJGFBOGFIIAFL;
            // Integer division runs before the comparison, so the threshold is whole seconds
            // rounded toward zero. A delay of 10 gives 10 / 2 = 5, so the check passes after
            // 5.x seconds. A delay of 0 or 1 gives 0, which passes as soon as any time has
            // elapsed.
            return timeSpan.TotalSeconds > num1 / 2;
        }
    }
}
