/*
 * Stores a pair of integers from a client packet as "first;second" string data and, when
 * evaluated, passes only if a freshly drawn random number lies between them, bounds included. The
 * packet handler must run first for the range to apply; until string data is set, evaluation
 * always passes.
 */
namespace Quantum.Items.Wired.Conditions
{
    using System;
    using System.Collections.Concurrent;
    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
    using Quantum.Utilities;
    using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
    using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

    internal class RandomChanceBox : BoxBase
    {
        /// <summary>
        /// Registers the box with the base class under the random-chance condition type.
        /// </summary>
        public RandomChanceBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionRandomChance) { }

        public Room GetInstance() { return GetRoom(); }
        public void SetInstance(Room e) { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e); }
        public Item GetItem() { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); }
        public void SetItem(Item e) { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(e); }
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP GetBoxType() { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionRandomChance; }
        public ConcurrentDictionary<int, Item> GetSetItems() { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); }
        public void SetSetItems(ConcurrentDictionary<int, Item> e) { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(e); }
        public string GetStringData() { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); }
        public void SetStringData(string e) { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(e); }
        public bool IsEffect() { return false; }
        public bool IsTrigger() { return false; }
        public bool GetBoolData() { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); }
        public void SetBoolData(bool e) { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(e); }
        public string GetItemsData() { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); }
        public void SetItemsData(string e) { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(e); }

        /// <summary>
        /// Reads the range bounds from a configuration packet and replaces any earlier range.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket e)
        {
            // The first integer is discarded so the next two reads yield the bounds.
            e.PopInt();
            int l = ReadInt(e);
            int s = ReadInt(e);
            // For example, reads of 10 and 50 store "10;50".
            SetStringData($"{l};{s}");
        }

        /// <summary>
        /// Draws a new random value on each call; the arguments are ignored.
        /// </summary>
        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            if (!string.IsNullOrEmpty(GetStringData()))
            {
                int s = ParseInt(GetStringData().Split(';')[0]);
                int m = ParseInt(GetStringData().Split(';')[1]);

                int k = System.Convert.ToInt32(RandomNumber.GetRandom());
                // With "10;50", a draw of 30 passes and 60 fails; 10 and 50 themselves pass.
                if (k < s || k > m)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the argument is not a ClientPacket.
        /// </summary>
        internal static int ReadInt(object e) { return ((ClientPacket)e).PopInt(); }
        /// <summary>
        /// int.Parse throws FormatException when a stored part is not a whole number.
        /// </summary>
        internal static int ParseInt(object e) { return int.Parse((string)e); }
    }
}
