/*
 * Drives an item through a start and adjust cycle kept in its HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO
 * string. PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO acts only with rights. Request 1 either zeroes a
 * nonzero FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO, or switches the item on and prods the room's two
 * game objects. Request 2 steps the value up a fixed ladder of seconds.
 * JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH repeats the start path with no session or rights. The
 * static helpers take object and cast it to the concrete item, room or game type before making one
 * call.
 */
namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
  public class HCFCLBJMBCOCDHKNCNHENMMJBLMCHPHFDFJL : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
  {
    /// <summary>
    /// Puts the value back to "30" and pushes it with the (false, true) overload of
    /// GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP; the session is never read.
    /// </summary>
    public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
    {
      item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "30";
      item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
    }

    /// <summary>
    /// Has no body, so calling it leaves the item unchanged.
    /// </summary>
    public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
    {
    }

    public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
    {
      // Without rights, neither request does anything.
      if (!hasRights)
      {
        return;
      }
      if (request == 1)
      {
        // A nonzero FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO, negative included, is zeroed and
        // BMJHPDCDFAOLIINBOKGGEHLHGKLEGALHPBH set; this call then ends without starting anything.
        if (item.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO != 0)
        {
          item.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
          item.BMJIHPDCDFAOLIINBOKGGEHLHGKLEGALHPBH = true;
          return;
        }
        // A value read as 0 or less is replaced by "30" before the item is switched on with
        // KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true).
        if (item.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN() < 1)
        {
          item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "30";
        }
        item.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
        FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
        // The two room checks are independent, so either start call, both of them or neither can
        // run.
        if (HasFirstGame(room))
        {
          StartFirstGame(room.LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA());
        }
        if (room.EOMGBKLCMBOFJBCDBNOPKACEHLFJAELCIOKA())
        {
          StartSecondGame(GetSecondGame(room));
        }
        // After any starts, the room's PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF object always gets
        // code 7 with a null argument.
        room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)7, null);
      }
      else if (request == 2)
      {
        // Only a positive value blocks adjusting; a negative one, which request 1 would zero, lets
        // this branch run.
        if (item.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO > 0)
        {
          return;
        }
        item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GIAKFGNDNFLDDEDMENCHMFCCMFFGLKLLPGMM(true);
        int seconds = GetTimerValue(item);
        // Moves to the next preset above the current value: 45 becomes 60, 30 becomes 60 and 300
        // becomes 600, while 600 or more, like anything below 30, lands on 30.
        if (seconds < 30)
        {
          seconds = 30;
        }
        else if (seconds < 60)
        {
          seconds = 60;
        }
        else if (seconds < 120)
        {
          seconds = 120;
        }
        else if (seconds < 180)
        {
          seconds = 180;
        }
        else if (seconds < 300)
        {
          seconds = 300;
        }
        else if (seconds < 600)
        {
          seconds = 600;
        }
        else
        {
          seconds = 30;
        }
        // Stored as text, then pushed with the parameterless overload instead of the (false, true)
        // one.
        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = seconds.ToString();
        item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
      }
    }

    /// <summary>
    /// Follows the request 1 start path without a rights check and with a "300" default instead of
    /// "30". It calls UpdateItem before the room is touched. It does nothing while
    /// FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO is positive or IsItemLocked is true.
    /// </summary>
    public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
    {
      if (item.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO > 0)
      {
        return;
      }
      if (IsItemLocked(item))
      {
        return;
      }
      if (item.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN() <= 0)
      {
        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "300";
      }
      item.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
      UpdateItem(item);
      FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
      if (HasFirstGame(room))
      {
        StartFirstGame(room.LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA());
      }
      if (room.EOMGBKLCMBOFJBCDBNOPKACEHLFJAELCIOKA())
      {
        StartSecondGame(GetSecondGame(room));
      }
      room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)7, null);
    }

    public HCFCLBJMBCOCDHKNCNHENMMJBLMCHPHFDFJL()
    {
      JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }

    /// <summary>
    /// Each helper casts its object argument, so passing a different type throws
    /// InvalidCastException at the cast.
    /// </summary>
    internal static bool HasFirstGame(object room)
    {
      return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).ENHLJEPDEEAPKOCMKOEMCNJMPEMLPEBLPOMB();
    }

    internal static void StartFirstGame(object game)
    {
      ((CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD.BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD)game).ODNGOOKNAECPNOJJNNMDDNHEKDOEMGCOABHH();
    }

    internal static object GetSecondGame(object room)
    {
      return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB();
    }

    internal static void StartSecondGame(object game)
    {
      ((CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)game).FHHEDGJGMKOFFJIIDBHEHOFDGPCOBAEKFJKH();
    }

    /// <summary>
    /// Returns the same NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN value that the start paths compare
    /// against 1 and 0.
    /// </summary>
    internal static int GetTimerValue(object item)
    {
      return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN();
    }

    internal static bool IsItemLocked(object item)
    {
      return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).MMAFKEEGGAFALMNLIHIFCLEDCOCJDJHABHMF();
    }

    internal static void UpdateItem(object item)
    {
      ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
    }
  }
}
