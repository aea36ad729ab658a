/*
 * Reads the client's release string and fixes the session's release, which the key-exchange
 * handlers require before they act. The release type is chosen by the AIR63 or NITRO prefix, or
 * otherwise parsed by ReleaseHelper. It is then turned into the release object through the manager
 * that GetManager returns. An AIR63 client whose full string differs from the habboair_version
 * setting is logged and gets code 122. Any exception on the way, such as a failed parse, is logged
 * with the session's GMGFILLMLIGHIMCGGAGHJCGKEDHPLAALHCBB value and ends in the -1 call.
 */
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System;
using System.Runtime.CompilerServices;

namespace BPGGEKDGAMJAKKOKJEECMDAHGEJNAEJHGGGP
{
    public partial class PCJPIADGMJOPNKGMNCKFKKOMFJGELGFGFCFJ : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            try
            {
                // The extra flag comes first on both the TCP and the WebSocket port (a WebSocket game
                // client sends the same packet in a binary frame). It is read to advance past it in
                // the packet, and its value is discarded.
                ReadFlag((object)packet);

                string release = packet.PopString();

                // A second release packet on the same session is refused, so once a release is set
                // it never changes.
                if (session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB != null)
                {
                    session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
                    ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.FBAPIHOPMCCKHIGCCPLKKPHCMAOGJIMNAJPC(string.Concat("Client disconnected because release has already defined! ", session.JKJFHCNIENBMOEKHNNPDACMOCNIBILIDFAPM().GMGFILLMLIGHIMCGGAGHJCGKEDHPLAALHCBB));
                    return;
                }

                CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ releaseType;

                // Prefix checks come first, so a string starting with NITRO maps to the production
                // release without being parsed. Only strings matching neither prefix reach
                // ParseRelease.
                if (StartsWith((object)release, (object)"AIR63"))
                    releaseType = CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ.AIR63_201604071643_880109953;
                else if (release.StartsWith("NITRO"))
                    releaseType = CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ.PRODUCTION_201611291003_338511768;
                else
                    releaseType = ParseRelease((object)release);

                // The release object is stored before the AIR version check, so a rejected AIR
                // client still has it set when code 122 is sent.
                session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB = ((GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI)GetManager((object)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).KDJEEJLFEDECMLCHBPJDNPHMHPPLNKFDJEFM(releaseType);

                // The full string must equal the setting, not just its prefix. With a setting of
                // AIR63-a, a client sending AIR63-b maps to the AIR63 release above but is
                // rejected here.
                if (releaseType == CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ.AIR63_201604071643_880109953 && AreDifferent((object)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("habboair_version"), (object)release))
                {
                    Log(Concat((object)"Client disconnected because AIR release is obsolete! ", (object)release));
                    session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(122);
                }
            }
            catch (Exception ex)
            {
                // The catch covers the whole try block, so an exception from reading the packet,
                // parsing the release or looking it up ends in this log line and the -1 call.
                Log(Concat((object)"Client disconnected because release not found! ", (object)session.JKJFHCNIENBMOEKHNNPDACMOCNIBILIDFAPM().GMGFILLMLIGHIMCGGAGHJCGKEDHPLAALHCBB, (object)" ", GetMessage((object)ex)));
                session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PCJPIADGMJOPNKGMNCKFKKOMFJGELGFGFCFJ()
        {
            Initialize();
            hnq((object)this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadFlag(object packet)
        {
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopBoolean();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWith(object text, object prefix)
        {
            // Uses string.StartsWith(string), which compares using the current culture.
            return ((string)text).StartsWith((string)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ ParseRelease(object release)
        {
            return ReleaseHelper.GetRelease((string)release);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManager(object environment)
        {
            return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)environment).IPGJHEPPNIHHLCHMPLJMOOJMKHHCHGPMLOFA();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreDifferent(object left, object right)
        {
            // Compares by string value, so a null setting differs from any non-null release
            // string.
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Log(object message)
        {
            ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.FBAPIHOPMCCKHIGCCPLKKPHCMAOGJIMNAJPC((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hnq(object instance)
        {
        }
    }
}
