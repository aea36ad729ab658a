using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK
{
    /// <summary>
    /// A bot's stored reply to what a user says: how it answers (say, shout or whisper), the text,
    /// and the drinks it may hand over.
    /// </summary>
    public class IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE
    {
        private readonly string _responseType;
        private readonly string _responseText;
        private readonly List<int> _beverageIds;

        public IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE(string responseType, string responseText, List<int> beverageIds)
        {
            _responseType = responseType;
            _responseText = responseText;
            _beverageIds = beverageIds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string JOALACFNNMJGOGPPKGEABFMGAHLOBIGAKNOH()
        {
            return _responseType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED()
        {
            return _responseText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int> PGDEKLEEKFFFHBAPKOKBFDDIFFAAPPGLPCII()
        {
            return _beverageIds;
        }
    }
}
