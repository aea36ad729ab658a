using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH
{
  public partial class IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM
  {
    /// <summary>
    /// One user's side of an exchange (MNJMPG… makes its two): the user and room ids, no items
    /// offered yet, not accepted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM(int userId, int roomId)
    {
      this.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP = userId;
      this.roomId = roomId;
      this.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG = new List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
    }
  }
}
