using System.Data;
using System.Threading.Tasks;
using Quantum.Database.Interfaces;

namespace BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ
{
    /// <summary>
    /// IRegularQueryAdapter under the names the obfuscated code calls it by.
    /// </summary>
    public interface DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG : IRegularQueryAdapter
    {
        void IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE(string query);

        void EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(string name, object value);

        DataTable KAMPFHMAIDBEGJOOCOKEDHOBHHGHOPPPMMMG();

        DataRow KFNPLFECDGFFFIKJLBNLGINBFMKOPNJMHCOO();

        void MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA(string query);

        Task HMOJDMFHCNFINELBGGJBKOPHKCNNMBNINNBN(string query);
    }

    /// <summary>
    /// IQueryAdapter under the names the obfuscated code calls it by.
    /// </summary>
    public interface CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK : IQueryAdapter, DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG
    {
        void MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
    }
}
