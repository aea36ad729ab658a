/*
 * Handles a request carrying an item id. The id is read from m and used to look up the item. A
 * message built from the item is sent only when the lookup finds it, a second check on the same id
 * returns false, and a check on the item itself returns true. If any of these fails, the handler
 * returns without sending anything. The constructor runs Init and then fnq.
 */
using System.Runtime.CompilerServices;

namespace FAFFLHGCHJCEMIFNHGHOGHNJMKFEPINBNKBB
{
    partial class HCGNPMOINFELOBDEBOFBHLMJAHABLKLMJBHG : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // This id is read before any lookup, and the same value feeds both lookups below.
            int itemId = m.PopInt();
            JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN item = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().ODHKJBEKAJNHHMHGJJENICJFCNJJFECALJMO(itemId, false, true);
            if (item == null)
                return;

            // A true result here stops the handler even though the item was found.
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().DMDFGDJPFLBNJADKHECMCNEPBJHIBLHANHCM(itemId, true, false))
                return;

            if (!item.ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME())
                return;

            e.SendMessage(new ENHIBPEBLPKNKIEOCKMDDIFHNKPJOEGMBLDH.PBGKMOMGDBFBDFEBFPNBLGDGFDJPKLKOOBIP(item));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HCGNPMOINFELOBDEBOFBHLMJAHABLKLMJBHG()
        {
            Init();
            fnq(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Init()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void fnq(object instance)
        {
        }
    }
}
