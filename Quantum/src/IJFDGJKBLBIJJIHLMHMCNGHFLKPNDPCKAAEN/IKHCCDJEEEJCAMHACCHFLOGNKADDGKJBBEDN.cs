using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN
{
    /// <summary>
    /// The bans (the game's module 04): a ban placed on a user name or a machine is written to the
    /// bans table under its stored type name (BanTypeUtility), lasting the given seconds from now;
    /// the callers close the banned session themselves.
    /// </summary>
    public partial class IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PHBIOBIGPIABGJIAOAPCIKJNIOGPEBKHGLDF(string moderator, ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP type, string value, string reason, double length)
        {
            double now = QuantumEnvironment.GetUnixTimestamp();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `bans` (`bantype`, `value`, `reason`, `expire`, `added_by`, `added_date`) VALUES (@type, @value, @reason, @expire, @moderator, @now)");
                dbClient.AddParameter("type", Quantum.Moderation.BanTypeUtility.GetBanTypeName(type == ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP.Machine ? Quantum.Moderation.BanType.Machine : Quantum.Moderation.BanType.User));
                dbClient.AddParameter("value", value);
                dbClient.AddParameter("reason", reason);
                dbClient.AddParameter("expire", now + length);
                dbClient.AddParameter("moderator", moderator);
                dbClient.AddParameter("now", now);
                dbClient.RunQuery();
            }
        }
    }
}
