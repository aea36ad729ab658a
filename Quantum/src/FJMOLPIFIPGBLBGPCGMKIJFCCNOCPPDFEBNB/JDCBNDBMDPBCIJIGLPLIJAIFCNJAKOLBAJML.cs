/*
 * Handles an incoming message that carries an item id and a string. It reads both values, asks the
 * game's television manager for its videos, and sends one MIDB… packet back to the same session
 * for each video whose ECMD… value equals the string. The static helpers wrap the casts and calls
 * used along the way, and the constructor only calls the empty gle hook.
 */
using System.Runtime.CompilerServices;
using System.Linq;
using FJMOLPIFIPGBLBGPCGMKIJFCCNOCPPDFEBNB;
namespace FJMOLPIFIPGBLBGPCGMKIJFCCNOCPPDFEBNB
{
    internal partial class JDCBNDBMDPBCIJIGLPLIJAIFCNJAKOLBAJML : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // The int is popped before the string, which follows the order in which the two values
            // sit in the message.
            int itemId = m.PopInt();
            string text = m.PopString();

            // ToList copies the manager's videos into a list before the loop starts.
            var videos = ((ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL)GetTelevisionManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).NIDHHBKAHPGPNKKNDIHMGHAMEOJMHMILJLGA().ToList();
            foreach (var video in videos)
            {
                // The comparison is exact and case-sensitive. With no match nothing is sent, and
                // with several matches one packet goes out per match.
                if (video.ECMDEJPFFDEABPKMCMFGBILNHMPDJHICDBMJ() != text)
                    continue;

                // GetVideoId calls the same ECMD… accessor that the filter compares, so each
                // packet carries itemId and the requested string.
                SendPacket(e, new BPBMALLKCIPJKDDNDGIKFKLIHKCPDHBNPKON.MIDBDFNELCAEAAHANHDGLHLIEEAJGICIENGB(itemId, (string)GetVideoId(video)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JDCBNDBMDPBCIJIGLPLIJAIFCNJAKOLBAJML()
        {
            gle(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTelevisionManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).LDDPNDMLMMFPNELDMMHNMLGMLBALJHMEHJNP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVideoId(object video)
        {
            return ((ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO)video).ECMDEJPFFDEABPKMCMFGBILNHMPDJHICDBMJ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendPacket(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gle(object instance)
        {
        }
    }
}
