using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG
{
    public sealed partial class CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI
    {
        /// <summary>
        /// One more mystery box for the user (the new box command; declared nowhere): a box item
        /// of the box's furniture goes into the inventory and the client is told, as Update does
        /// when the user has none; the tracked box (ItemId) stays the one it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMysteryBox()
        {
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA.JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(MysteryBoxBaseId, 0, GetUserId((object)_user), "0");
            if (item == null)
            {
                return;
            }
            AddToInventory(GetInventory((object)_user), (object)item);
            _user.GetClient()?.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI(item));
        }
    }
}
