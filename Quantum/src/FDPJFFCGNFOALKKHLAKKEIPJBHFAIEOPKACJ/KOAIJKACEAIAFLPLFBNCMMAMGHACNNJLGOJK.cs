/*
 * Toggles an item's HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO string between "-1" and "0". A user
 * standing next to the item sets "-1" with code 3, and JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH sets
 * it unconditionally with code 4. DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM and
 * LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM bring a "-1" back to "0". The static helpers cast object
 * arguments to the item, room and client types before one call each.
 */
namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
  public class KOAIJKACEAIAFLPLFBNCMMAMGHACNNJLGOJK : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
  {
    public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
    {
      // Only a "-1" is reset, to "0", and KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true) is called;
      // any other value is left as it is.
      if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "-1")
      {
        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
        SetItemFlag(item, true);
      }
    }

    public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
    {
      // Performs the same reset without touching the flag or pushing an update.
      if (StringsEqual(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "-1"))
      {
        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
      }
    }

    public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
    {
      FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = null;
      // The user is looked up in the item's room only when a session exists; with no session or no
      // matching user the call ends here.
      if (session != null)
      {
        user = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetRoom(item)).GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetUserId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
      }
      if (user == null)
      {
        return;
      }
      // Position (KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD, JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA) is
      // checked against the user's two coordinates; if the tiles don't touch, the call ends.
      if (!AreTilesTouching(GetItemX(item), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
      {
        return;
      }
      // While the value is already "-1", every request is ignored, including -1, so it can only
      // leave that state through the other methods.
      if (!StringsDiffer(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "-1"))
      {
        return;
      }
      // Any request but -1 sets "-1" and sends code 3; request -1 sets "0" with the plain update
      // and no code.
      if (request != -1)
      {
        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "-1";
        item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
        item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(3, true);
      }
      else
      {
        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
        UpdateItem(item);
      }
    }

    public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
    {
      // Unlike the user path, there is no session, position or request check; it sends code 4
      // where the user path sends 3.
      if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "-1")
      {
        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "-1";
        item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
        item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(4, true);
      }
    }

    public KOAIJKACEAIAFLPLFBNCMMAMGHACNNJLGOJK()
    {
      Initialize();
    }

    internal static void SetItemFlag(object item, bool value)
    {
      ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(value);
    }

    /// <summary>
    /// Both sides are cast to string before == or !=, so text is compared rather than references;
    /// null matches only null.
    /// </summary>
    internal static bool StringsEqual(object first, object second)
    {
      return (string)first == (string)second;
    }

    internal static object GetRoom(object item)
    {
      return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
    }

    internal static int GetUserId(object client)
    {
      return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)client).GetId();
    }

    internal static int GetItemX(object item)
    {
      return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
    }

    internal static bool AreTilesTouching(int x1, int y1, int x2, int y2)
    {
      return FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(x1, y1, x2, y2);
    }

    internal static bool StringsDiffer(object first, object second)
    {
      return (string)first != (string)second;
    }

    internal static void UpdateItem(object item)
    {
      ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
    }

    internal static void Initialize()
    {
      JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }
  }
}
