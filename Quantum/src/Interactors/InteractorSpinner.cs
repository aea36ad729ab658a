using Items;
using GameClients;
namespace Interactors
{
    /// <summary>
    /// Class InteractorSpinner.
    /// Implements the <see cref="Interactors.IFurniInteractor" />
    /// </summary>
    /// <seealso cref="Interactors.IFurniInteractor" />
    public class InteractorSpinner : IFurniInteractor
    {
        #region Instance methods
        /// <summary>
        /// Called when the item is placed.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="item">The item.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient session, Item item)
        {
            // The item always starts from the neutral state "0" when placed.
            item.ExtraData = "0";
        }
        /// <summary>
        /// Called when the item is removed.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="item">The item.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient session, Item item)
        {
        }
        /// <summary>
        /// Called when a user triggers the item.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="item">The item.</param>
        /// <param name="request">The request.</param>
        /// <param name="hasRights">if set to <c>true</c> [has rights].</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient session, Item item, int request, bool hasRights)
        {
            // Only users with room rights can start the spin. Ownership alone is not enough.
            if (!hasRights)
            {
                return;
            }
            // "-1" marks a spin that is still in progress. A second trigger during the spin is
            // ignored, so it cannot restart or stack scheduled updates.
            if (item.ExtraData == "-1")
            {
                return;
            }

            // The rolling state is stored and broadcast first. After that, a later update is
            // requested for 10, and that update presumably sets the final result.
            item.ExtraData = "-1";
            item.UpdateState(false, true);
            item.RequestUpdate(10, true);
        }
        /// <summary>
        /// Called when a wired effect triggers the item.
        /// </summary>
        /// <param name="item">The item.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item item)
        {
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="InteractorSpinner"/> class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InteractorSpinner()
        {
            Protection.Runtime.Initialize();
        }
    }
}
