/*
 * Partial class members that work over a room and the collection in
 * KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB. Two methods look for users with a client at or next to
 * given tiles and call OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF with kind 9, stopping at the first
 * call that returns true. Other methods read the same collection: they count its values by type,
 * return filtered snapshots, or check whether a nearby item of a listed kind holds a given id key.
 * The placeholder method fills tokens using the room in AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE, and
 * three predicates each test an item's data against one enum value.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM {
   public partial class PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP {
      /// <summary>
      /// Returns false for a null room or item, or when the user manager count is below 1.
      /// Otherwise it checks every tile against every user and stops at the first user that has a
      /// client, gets a helper result below 2 for its position and the tile, and gets true from the
      /// kind-9 call. Once past the first checks, the result is true either way.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool ALOHDCKFCBMOPHJINOLKADOLFNKOMJAOKKCD(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, List<Point> tiles) {
         if (room == null || item == null) {
            return false;
         }
         if (room.GetRoomUserManager().HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE < 1) {
            return false;
         }
         foreach (Point tile in tiles) {
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in room.GetRoomUserManager().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL()) {
               if (user.GetClient() != null) {
                  // The flag BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL picks which of the user's two
                  // coordinate pairs is passed along with tile.X and tile.Y. Because of the &&,
                  // the kind-9 call runs only for users that pass the position test.
                  if (AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL ? user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB : user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL ? user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC : user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, tile.X, tile.Y) < 2 && OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF((HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)9, new object[] { user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), item })) {
                     return true;
                  }
               }
            }
         }
         return true;
      }

      /// <summary>
      /// Unlike the method above, this one does not check room for null. Users come from the game
      /// map's lookup for the tile and are copied with ToList, so the loop walks a separate list.
      /// Each user needs a helper result below 1 and a client before the kind-9 call is made, and
      /// the first call that returns true ends the method.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void EIDIEGBLKKBPNFFFPPNKMIEGKCIAOJIDLEDD(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, Point tile) {
         if (room.GetRoomUserManager().HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE < 1) {
            return;
         }
         List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> users = room.GetGameMap().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL(tile).ToList();
         foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in users) {
            int x = user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL ? user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB : user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
            if (AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(x, user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL ? user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC : user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, tile.X, tile.Y) >= 1) {
               continue;
            }
            if (user.GetClient() == null) {
               continue;
            }
            if (OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF((HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)9, new object[] { bmu(bmt(user)), item })) {
               return;
            }
         }
      }

      /// <summary>
      /// Walks every value of KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB once. total counts all values,
      /// matching counts those of type EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG, and flagged counts
      /// those among them for which bmi returns true, so flagged &lt;= matching &lt;= total.
      /// Example: 5 values, 2 of that type and 1 passing bmi give 5, 2, 1. An empty collection
      /// gives three zeros.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void FNPCOMFIOPEBBMHNPKCLFLBNPJMJGGENFFLJ(out int total, out int matching, out int flagged) {
         total = 0;
         matching = 0;
         flagged = 0;
         using (IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> enumerator = KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values.GetEnumerator()) {
            while (bmm(enumerator)) {
               AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA current = enumerator.Current;
               total++;
               if (!(current is EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)) {
                  continue;
               }
               matching++;
               if (bmi((EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)current)) {
                  flagged++;
               }
            }
         }
      }

      /// <summary>
      /// Returns message unchanged when it has no '%', which skips all later work; message must not
      /// be null. The tokens are filled in order: %usuario% gets userName, %usuariossala% gets the
      /// room's user count, and %onlines% and %itemcount% get values from other helpers. Each
      /// number becomes text by adding an empty string. Example: "Hi %usuario%" with "guest" gives
      /// "Hi guest".
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public string LHLEIBIPOFDEHOAIGNDGCEIOEMNBPAAOEGHO(string userName, string message) {
         if (!message.Contains("%")) {
            return message;
         }
         // If userName is null, string.Replace removes the token instead of throwing.
         message = message.Replace("%usuario%", userName);
         if (message.Contains("%usuariossala%")) {
            message = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(message, "%usuariossala%", AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager().HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE + "");
         }
         if (bnl(message, "%onlines%")) {
            message = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(message, "%onlines%", bmw(bmv(bmf())) + "");
         }
         if (bnl(message, "%itemcount%")) {
            message = message.Replace("%itemcount%", bmy(bmx(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)) + "");
         }
         return message;
      }

      /// <summary>
      /// This and the next two predicates each compare the item's data enum field with one fixed
      /// value: 185, 183 and 182 in turn. The first two reach the data through bms and a cast, and
      /// the third through HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool EGKKEMLMIIICPMHDEGGPCOJDCFNACPICOKBE(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
         return ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bms(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)185;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool IPIJINEFHNCIJCIAHNNKLDNAJGMJHEHLBHFO(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
         return ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bms(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)183;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool NKMELODLJCELPJHNDHFBIIOINCMIFABEMAOE(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
         return item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)182;
      }

      /// <summary>
      /// Builds a filter object that holds this instance and item, then returns a new list of the
      /// collection values its predicate accepts. The list is a snapshot, so later changes to the
      /// collection do not show in it.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> DOHHCHJJHDCOHOPAKCPANHBOOPMNDHCAKACO(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA item) {
         HHNNPKOGGBJICNBNDGMLFJPLGNENFNHLGLDH filter = new HHNNPKOGGBJICNBNDGMLFJPLGNENFNHLGLDH();
         filter.GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC = this;
         filter.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF = item;
         return KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values.Where(filter.HBMLAHILDIFNAAOOLHNOGEHKIHKKPFOBBEMD).ToList();
      }

      /// <summary>
      /// Uses the same filter pattern, but Take(20) runs before OrderBy. The first 20 matches in
      /// collection order are kept and only those are sorted, so the result is not the 20 lowest by
      /// the sort key.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA item) {
         IDFJMGJMLLNNNEPHCGJGMLJOKLCLDBDDILPJ filter = new IDFJMGJMLLNNNEPHCGJGMLJOKLCLDBDDILPJ();
         filter.GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC = this;
         filter.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF = item;
         return KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values.Where(filter.DPNBPPACGNNOFFLDBNEFFKPBPDBOJAJADHEG).Take(20).OrderBy(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.CIPMMANBONAJEKDCAPHAEDJCHOBCBLIOHBDG)
            .ToList();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public IEnumerable<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA item) {
         h iterator = new h(-2);
         iterator.da = this;
         iterator.db = item;
         return iterator;
      }

      /// <summary>
      /// Returns false for a null item, and true at once when bmn gives kind 30. Otherwise it
      /// narrows the at most 20 items from OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI with the filter's
      /// predicate. It returns true only when one of them has kind 26, 27, 28 or 33 and a non-null
      /// map that holds id as a key.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool IMANAGKCPNHDLCJADJKECOLBGOFLAKBIMADP(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA item, int id) {
         MFLLOLIPCOCEHDJNCJPMEJENCKHJAAGJCIHJ filter = new MFLLOLIPCOCEHDJNCJPMEJENCKHJAAGJCIHJ();
         filter.HCIBCJFFNAKFPPABKJJBFNCOOLJLALPFIMOD = item;
         if (filter.HCIBCJFFNAKFPPABKJJBFNCOOLJLALPFIMOD == null) {
            return false;
         }
         if (bmn(filter.HCIBCJFFNAKFPPABKJJBFNCOOLJLALPFIMOD) == (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)30) {
            return true;
         }
         ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> nearby = OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(filter.HCIBCJFFNAKFPPABKJJBFNCOOLJLALPFIMOD).Where(filter.KMHDLPIJOANBMJEGPFBJGLJNKFEJIDAGJDDP).ToList();
         // If no candidates are left, the method returns false before the loop.
         if (nearby == null || !(bmz(nearby) > 0)) {
            return false;
         }
         using (IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> enumerator = nearby.GetEnumerator()) {
            while (bmm(enumerator)) {
               AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA current = enumerator.Current;
               // Kind 27 is read through bmn, while the other three kinds are read through
               // EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO.
               if (current.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)26 || current.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)28 || bmn(current) == (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)27 || current.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)33) {
                  if (current.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() != null && current.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().ContainsKey(id)) {
                     return true;
                  }
               }
            }
         }
         return false;
      }
   }
}
