/*
 * Implements a wired condition that passes only while less time has gone by than a stored limit.
 * The packet handler reads the limit from the client and keeps it as text in StringData. The check
 * parses that text and compares it with the time since a timestamp taken from the room. The two
 * methods share state only through StringData, so the check returns false until it holds a value.
 */
using System;
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

namespace Quantum.HabboHotel.Items.Wired.Boxes.Conditions {
    internal class TimerLessThanBox : BoxBase {
        #region PRIVATE MEMBERS
        private Item _item;
        private string _stringData;
        private string _itemsData;
        #endregion

        #region PUBLIC METHODS


        #region PROPERTY DEFINITIONS


        /// <summary>
        /// The check reaches the room timestamp through Instance, so the constructor sets it before
        /// any check can run.
        /// </summary>
        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }


        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }


        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type {
            get {
                return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionTimeLessThan;
            }
        }


        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }


        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }


        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }


        public bool RequiresCycle {
            get {
                return false;
            }
        }


        public bool IsStackable {
            get {
                return false;
            }
        }


        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

        #endregion

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TimerLessThanBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionTimeLessThan) {
            this.Instance = instance;
            this.Item = item;
            this.SetItems = new ConcurrentDictionary < int, Item > ();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet) {
            // The first integer is read and discarded so the next read lands on the time value;
            // without it the wrong number would be stored.
            packet.PopInt();
            int time = packet.PopInt();
            // Stored as text, for example 10 becomes "10", which the check parses back with
            // int.Parse.
            this.StringData = time.ToString();
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) {
            // Keeps int.Parse from being handed a null or empty string; with no limit set, the
            // condition fails instead of throwing.
            if ( string.IsNullOrEmpty( this.StringData ) ) {
                return false;
            }

            // Dividing by 2.0 keeps the fraction: a stored 7 gives a 3.5 second limit, not the 3
            // that integer division would give.
            int time = int.Parse( this.StringData );
            // Elapsed is measured from the room's timestamp to DateTime.Now, so with a stored 7,
            // an elapsed 4 seconds fails because 4 is not below 3.5.
            TimeSpan elapsed = DateTime.Now - this.Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().HNLOCDOAOBNMHGPECIAEGPAHJGFBOGFIIAFL;
            // The limit is stored in half-second units, so a stored 10 lets the condition pass
            // while under 5 seconds have gone by.
            return elapsed.TotalSeconds < time / 2.0;
        }
    }
}
