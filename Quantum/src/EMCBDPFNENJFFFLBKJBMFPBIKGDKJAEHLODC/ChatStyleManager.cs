using System;
using System.Collections.Generic;
using System.Data;
using Quantum.Database.Interfaces;

namespace EMCBDPFNENJFFFLBKJBMFPBIKGDKJAEHLODC
{
    /// <summary>
    /// The chat bubble styles by number, read from room_chat_styles; the chat manager holds it and
    /// the chat handler checks a line's colour against it.
    /// </summary>
    public sealed class ChatStyleManager
    {
        private readonly Dictionary<int, FCEEDLEGFLDNEODHIFHMOHHMHIGOPEAJOJCG> _styles = new Dictionary<int, FCEEDLEGFLDNEODHIFHMOHHMHIGOPEAJOJCG>();

        public ChatStyleManager()
        {
            using (IQueryAdapter dbClient = Quantum.QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `name`, `required_right` FROM `room_chat_styles`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    _styles[id] = new FCEEDLEGFLDNEODHIFHMOHHMHIGOPEAJOJCG(id, Convert.ToString(row["name"]), Convert.ToString(row["required_right"]));
                }
            }
        }

        /// <summary>The style of a number; false when there is none.</summary>
        public bool CAFBIABDGOIHCDLDKOKDKNENMIPCANNDPCJM(int id, out FCEEDLEGFLDNEODHIFHMOHHMHIGOPEAJOJCG style)
        {
            return _styles.TryGetValue(id, out style);
        }
    }
}
