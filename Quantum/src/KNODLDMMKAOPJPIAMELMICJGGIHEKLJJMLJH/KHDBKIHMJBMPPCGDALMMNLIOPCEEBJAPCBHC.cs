/*
 * Handles a packet that moves an item to a new tile and rotation in the sender's room. The sender
 * must be in a room that the room manager resolves and that passes
 * NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ; if that check fails, the sender gets composer code 1. The
 * packet is then read as item id, X, Y and rotation, in that order. A tile that
 * JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC rejects gets code 4. Otherwise the game map moves the item
 * and its fields are rewritten. Point comes from System.Drawing and carries the old and new tiles
 * into MoveItemOnMap.
 */
using System.Drawing;

namespace KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH
{
    using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
    using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
    using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
    using OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC;
    internal partial class KHDBKIHMJBMPPCGDALMMNLIOPCEEBJAPCBHC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
{
    FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room ;
    FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item ;

    // The user object's room flag is checked before the room is resolved by id, so a user outside
    // any room never reaches the room manager.
    if (!((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI )GetHabbo ((object)session )).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN ())
    return ;

    // GetGame reads a static accessor and GetRoomManager pulls the room manager from it. The
    // try-get fails for a room id the manager does not hold, and the packet is then ignored.
    if (!((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM )GetRoomManager (GetGame ())).FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI )GetHabbo ((object)session )).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA (),out room ))
    return ;

    // The arguments are the session, true and false. Failing this check sends composer code 1 and
    // stops before any packet field is read.
    if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ (session,true,false ))
    {
    SendComposer ((object)session ,(object)new LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO.CIKMMKCDLBNGIGONEICBIPJJLEJIKCPFCAMK (1 ));
    return ;
    }

    int itemId =packet.PopInt ();
    // Both lookups go to the object from GetRoomUserManager(), with the first through the handler
    // cast. The call returns only when both miss; a hit on the first skips the second.
    if (!((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN )GetRoomItemHandler ((object)room )).LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH (itemId,out item )
        && !room.GetRoomUserManager ().ENCKCCNDBDJLIGNEKFNGMFAMGKDCILDCECLO (itemId,out item ))
    return ;

    // A lookup can report success and still give a null item, so this guard is kept separate from
    // the try-gets.
    if (item ==null )
    return ;

    // X and Y must be read before rotation because the packet is consumed in order. The height
    // query between them reads nothing from the packet.
    int newX =PopInt ((object)packet );
    int newY =PopInt ((object)packet );
    double height =room.GetGameMap ().MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD (newX ,newY );
    int rotation =packet.PopInt ();

    // On a rejected tile the item's KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH flag is still set to true
    // before code 4 is sent and the call returns.
    if (!room.GetGameMap ().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC (newX ,newY ,true ))
    {
    item.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH =true ;
    session.SendMessage (new LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO.CIKMMKCDLBNGIGONEICBIPJJLEJIKCPFCAMK (4 ));
    return ;
    }

    // The old coordinate from AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() is taken before the
    // coordinate fields below are overwritten. Moving these writes above this call would change
    // what the map receives as the source tile.
    MoveItemOnMap ((object)room.GetGameMap (),item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN (),new Point (newX ,newY ),(object)item );
    // Both rotation fields get the same popped value; the value is not range-checked here.
    item.EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM =rotation ;
    item.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC =rotation ;
    item.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH =true ;
    item.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK =newX ;
    item.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ =newY ;
    // The stored height is the map's value for (newX, newY) computed before the tile check, not a
    // value sent by the client.
    item.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM =height ;

    // Only items with a non-null LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI are marked Updated, and only
    // then is BEEKMAHMBFDLBCMEMGABMNJOJPBECEACEJLK called on the room's user manager.
    if (item.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI !=null )
    {
    item.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI .GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK =IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.Updated ;
    room.GetRoomUserManager ().BEEKMAHMBFDLBCMEMGABMNJOJPBECEACEJLK ();
    }
}



/// <summary>
/// The constructor runs InitializeHandler, which calls the same static
/// JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO, before gxg. The static helpers after it each cast their
/// object arguments and forward one call; PopInt pops from the same packet the handler reads
/// directly, so it advances the same read position.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  KHDBKIHMJBMPPCGDALMMNLIOPCEEBJAPCBHC (){InitializeHandler ();gxg ((object)this );}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo (object session ){return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN )session ).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGame (){return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomManager (object game ){return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO )game ).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendComposer (object session ,object composer){((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN )session ).SendMessage ((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK )composer );}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomItemHandler (object room ){return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP )room ).GetRoomUserManager ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int PopInt (object packet ){return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM )packet ).PopInt ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveItemOnMap (object gameMap ,Point oldCoordinate ,Point newCoordinate ,object item){((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC )gameMap ).GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN (oldCoordinate ,newCoordinate ,(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI )item );}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeHandler (){JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO ();}

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gxg(object instance)
        {
        }
    }
}
