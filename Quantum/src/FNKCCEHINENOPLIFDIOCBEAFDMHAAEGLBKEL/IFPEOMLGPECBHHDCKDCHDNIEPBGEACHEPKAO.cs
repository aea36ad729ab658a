/*
 * Holds an integer key and a definition object, along with other values. It resolves the key
 * against a lookup object reached through a static call chain. It also joins the key, two values
 * read from the definition and the fourth field's integer value into one string, separated by the
 * control character 5. The static helpers take plain object arguments and cast them inside, so
 * passing the wrong type fails with an InvalidCastException at run time.
 */
using System;
using System.Linq;

namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    public class IFPEOMLGPECBHHDCKDCHDNIEPBGEACHEPKAO
    {
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        public readonly PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
        public EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
        public HCJMOEFMCIPAHCFHLDDPDCIMDAFAPDHHPKLP DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD;
        public int JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN GetClient() {
            // The key field is the id given to the lookup, and the entry it returns is cast, so an
            // entry of any other type throws here.
            return (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)LookupEntry((object)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE(), this.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string BPMGMCPJBKBGOLFEPNBOBDBFDIIEEOKJFLIN()
		{
			// string.Join calls ToString on each element and writes null elements as empty text,
			// so a null value still keeps its slot. Readers split on character 5 and depend on
			// this field order, and a value whose text contains that character would shift every
			// later field.
			string serialized = string.Join(Convert.ToChar(5).ToString(), new object[]{this.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, this.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), GetLook((object)this.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI), (int)this.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL});
			
			return serialized;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadDefinitionNumber(object definition) {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)definition).GetId();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LookupEntry(object source, int id) {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)source).EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(id);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLook(object definition) {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)definition).Look;
        }
    }
}
