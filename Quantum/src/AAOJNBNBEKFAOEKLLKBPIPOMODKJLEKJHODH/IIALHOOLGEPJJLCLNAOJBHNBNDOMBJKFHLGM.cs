/*
 * Holds an id, a room id, a list and an enabled flag, and resolves the matching room user and
 * client on demand through the static entry point. Both lookups key on
 * CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, so it must be set before either is called. Neither result
 * is cached, so each call repeats the lookup.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH
{
  public partial class IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM
  {
    /// <summary>
    /// Key for both the room-user lookup and the client lookup.
    /// </summary>
    public int CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
    /// <summary>
    /// Selects which room GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN searches.
    /// </summary>
    private readonly int roomId;
    public List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG;
    private bool enabled;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool GGLNBBNIJCKBHPBMKILONHCIBCILKGPNBOIA() => this.enabled;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ILOJAPNLLPODGGNPEHOMLGFHKBDKABBAJCDF(bool e) => this.enabled = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN()
    {
      LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e;
      // If the try-get finds no room for roomId, this returns null without reading e. Otherwise it
      // asks that room's user manager for the entry keyed by the id.
      return !ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(this.roomId, out e) ? (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI) null : e.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(this.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN GetClient() => (JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(this.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);
  }
}
