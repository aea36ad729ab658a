/*
 * Connects an item to its room's RoomTraxManager. One entry point clears that component and resets
 * the item's text to "0". Another calls Stop or Play depending on IsActive. The main entry point
 * calls Toggle for request 0 or 1 when the caller has rights. The room always comes from the item,
 * never from the session, and static helpers cast untyped objects to the room or RoomTraxManager
 * type before forwarding one call each.
 */
using System.Runtime.CompilerServices;
using JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    internal partial class LMMICIINCIGFJCFCGMEJLHBABMMJLKDDCNMN : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        /// <summary>
        /// Empty body, so this call changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) { }

        /// <summary>
        /// Order matters: the room's component is emptied with Clear first, then the text is set to
        /// "0", then the item is refreshed through the parameterless
        /// GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetItemRoom(item)).IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE().
                Clear();

            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";

            UpdateItemState(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            // Chooses by the component's current state: an active component is stopped and an
            // inactive one is started with Play, so repeated calls alternate between the two.
            if (IsComponentActive(GetRoomComponent(item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD())))
            {
                item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE().Stop();
            }
            else
            {
                // Reaches the same component through GetItemRoom and a cast, instead of the typed
                // accessor used in the branch above.
                ActivateComponent(((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetItemRoom(item)).IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null;

            // The room is read before the rights check but is used only when rights are held.
            room = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();

            // Without rights the call does nothing, whatever the request.
            if (!hasRights)
            {
                return;
            }

            // Only request values 0 and 1 toggle; any other value is ignored. The cast throws if
            // the room's component is not a RoomTraxManager.
            if (request == 0 || request == 1)
            {
                ((JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.RoomTraxManager)GetRoomComponent(room)).Toggle();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LMMICIINCIGFJCFCGMEJLHBABMMJLKDDCNMN()
        {
            // EnsureInitialized runs first, then efv gets the new instance.
            EnsureInitialized();
            efv(this);
        }
        /// <summary>
        /// The per-instance hook the constructor calls; the interactor needs nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void efv(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemRoom(object item)
        {
            // Returns the item's room as an object; callers cast it back to the room type.
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateItemState(object item)
        {
            ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomComponent(object room)
        {
            // Returns the room's component as an object; IsComponentActive and the Toggle call
            // cast it to RoomTraxManager.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComponentActive(object component)
        {
            // Throws InvalidCastException if the component is not a RoomTraxManager.
            return ((JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.RoomTraxManager)component).IsActive();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ActivateComponent(object component)
        {
            ((JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.RoomTraxManager)component).Play();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            // Same static call as the other class's EnsureInitialized.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
