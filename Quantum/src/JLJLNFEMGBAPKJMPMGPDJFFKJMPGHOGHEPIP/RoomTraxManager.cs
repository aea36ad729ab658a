/*
 * Keeps a room's ordered queue of music-disc items and plays them as one timeline worked out from
 * a start timestamp, not from timers. Play records the current Unix time, GetStartTimes lays the
 * queued discs end to end by their looked-up song lengths, and GetCurrentDisk and TimeIntoSong
 * place the present moment on that timeline. Cycle has to be called repeatedly from outside: it
 * notices when the disc under the clock changes, records the previous one, restarts the loop once
 * the timeline runs out, and messages the room. The queue can only be edited through this class
 * while stopped, and every Play or Stop pushes the playing state to the room's jukebox items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP
{
    public class RoomTraxManager
    {
        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

        /// <summary>
        /// Queue in play order; the order decides each disc's start offset. Within this class it
        /// changes only through AddSong, RemoveSong and Clear.
        /// </summary>
        private List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _songs;

        public int Capacity = 10;

        private bool _playing;

        /// <summary>
        /// Unix timestamp, cast to int, taken by Play and reset to 0 by Stop; TimePlaying subtracts
        /// it from the current time.
        /// </summary>
        private int _startedAt;

        /// <summary>
        /// Disc the latest Cycle found under the clock; set to null by Play and Stop so that the
        /// next Cycle sees a change.
        /// </summary>
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _currentlyPlaying;

        /// <summary>
        /// Set by Cycle to the song of the disc that was current before the latest change.
        /// </summary>
        private KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG _lastSong;

        /// <summary>
        /// Set by Cycle to the disc that was current before the latest change; stays null until the
        /// first change.
        /// </summary>
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _lastPlayed;

        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _room;
        }

        private void SetRoom(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            _room = room;
        }

        public List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> GetSongs()
        {
            return _songs;
        }

        private void SetSongs(List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> songs)
        {
            _songs = songs;
        }

        public bool IsPlaying()
        {
            return _playing;
        }

        private void SetPlaying(bool playing)
        {
            _playing = playing;
        }

        public int GetStartedAt()
        {
            return _startedAt;
        }

        private void SetStartedAt(int startedAt)
        {
            _startedAt = startedAt;
        }

        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF GetCurrentlyPlaying()
        {
            return _currentlyPlaying;
        }

        private void SetCurrentlyPlaying(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            _currentlyPlaying = item;
        }

        public KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG GetLastSong()
        {
            return _lastSong;
        }

        private void SetLastSong(KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG song)
        {
            _lastSong = song;
        }

        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF GetLastPlayed()
        {
            return _lastPlayed;
        }

        private void SetLastPlayed(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            _lastPlayed = item;
        }

        /// <summary>
        /// Starts stopped with an empty queue and no current disc.
        /// </summary>
        public RoomTraxManager(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            SetRoom(room);
            SetPlaying(false);
            SetStartedAt(0);
            SetSongs(new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            SetCurrentlyPlaying(null);
        }

        public void Cycle()
        {
            if (!IsPlaying())
            {
                return;
            }

            // Reference comparison: while the same disc is still under the clock there is nothing
            // to record or announce.
            if (GetCurrentDisk() == GetCurrentlyPlaying())
            {
                return;
            }

            SetLastPlayed(GetCurrentlyPlaying());
            SetLastSong(GetSong(GetCurrentlyPlaying()));
            SetCurrentlyPlaying(GetCurrentDisk());

            // Null means the elapsed time has passed TotalLength; Play restamps the start time, so
            // the queue loops from offset 0.
            if (GetCurrentlyPlaying() == null)
            {
                Play();
            }

            // Sent after every detected change, including the restart.
            GetRoom().SendMessage(new DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.LKJDPJGMOHBANHCPPLPJDJAICAECOLGKHAPO(GetRoom()), false);
        }

        public void Clear()
        {
            // Stopping first tells the room and jukeboxes that playback ended before the queue is
            // emptied.
            if (IsPlaying())
            {
                Stop();
            }

            GetSongs().Clear();
        }

        public bool IsActive()
        {
            return IsPlaying();
        }

        public int TimePlaying()
        {
            // Elapsed time in GetUnixTimestamp units; while stopped _startedAt is 0, so this
            // yields the raw current timestamp.
            return (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - GetStartedAt();
        }

        public int TotalLength()
        {
            // Discs whose song lookup returns null add nothing, matching how GetStartTimes skips
            // them.
            int length = 0;

            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in GetSongs())
            {
                KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG song = CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM.NNCDGHOOJJNIIINBJNNMKPBFPFFEMOBOFOEK(item.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN());

                if (song != null)
                {
                    length += song.EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI;
                }
            }

            return length;
        }

        /// <summary>
        /// Example: song lengths 120, 90 and 60 give offsets 0, 120 and 210 and a total of 270; at
        /// elapsed 150 the reversed walk skips 210 and returns the disc at 120, and at 280 it
        /// returns null.
        /// </summary>
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF GetCurrentDisk()
        {
            // Walking the offsets from last to first makes the first one not after elapsed the
            // playing disc; this expects the dictionary to yield entries in the ascending order
            // they were added.
            IEnumerable<KeyValuePair<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>> startTimes = System.Linq.Enumerable.Reverse(GetStartTimes());
            int elapsed = TimePlaying();

            // Past the end of the last song there is no disc; at exactly TotalLength the last disc
            // still counts.
            if (elapsed > TotalLength())
            {
                return null;
            }

            foreach (KeyValuePair<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> startTime in startTimes)
            {
                if (startTime.Key <= elapsed)
                {
                    return startTime.Value;
                }
            }

            return null;
        }

        public int TimeIntoSong()
        {
            // Subtracts the current disc's start offset from the elapsed time: with the
            // GetCurrentDisk example, elapsed 150 gives 150 - 120 = 30. With no current disc,
            // start stays 0 and the full elapsed time is returned.
            Dictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> startTimes = GetStartTimes();
            int start = 0;

            foreach (KeyValuePair<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> startTime in startTimes)
            {
                // GetCurrentDisk is recomputed for every entry.
                if (startTime.Value == GetCurrentDisk())
                {
                    start = startTime.Key;
                }
            }

            return TimePlaying() - start;
        }

        public Dictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> GetStartTimes()
        {
            // Maps each disc's start offset to the disc by adding up the lengths of the songs
            // before it; discs with no song are left out and do not shift later offsets.
            int offset = 0;
            Dictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> startTimes = new Dictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();

            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in GetSongs())
            {
                KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG song = GetSong(item);

                if (song != null)
                {
                    // A song of length 0 leaves the next disc on the same offset; only the first
                    // disc at an offset is kept, so a later one sharing it is never returned by
                    // GetCurrentDisk.
                    if (!startTimes.ContainsKey(offset))
                    {
                        startTimes.Add(offset, item);
                    }

                    offset += song.EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI;
                }
            }

            return startTimes;
        }

        public KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG GetSong(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            // A null disc gives null instead of calling the lookup.
            if (item == null)
            {
                return null;
            }

            return CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM.NNCDGHOOJJNIIINBJNNMKPBFPFFEMOBOFOEK(item.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN());
        }

        /// <summary>
        /// Compares by reference; returns 0 both for the first entry and for a disc not in the
        /// queue.
        /// </summary>
        public int IndexOf(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            for (int i = 0; i < GetSongs().Count; i++)
            {
                if (GetSongs()[i] == item)
                {
                    return i;
                }
            }

            return 0;
        }

        public void Play()
        {
            // An empty queue leaves the state untouched.
            if (GetSongs().Count == 0)
            {
                return;
            }

            SetStartedAt((int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp());
            // Clearing the current disc makes the next Cycle treat the disc at offset 0 as a
            // change and announce it.
            SetCurrentlyPlaying(null);
            SetPlaying(true);
            UpdateJukebox();
        }

        public void Stop()
        {
            // Resets the clock and current disc, tells the room, then sets every jukebox to "0".
            SetPlaying(false);
            SetStartedAt(0);
            SetCurrentlyPlaying(null);
            GetRoom().SendMessage(new DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.LKJDPJGMOHBANHCPPLPJDJAICAECOLGKHAPO(GetRoom()), false);
            UpdateJukebox();
        }

        public void Toggle()
        {
            if (!IsPlaying())
            {
                Play();
                return;
            }

            Stop();
        }

        public void UpdateJukebox()
        {
            // Writes "1" or "0" into the HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO field of each room
            // item whose kind is Jukebox, then calls GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP on it;
            // other items are skipped.
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ())
            {
                if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Jukebox)
                {
                    continue;
                }

                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = IsPlaying() ? "1" : "0";
                item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
            }
        }

        /// <summary>
        /// Each failed check returns false with nothing changed; on success the disc goes to the
        /// end of the queue and two messages are sent to the room, the second built with habbo.
        /// </summary>
        public bool AddSong(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN habbo)
        {
            if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.MusicDisc)
            {
                return false;
            }

            // For discs this field holds the song id, the same field UpdateJukebox uses for the
            // on/off flag on jukeboxes.
            if (!int.TryParse(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, out int songId))
            {
                return false;
            }

            if (CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM.NNCDGHOOJJNIIINBJNNMKPBFPFFEMOBOFOEK(songId) == null)
            {
                return false;
            }

            if (GetSongs().Contains(item))
            {
                return false;
            }

            if (IsPlaying())
            {
                return false;
            }

            GetSongs().Add(item);
            GetRoom().SendMessage(new DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.JKGEIBOEJIDNKJCMOOJGGNAJGLPIBDFECDNA(GetRoom()), false);
            GetRoom().SendMessage(new DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.CMLHNKHMKCIDDKLGAFMOOBGHBMEBPOKOPFNG(GetRoom(), habbo), false);
            return true;
        }

        public bool RemoveSong(int itemId, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN habbo)
        {
            // Finds the first queued disc with this id; returns false if there is none or while
            // playing, otherwise removes it and sends the same two messages as AddSong.
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = GetSongByItemId(itemId);

            if (item == null)
            {
                return false;
            }

            if (IsPlaying())
            {
                return false;
            }

            GetSongs().Remove(item);
            GetRoom().SendMessage(new DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.JKGEIBOEJIDNKJCMOOJGGNAJGLPIBDFECDNA(GetRoom()), false);
            GetRoom().SendMessage(new DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.CMLHNKHMKCIDDKLGAFMOOBGHBMEBPOKOPFNG(GetRoom(), habbo), false);
            return true;
        }

        public bool RemoveSong(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN habbo)
        {
            // Goes by the disc's id, so the first queued disc with that id is removed even if it
            // is a different instance.
            return RemoveSong(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, habbo);
        }

        public List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> GetUserSongs(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN habbo)
        {
            // Filters the items from habbo's call chain down to discs of kind MusicDisc not yet
            // queued, returned as a new list.
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(habbo.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().KMBHFNKNENCCFGPBMINKMAMPDCNEGBKIPNME(), IsAvailableDisk));
        }

        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF GetSongByItemId(int itemId)
        {
            // Linear search that returns the first match or null.
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in GetSongs())
            {
                if (item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == itemId)
                {
                    return item;
                }
            }

            return null;
        }

        private bool IsAvailableDisk(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            // Used as the filter in GetUserSongs; the Contains check is by reference.
            return item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.MusicDisc && !GetSongs().Contains(item);
        }
    }
}
