/*
 * Declares part of a Switches type that implements IFurniInteractorType with four empty handlers,
 * so placing, removing, triggering or wired-triggering the item changes nothing in this code. The
 * constructor's only work is passing the new instance to Initialize.
 */
using Quantum.Core.Networking;
using Quantum.Habbo.Rooms.Furni;
using Quantum.Habbo.Rooms.Furni.Interfaces;

namespace Quantum.Habbo.Commands.Items
{
    public partial class Switches : IFurniInteractorType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient Session, Item Item)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient Session, Item Item)
        {
        }
        /// <summary>
        /// Request and HasRights are ignored, and the handler has no effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient Session, Item Item, int Request, bool HasRights)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item Item)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Switches()
        {
            // The instance is handed to Initialize while it is still being constructed.
            Initialize(this);
        }
    }
}
