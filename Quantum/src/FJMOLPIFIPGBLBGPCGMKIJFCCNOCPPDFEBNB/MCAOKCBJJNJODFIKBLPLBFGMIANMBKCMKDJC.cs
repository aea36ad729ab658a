/*
 * Answers a request for a television item's videos. When the user check passes, the handler reads
 * an item id and sends the game's video collection under that id. It then picks one entry at
 * random from the ELCF… video dictionary and sends that entry's id as a second packet. An empty
 * collection gets a text reply instead. GCIBJ… is an endless random sampler that the handler
 * bounds with Take(1), and the static helpers wrap the casts, the global game lookup and packet
 * sending.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FJMOLPIFIPGBLBGPCGMKIJFCCNOCPPDFEBNB;
namespace FJMOLPIFIPGBLBGPCGMKIJFCCNOCPPDFEBNB
{
    internal class MCAOKCBJJNJODFIKBLPLBFGMIANMBKCMKDJC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // If the MGFM… check on the session's user fails, the handler returns before popping
            // anything and sends no reply.
            if (!CheckUser(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                return;
            }

            int itemId = m.PopInt();
            ICollection<ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO> videos = ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).LDDPNDMLMMFPNELDMMHNMLGMLBALJHMEHJNP().NIDHHBKAHPGPNKKNDIHMGHAMEOJMHMILJLGA();
            // With no videos, the user gets only the text message, and neither packet is sent.
            if (videos.Count == 0)
            {
                e.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Oh, it looks like the hotel manager haven't added any videos for you to watch! :(");
                return;
            }

            // The random pick below draws from this dictionary, not from the collection that was
            // checked for emptiness above.
            Dictionary<int, ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO> allVideos = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LDDPNDMLMMFPNELDMMHNMLGMLBALJHMEHJNP().ELCFCOOIPBKHMEEDHNNEBEGJFEKNPBJCDJAF;
            // The list packet is sent before the random pick.
            SendPacket(e, new BPBMALLKCIPJKDDNDGIKFKLIHKCPDHBNPKON.NLCMCNBFEOELOBLBKKPKFBMNPKKMIADLMGGB(itemId, videos));

            // Take(1) limits the endless sampler to one value, so the loop below runs at most
            // once.
            using (IEnumerator<ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO> randomVideos = GCIBJLEIILPGHGEKPBDMDBGFFOEBJNCGCIBI(allVideos).Take(1).GetEnumerator())
            {
                while (MoveNext(randomVideos))
                {
                    ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO video = randomVideos.Current;
                    SendPacket(e, new BPBMALLKCIPJKDDNDGIKFKLIHKCPDHBNPKON.MIDBDFNELCAEAAHANHDGLHLIEEAJGICIENGB(itemId, (string)GetVideoId(video)));
                }
            }
        }

        /// <summary>
        /// Yields random values from dict forever, with repeats allowed, so callers must limit how
        /// many they take. The body runs lazily on the first MoveNext, and that is when the values
        /// are copied into a list. dict must not be empty: with zero entries, Next(0) returns 0 and
        /// values[0] throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<TValue> GCIBJLEIILPGHGEKPBDMDBGFFOEBJNCGCIBI<TKey, TValue>(IDictionary<TKey, TValue> dict)
        {
            Random random = new Random();
            List<TValue> values = dict.Values.ToList();

            int size = dict.Count;

            while (true)
            {
                // Next(size) returns a value from 0 to size−1, so with 3 values the index is 0, 1
                // or 2.
                yield return values[random.Next(size)];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MCAOKCBJJNJODFIKBLPLBFGMIANMBKCMKDJC()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUser(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendPacket(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVideoId(object video)
        {
            return ((ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO)video).ECMDEJPFFDEABPKMCMFGBILNHMPDJHICDBMJ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }
    }
}
