/*
 * Placing, removing and wired triggering do nothing here. Only OnTrigger does work, and only for a
 * session that has rights and an item registered in its room's wired set. It sets ExtraData to
 * "1", pushes a state update, then sends at most one configuration packet chosen by the box's
 * kind. The constructor calls RuntimeGuard.Check before RegisterInstance.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms.Furni.Wired;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Wired;
using Quantum.Utilities;

namespace Quantum.Core
{
    public partial class InteractorWired : IFurniInteractor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient session, Item item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient session, Item item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient session, Item item, int request, bool hasRights)
        {
            // A null session, a null item or a caller without rights gets no reply and causes no
            // state change.
            if (session == null)
            {
                return;
            }

            if (item == null)
            {
                return;
            }

            if (!hasRights)
            {
                return;
            }

            IWiredItem box;
            // Items that the room's wired collection does not hold are ignored before their state
            // is touched.
            if (!item.GetRoom().GetWired().TryGet(item.Id, out box))
            {
                return;
            }

            // The state is set before any box-type check, so the add-on and game start or end
            // boxes, which open no dialog, still get "1".
            item.ExtraData = "1";
            item.UpdateState(false, true);
            item.RequestUpdate(2, true);

            WiredBoxType boxType = box.GetBoxType();
            if (boxType == WiredBoxType.AddonRandomEffect || boxType == WiredBoxType.AddonUnseenEffect)
            {
                return;
            }

            if (boxType == WiredBoxType.TriggerGameStarts || boxType == WiredBoxType.TriggerGameEnds)
            {
                return;
            }

            // Editor clients receive only the box's item id, and only for request 0. Other
            // requests fall through to the standard dialogs.
            if (session.UsesWiredEditor() && request == 0)
            {
                session.SendPacket(new WiredEditorComposer(box.GetItem().Id));
                return;
            }

            // Trigger, effect and condition are tested in that order, and the first match sends
            // its dialog. Triggers also get the incompatible effects on their tile, and effects
            // get the incompatible triggers.
            if (item.GetRoom().GetWired().IsTrigger(item))
            {
                session.SendPacket(new WiredTriggerConfigComposer(session, box, WiredHelper.GetIncompatibleEffects(item.GetRoom().GetWired().GetBoxesOnSameTile(box), item.GetRoom().GetWired().GetEffectsOnSameTile(box))));
                return;
            }

            if (item.GetRoom().GetWired().IsEffect(item))
            {
                session.SendPacket(new WiredEffectConfigComposer(session, box, WiredHelper.GetIncompatibleTriggers(item.GetRoom().GetWired().GetBoxesOnSameTile(box), box)));
                return;
            }

            // An item of none of these kinds gets no packet, although its state was already
            // changed.
            if (item.GetRoom().GetWired().IsCondition(item))
            {
                session.SendPacket(new WiredConditionConfigComposer(session, box));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InteractorWired()
        {
            RuntimeGuard.Check();
            RegisterInstance(this);
        }
    }
}
