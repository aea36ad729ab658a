using System.Linq;
using System.Runtime.CompilerServices;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    public partial class HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO
    {
        /// <summary>
        /// The loaded room category of the given id (the staff pick toggle asks for the configured
        /// one); false, with null, when no enabled category has it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetCategory(int id, out NavigatorCategory category)
        {
            category = _categories.FirstOrDefault(c => c.GetId() == id);
            return category != null;
        }
    }
}
