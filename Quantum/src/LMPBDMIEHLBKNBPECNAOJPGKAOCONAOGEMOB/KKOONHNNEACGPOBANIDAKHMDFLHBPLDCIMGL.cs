using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;

namespace LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB
{
    /// <summary>
    /// Builds one batch of statements with their parameters and runs it on a connection: a
    /// statement head, then one row of values per call, the last one closing the statement.
    /// </summary>
    public class KKOONHNNEACGPOBANIDAKHMDFLHBPLDCIMGL
    {
        private readonly StringBuilder _query = new StringBuilder();
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML(string text)
        {
            _query.Append(text);
        }

        /// <summary>
        /// Adds one row of values; the last row ends the statement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML(string values, bool last)
        {
            _query.Append('(').Append(values).Append(')').Append(last ? ';' : ',');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(string name, object value)
        {
            _parameters[name] = value;
        }

        /// <summary>
        /// Runs the batch on the connection and starts a new, empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task PDJJLIMJBCIIEMBALKAENFOHPJPLDAAEHGPD(CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK connection)
        {
            connection.SetQuery(_query.ToString());
            foreach (KeyValuePair<string, object> parameter in _parameters)
                connection.AddParameter(parameter.Key, parameter.Value);
            _query.Clear();
            _parameters.Clear();
            await connection.RunQueryAsync().ConfigureAwait(false);
        }
    }
}
