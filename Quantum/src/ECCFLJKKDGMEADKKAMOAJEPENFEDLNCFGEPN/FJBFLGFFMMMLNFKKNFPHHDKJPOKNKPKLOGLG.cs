namespace ECCFLJKKDGMEADKKAMOAJEPENFEDLNCFGEPN
{
    /// <summary>
    /// A room's walk-to furniture handler (declared nowhere; written from its one caller): the
    /// room item manager makes it with the id of the first walk-to item placed in the room, and
    /// the room keeps it.
    /// </summary>
    public class FJBFLGFFMMMLNFKKNFPHHDKJPOKNKPKLOGLG
    {
        private readonly int itemId;

        public FJBFLGFFMMMLNFKKNFPHHDKJPOKNKPKLOGLG(int itemId)
        {
            this.itemId = itemId;
        }
    }
}
