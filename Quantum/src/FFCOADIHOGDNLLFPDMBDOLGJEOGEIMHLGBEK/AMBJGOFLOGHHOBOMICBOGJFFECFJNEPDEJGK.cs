/*
 * Buffers user reward movements and item changes in two lists and writes them to the database in
 * batches as multi-row INSERT statements. Callers on different threads append records through the
 * two recording methods, and each list is locked while it is changed. A periodic check starts a
 * save once the stopwatch passes 5000 ms and no save is running. The save drains both lists under
 * their own locks into one parameterized query and runs it on a connection from the database
 * manager. It keeps looping while either list has refilled to 12 or more, then restarts the timer.
 */
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK
{
    public sealed partial class AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK
    {
		/// <summary>
		/// Set and cleared only by the save, so the periodic check never starts a second save while
		/// one is still running.
		/// </summary>
		bool _isSaving;
		Stopwatch _saveTimer;
		readonly List<EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL> _userMovements;
		readonly List<MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG> _itemChanges;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);

			// The initial capacity of 12 matches the count at which the save runs another pass
			// straight away.
			_userMovements = new List<EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL>(12);
			_itemChanges = new List<MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG>(12);

			_saveTimer = new Stopwatch();
			_isSaving = false;
			_saveTimer.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GAAOPMKFMGHBBEIBPEIEFJNOIJCNBDLCPNAI(int userId, int rewardType, int amountBefore, int change, string eventName, int timestamp)
		{
			EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL movement = new EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL(userId, rewardType, amountBefore, change, eventName, timestamp);
			// The list itself is the lock object, the same one the save locks, so an append never
			// interleaves with the drain and clear.
			object lockObject = _userMovements;

            bool hasLock = false;
            try
            {
                // This overload sets hasLock only once the lock is really acquired, so the finally
                // block releases it only when it is held.
                Monitor.Enter(lockObject, ref hasLock);
				_userMovements.Add(movement);
            }
            finally
            {
				if (hasLock)
				{
					Monitor.Exit(lockObject);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HJANHAOGAJMLGKNDAJBCCFOIDHKFOLONJEKF(int userId, int objectId, string change, string data, int timestamp)
		{
			MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG itemChange = new MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG(userId, objectId, change, data, timestamp);
			object lockObject = _itemChanges;

			bool hasLock = false;
			try
			{
				Monitor.Enter(lockObject, ref hasLock);
				_itemChanges.Add(itemChange);
			}
			finally
			{
				if (hasLock)
				{
					Monitor.Exit(lockObject);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG()
		{
			// For example, at 5200 ms with no save running, a save starts; until the save restarts
			// the timer, calls that arrive during it do nothing.
			if (_saveTimer.ElapsedMilliseconds > 5000 && !_isSaving)
            {
				SaveChanges();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private async void SaveChanges()
		{
			// The flag is set before the first await, which returns control to the caller of this
			// async void method, so a check that runs right after already sees it.
			_isSaving = true;
			KKOONHNNEACGPOBANIDAKHMDFLHBPLDCIMGL query = new KKOONHNNEACGPOBANIDAKHMDFLHBPLDCIMGL();
			CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK connection = null;

			while (true)
			{
				// index numbers the SQL parameters of one table from 1; added counts rows across
				// both tables and decides whether the query is sent.
				int index = 0;
				int added = 0;

                List<EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL> movementsLock = _userMovements;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(movementsLock, ref lockTaken);

                    if (_userMovements.Count > 0)
                    {
                        query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML("INSERT INTO user_movements (`user_id`, `reward_type`, `amount_before`, `change`, `event`, `timestamp`) VALUES ");

                        foreach (EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL movement in _userMovements)
                        {
							index++;
							added++;

							// The event name is bound as @eN rather than written into the text,
							// and the flag is true only for the last row; with 3 movements the
							// rows use @e1 to @e3 and only the third passes true.
							query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML(string.Join(",", movement.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, movement.HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC, movement.MDNBCBKJEAKBJPICAPJEPJFECBCOMGECKENL, movement.LIGIEGFGDNGBMFEMPPLKMEDJPNFHADFEIKLE, "@e" + index, movement.ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK), index == _userMovements.Count);
							query.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("e" + index, movement.EHCMPJHOJAJALDEDHAJLPMHEFHCOBMECJIEC);
						}

						_userMovements.Clear();
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(movementsLock);
                    }
                }

				// Parameter numbering restarts at 1 for item changes; the c and d prefixes keep
				// their names apart from the @e names in the same query.
				index = 0;

                List<MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG> itemChangesLock = _itemChanges;
                lockTaken = false;
                try
                {
                    Monitor.Enter(itemChangesLock, ref lockTaken);

                    if (_itemChanges.Count > 0)
					{
						query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML("INSERT INTO items_changes (`user_id`, `object_id`, `change`, `data`, `timestamp`) VALUES ");

						foreach (MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG itemChange in _itemChanges)
                        {
							index++;
							added++;

							query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML(string.Join(",", itemChange.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, itemChange.MCPPJKJDKBKGOFOFHEAKJJJBBELBNDEMLKKE, "@c" + index, "@d" + index, itemChange.ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK), index == _itemChanges.Count);
							query.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("d" + index, itemChange.DDBGMEGOOJGOPJFPIIHBKFLOBEOGBALPKEGC);
							query.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("c" + index, itemChange.LIGIEGFGDNGBMFEMPPLKMEDJPNFHADFEIKLE);
						}

						// Clearing under the same lock means records appended after this drain
						// wait for the next pass.
						_itemChanges.Clear();
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(itemChangesLock);
                    }
                }

                if (added > 0)
                {
					// Any exception from getting the connection or running the query is caught, so
					// the loop still reaches the flag reset below; the connection is disposed in
					// either case.
					try
					{
						connection = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
						await query.PDJJLIMJBCIIEMBALKAENFOHPJPLDAAEHGPD(connection).ConfigureAwait(false);
					}
					catch { }
					finally
                    {
                        if (connection != null) connection.Dispose();
                    }
                    connection = null;
				}

				// If either list refilled to 12 or more during the write, another pass runs at
				// once instead of waiting 5000 ms; for example, 15 new movements loop again and 11
				// do not.
				if (_userMovements.Count >= 12 || _itemChanges.Count >= 12)
				{
					continue;
				}

				// The timer is restarted before the flag is cleared, so the next save starts at
				// least 5000 ms after this one ends.
				_saveTimer.Restart();
				_isSaving = false;
				break;
			}
		}
	}
}
