/*
 * Handles a packet that carries an item id for the sender's current room. The sender must have a
 * non-null user object that reports being in a room. The id is first looked up with
 * LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH, and a hit there always ends the call, sometimes with a
 * reply built from the item's LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI. Only on a miss does it fall
 * back to LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP; if the item found there has a client with a user
 * object, the sender gets a fixed text notice. The static helpers only cast their object argument
 * and forward one call.
 */
namespace KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH
{
    using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
    using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
    using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
    using OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC;
    internal partial class DEOFMCOPMEICBHNPPOLIDFDBIDGMFBFNMEHG : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
{
    // FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() returns the user object that every later step reads,
    // so a session without one is dropped before anything is read from the packet.
    if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO ()==(null ))
    return ;

    if (!IsInRoom (GetHabbo ((object)session )))
    return ;

    // The item id is the only value read from the packet, and both lookups below use it.
    int itemId =packet.PopInt ();
    FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomItem ;
    // GetRoomItemHandler returns the room's GetRoomUserManager() cast to the lookup type, so this
    // try-get and the fallback GetItem both query the object returned by GetRoomUserManager() of
    // the sender's current room.
    if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN )GetRoomItemHandler ((object)((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI )GetHabbo ((object)session )).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC ())).LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH (itemId ,out roomItem ))
    {
    // A found item whose LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK differs from the sender's current
    // room id is ignored, and no reply is sent.
    if (roomItem.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK !=GetCurrentRoomId ((object)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO ()))
    return ;

    if (roomItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI !=(null ))
    session.SendMessage (new OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC.KKNGPFJCDNJMKGGDGPNIEJLCDHCAAGEHCDFJ (roomItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL ,roomItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FHOFFBOGLBENLEMMPAMOPOJOFDGGOFJJOKBO ()));
    // A hit on the first lookup returns here whether or not a reply was sent, so the fallback
    // below runs only for ids that lookup did not find.
    return ;
    }

    // The fallback lookup returns null for an unknown id; that case ends the call at the next
    // check.
    FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item =(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK .BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI )GetItem ((object)((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK .LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP )GetCurrentRoom ((object)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO ())).GetRoomUserManager (),itemId );
    if (item ==null )
    return ;

    if (item.GetClient ()==null )
    return ;

    // GetOwnerClient calls GetClient() again, so the client is first checked for null and then for
    // a user object. The notice goes to the sender, not to the item's client, with 0 as its second
    // argument.
    if (((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN )GetOwnerClient ((object)item )).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO ()!=null )
    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB ("Maybe one day, boo boo." ,0 );
}
/// <summary>
/// The constructor runs the static JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO before gxn. Each static
/// helper after it takes object, casts it to the concrete type and returns the result of one member
/// call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DEOFMCOPMEICBHNPPOLIDFDBIDGMFBFNMEHG (){JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO ();gxn ((object)this );}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo (object session ){return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN )session ).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInRoom (object habbo ){return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD .DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI )habbo ).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomItemHandler (object room ){return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP )room ).GetRoomUserManager ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom (object habbo ){return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD .DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI )habbo ).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItem (object itemHandler ,int itemId ){return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN )itemHandler ).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP (itemId );}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOwnerClient (object item ){return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI )item ).GetClient ();}[System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCurrentRoomId (object habbo ){return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD .DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI )habbo ).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA ();}

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gxn(object instance)
        {
        }
}
}
