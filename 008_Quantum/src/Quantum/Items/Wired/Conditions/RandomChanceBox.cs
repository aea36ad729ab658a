namespace Quantum.Items.Wired.Conditions
{
    using System;
    using System.Collections.Concurrent;
    using Quantum.Items.Wired;
    using Quantum.Utilities;
    using Quantum.Rooms;
    using Quantum.Items;
    using Quantum.Communication.Packets.Incoming;

    /// <summary>
    /// Wired condition that passes when a random draw falls inside the saved bounds; with no saved
    /// data it always passes.
    /// </summary>
    internal class RandomChanceBox : IWiredItem
    {
        private Room instance;
        private Item item;
        private ConcurrentDictionary<int, Item> setItems;
        private string stringData;
        private bool boolData;
        private string itemsData;

        public Room GetInstance() { return instance; }
        public void SetInstance(Room e) { instance = e; }
        public Item GetItem() { return item; }
        public void SetItem(Item e) { item = e; }
        public WiredBoxType GetBoxType() { return WiredBoxType.ConditionRandomChance; }
        public ConcurrentDictionary<int, Item> GetSetItems() { return setItems; }
        public void SetSetItems(ConcurrentDictionary<int, Item> e) { setItems = e; }
        public string GetStringData() { return stringData; }
        public void SetStringData(string e) { stringData = e; }
        public bool IsEffect() { return false; }
        public bool IsTrigger() { return false; }
        public bool GetBoolData() { return boolData; }
        public void SetBoolData(bool e) { boolData = e; }
        public string GetItemsData() { return itemsData; }
        public void SetItemsData(string e) { itemsData = e; }

        public void HandleSave(ClientPacket e)
        {
            // The leading integer is read and dropped so that the two bounds that follow are read
            // from the right position.
            e.PopInt();
            int l = ReadInt(e);
            int s = ReadInt(e);
            // Stored as "first;second". Execute splits on ';' and reads both parts, so this format
            // must stay in step with it.
            SetStringData($"{l};{s}");
        }

        public bool Execute(params object[] Params)
        {
            if (!string.IsNullOrEmpty(GetStringData()))
            {
                // The first saved value is the lower bound and the second is the upper bound, both
                // inclusive. For example, "10;40" passes a draw of 10 through 40.
                int s = ParseInt(GetStringData().Split(';')[0]);
                int m = ParseInt(GetStringData().Split(';')[1]);

                int k = System.Convert.ToInt32(RandomNumber.GetRandom());
                if (k < s || k > m)
                {
                    return false;
                }
            }
            return true;
        }

        internal static int ReadInt(object e) { return ((ClientPacket)e).PopInt(); }
        internal static int ParseInt(object e) { return int.Parse((string)e); }
    }
}
