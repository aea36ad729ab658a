using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    public partial class DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK
    {
        /// <summary>
        /// Every page of the catalog, as the open page command (OpenPageCommand) reads them for a
        /// user (declared nowhere): the command itself skips the disabled ones and those above the
        /// user's rank.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<CatalogPage> GetPages(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
        {
            return _pages.Values;
        }
    }
}
