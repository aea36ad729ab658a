/*
 * Holds a condition's settings and checks whether each selected room item that is still in the
 * room has a user on it. The stored values are a room, a linked item, a set of selected items
 * keyed by their id, and string and bool values. The parse method refills the selected set from a
 * message, and it looks each id up through the room's item lookup, so the room must be set before
 * it runs. The check reads that set together with the room's user list. The other members only
 * store or return fields.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    class FEBKMELJBAMMLNACHCMLDPMCBIPOFDNBMOGG : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP item;
        LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF linkedItem;
        /// <summary>
        /// Keyed by each item's id, so a given item appears at most once.
        /// </summary>
        ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
        string stringData;
        bool boolData;
        string itemsData;
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() { return item; }
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) { this.item = e; }
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() { return linkedItem; }
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) { this.linkedItem = e; }
        /// <summary>
        /// Reports this condition's kind as the ConditionFurniHasUsers value, whatever the other
        /// fields hold.
        /// </summary>
        public global::NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() { return global::NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionFurniHasUsers; }
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() { return setItems; }
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) { this.setItems = e; }
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() { return stringData; }
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) { this.stringData = e; }
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() { return false; }
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return false; }
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() { return boolData;
        }
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) { this.boolData = e; }
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() { return itemsData; }
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) { this.itemsData = e; }
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            int count; int index; LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected;
            // The leading int and string are read and discarded only to move past them to the item
            // count.
            e.PopInt();
            e.PopString();
            // Clearing replaces the earlier selection instead of merging into it. A count of zero
            // leaves the set empty, which the check treats as met.
            if (this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
            {
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }
            count = e.PopInt();
            for (index = 0; index < count; index++)
            {
                // Ids with no matching room item are dropped, and TryAdd ignores a repeated id.
                // For example, ids 5, 5 and 9, with 9 not in the room, leave one entry.
                selected = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)this.GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(e.PopInt());
                if (selected != null)
                {
                    this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
                }
            }
        }
        /// <summary>
        /// The arguments are ignored. The check returns false as soon as one selected item that is
        /// still in the room has no user on it. Items no longer in the room are skipped, and an
        /// empty set returns true.
        /// </summary>
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF standingOn = null;
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected in this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
            {
                // A selected item whose id the room no longer finds cannot fail the check.
                if ((selected != null) && GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                {
                    bool found = false;
                    foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in ((global::FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)this.GetRoom().GetRoomUserManager()).BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
                    {
                        // Users for whom the lookup returns no item are skipped.
                        standingOn = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)user.FCKIJGHGGGKNHPMCOEOFBMNJFNGIOPGKJKKK(this.GetRoom());
                        if (standingOn == null) continue;
                        // A user counts only when the item matches the selected id and the item's
                        // returned collection also contains the value the user reports.
                        if (standingOn.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO && standingOn.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().Contains(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()))
                        {
                            found = true;
                            break;
                        }
                    }
                    // One selected item without a matching user fails the whole condition at once.
                    if (!found) return false;
                }
            }
            return true;
        }
    }
}
