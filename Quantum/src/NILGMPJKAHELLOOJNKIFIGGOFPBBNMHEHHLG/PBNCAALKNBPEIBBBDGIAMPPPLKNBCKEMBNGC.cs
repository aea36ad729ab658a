using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG
{
    /// <summary>
    /// One answer a room word quiz offers: its text and the ids of the users who chose it.
    /// </summary>
    public class PBNCAALKNBPEIBBBDGIAMPPPLKNBCKEMBNGC
    {
        public string EFLHELGDCNFHCKJCDBFKADLCOMAANKJINGPP;
        public List<int> KHGAJOLBDBHEGBFJGLEFPAHONFLALPLONANL;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PBNCAALKNBPEIBBBDGIAMPPPLKNBCKEMBNGC(string text)
        {
            EFLHELGDCNFHCKJCDBFKADLCOMAANKJINGPP = text;
            KHGAJOLBDBHEGBFJGLEFPAHONFLALPLONANL = new List<int>();
        }
    }
}
