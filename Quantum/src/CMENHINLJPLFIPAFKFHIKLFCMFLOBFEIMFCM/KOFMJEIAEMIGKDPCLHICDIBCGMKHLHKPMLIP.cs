using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM
{
    /// <summary>
    /// The room competitions (the game's module 30): the enabled room_competitions rows, loaded with
    /// the room manager at start-up (the rooms entered in them loaded too), the first competition
    /// (navigator, room lists) and a competition by its name.
    /// </summary>
    public class KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP
    {
        private readonly Dictionary<string, OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO> _competitions = new Dictionary<string, OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM roomManager)
        {
            // Cleared first, so a second call reloads.
            _competitions.Clear();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM room_competitions");
                DataTable table = dbClient.GetTable();
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Rows not enabled never reach the competitions.
                        if (!QuantumEnvironment.EnumToBool(Convert.ToString(row["enabled"])))
                        {
                            continue;
                        }
                        string name = Convert.ToString(row["campaignname"]);
                        _competitions.Add(name, new OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO(name, Convert.ToInt32(row["votesperday"]), Convert.ToString(row["requireditems"])));
                    }
                }
            }
            // The rooms load once the query connection is given back.
            foreach (OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO competition in _competitions.Values)
            {
                competition.LoadRooms(roomManager);
            }
        }

        /// <summary>
        /// The first competition loaded, or null when none is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO MDPLGPJCMONFDLOEHGOCDBADNMJFJOKALMAK()
        {
            return _competitions.Values.FirstOrDefault();
        }

        /// <summary>
        /// The competition of the name, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO OPHMFDIMKFKCCPIHLNHGFHDEFBJDEDCPPIBA(string name)
        {
            _competitions.TryGetValue(name, out OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO competition);
            return competition;
        }
    }
}
