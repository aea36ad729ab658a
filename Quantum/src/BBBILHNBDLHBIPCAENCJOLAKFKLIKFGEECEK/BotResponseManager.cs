using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;
using Quantum;
using Quantum.Database.Interfaces;

namespace BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK
{
    /// <summary>
    /// The bots' stored replies (the game's bot replies module, JOCLJD…): for each kind of bot,
    /// the keywords that draw a reply and the reply, read from the bots_responses table when the
    /// game is built.
    /// </summary>
    public sealed class BotResponseManager
    {
        private readonly Dictionary<NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG, List<KeyValuePair<string[], IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE>>> _responses;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BotResponseManager()
        {
            _responses = new Dictionary<NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG, List<KeyValuePair<string[], IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE>>>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `bot_ai`, `chat_keywords`, `response_text`, `response_mode`, `response_beverage` FROM `bots_responses`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    if (!Enum.TryParse(Convert.ToString(row["bot_ai"]), true, out NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG kind))
                        continue;

                    List<int> beverages = new List<int>();
                    foreach (string beverage in Convert.ToString(row["response_beverage"]).Split(','))
                    {
                        if (int.TryParse(beverage, out int beverageId) && beverageId > 0)
                            beverages.Add(beverageId);
                    }

                    if (!_responses.TryGetValue(kind, out List<KeyValuePair<string[], IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE>> list))
                        _responses[kind] = list = new List<KeyValuePair<string[], IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE>>();
                    list.Add(new KeyValuePair<string[], IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE>(
                        Convert.ToString(row["chat_keywords"]).ToLower().Split(','),
                        new IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE(Convert.ToString(row["response_mode"]), Convert.ToString(row["response_text"]), beverages)));
                }
            }
        }

        /// <summary>
        /// The first stored reply of a bot of the kind whose keywords one occurs in the message
        /// (ignoring case); null when none does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE LJLABIGPDFNKLKBIMPDGCILJLGPIOEDIINPI(NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG kind, string message)
        {
            if (message == null || !_responses.TryGetValue(kind, out List<KeyValuePair<string[], IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE>> list))
                return null;

            string text = message.ToLower();
            foreach (KeyValuePair<string[], IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE> response in list)
            {
                foreach (string keyword in response.Key)
                {
                    if (keyword.Length > 0 && text.Contains(keyword))
                        return response.Value;
                }
            }
            return null;
        }
    }
}
