/*
 * Chat and staff entries come in through two add methods that lock their own lists. A periodic
 * cycle call starts an unawaited flush once the stopwatch passes its interval and no flush is
 * marked as running. The flush drains both lists into one query object as parameterized multi-row
 * inserts and runs it on a connection from the database manager. It repeats while either list has
 * refilled to 60 or more entries. The running flag is set at the start of a flush and cleared only
 * after its loop ends, so cycle calls in between return at once.
 */
namespace KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL
{
    /// <summary>
    /// Buffers chat and staff log entries in memory and writes them in batched multi-row inserts
    /// once its cycle call (KHPEEG…) finds more than 20000 ms elapsed since the last flush.
    /// </summary>
    public sealed class LogQueueManager
    {
        /// <summary>
        /// Written by Flush and read by the cycle call without any lock.
        /// </summary>
        private bool _isFlushing;
        private readonly global::System.Collections.Generic.List<JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE> _chatlogs;
        private readonly global::System.Collections.Generic.List<IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK> _staffLogs;
        /// <summary>
        /// Restarted only after a flush's loop ends, so each interval counts from the end of the
        /// previous flush.
        /// </summary>
        private global::System.Diagnostics.Stopwatch _flushTimer;

        public LogQueueManager()
        {
            _chatlogs = new global::System.Collections.Generic.List<JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE>();
            _staffLogs = new global::System.Collections.Generic.List<IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK>();
            _flushTimer = global::System.Diagnostics.Stopwatch.StartNew();
        }

        public void PCDGJGLCPOJHLBHGKENPFPAJDIAMIEFBABCM(JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE entry)
        {
            // Flush takes this same lock while it copies and clears the list, so adds wait during
            // that step rather than being lost.
            lock (_chatlogs)
            {
                _chatlogs.Add(entry);
            }
        }

        public void AddStaffLog(IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK entry)
        {
            lock (_staffLogs)
            {
                _staffLogs.Add(entry);
            }
        }

        public void KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG()
        {
            if (_isFlushing)
            {
                return;
            }

            // At 20001 ms elapsed a call starts Flush; at exactly 20000 it does not, because the
            // test is strictly greater.
            if (_flushTimer.ElapsedMilliseconds > 20000)
            {
                Flush();
            }
        }

        /// <summary>
        /// Async void: exceptions outside the try escape to the caller's context, and the cycle call
        /// cannot await completion.
        /// </summary>
        private async void Flush()
        {
            _isFlushing = true;
            // Created once and reused for every pass of the loop below.
            LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.KKOONHNNEACGPOBANIDAKHMDFLHBPLDCIMGL query = new LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.KKOONHNNEACGPOBANIDAKHMDFLHBPLDCIMGL();

            // A further pass runs if either list holds 60 or more entries afterwards, for example
            // 70 chat logs added during the await; these counts are read outside the locks.
            do
            {
                // index numbers the placeholders from 1 within each table, while rows counts
                // entries from both tables.
                int index = 0;
                int rows = 0;

                lock (_chatlogs)
                {
                    if (_chatlogs.Count > 0)
                    {
                        query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML("INSERT INTO chatlogs (`user_id`, `room_id`, `timestamp`, `message`) VALUES ");
                        foreach (JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE chatlog in _chatlogs)
                        {
                            index++;
                            rows++;
                            // The message is bound as parameter @m1, @m2 and so on rather than
                            // placed in the text; the second argument is true only for the last
                            // entry, e.g. index 3 of 3.
                            query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML(string.Join(",", new object[]
                            {
                                chatlog.HBCPADCHMAELIPAMKMKJMCFGOOGKEMCIPBEE(),
                                chatlog.RoomId,
                                chatlog.JBJPBCOFMPAKLCJBOFKFGJGICOGLOBOHADHF(),
                                "@m" + index
                            }), index == _chatlogs.Count);
                            query.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("m" + index, chatlog.GFPJLMNLCMFKFDHNHLGPMJBFKNEELMENAAGI());
                        }
                        _chatlogs.Clear();
                    }
                }

                // Reset so staff placeholders also start at 1; their @c and @mc prefixes keep them
                // apart from the chat @m names.
                index = 0;

                lock (_staffLogs)
                {
                    if (_staffLogs.Count > 0)
                    {
                        query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML("INSERT INTO `logs_client_staff` (`user_id`,`data_string`,`roomid`,`machine_id`, `timestamp`) VALUES ");
                        foreach (IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK staffLog in _staffLogs)
                        {
                            index++;
                            rows++;
                            query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML(string.Join(",", new object[]
                            {
                                staffLog.HBCPADCHMAELIPAMKMKJMCFGOOGKEMCIPBEE(),
                                "@c" + index,
                                staffLog.RoomId,
                                "@mc" + index,
                                staffLog.JBJPBCOFMPAKLCJBOFKFGJGICOGLOBOHADHF()
                            }), index == _staffLogs.Count);
                            query.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("c" + index, staffLog.JNEBDGFEGPIDGGEOJOINFEDBGLPJKGFHMPFL());
                            query.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("mc" + index, staffLog.CPPIAJPCIJNIKFONJDFHIMLMOOMHGPFMFKMN());
                        }
                        _staffLogs.Clear();
                    }
                }

                // When both lists were empty no connection is opened, but the loop condition is
                // still checked and the timer still restarts.
                if (rows > 0)
                {
                    try
                    {
                        using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK connection = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                        {
                            // Errors, opening the connection's included, are swallowed and the
                            // batch is not retried.
                            await query.PDJJLIMJBCIIEMBALKAENFOHPJPLDAAEHGPD(connection).ConfigureAwait(false);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            while (_chatlogs.Count >= 60 || _staffLogs.Count >= 60);

            // Because this follows the loop, time spent writing does not count toward the next
            // interval.
            _flushTimer.Restart();
            _isFlushing = false;
        }
    }
}
