using System.CodeDom.Compiler;
using System.Drawing.Drawing2D;
using System.Runtime.ExceptionServices;
namespace Interactors
{
	public class InteractorSpinningBottle : IFurniInteractor
	{
		public void OnPlace(GameClients.GameClient session, Items.Item item)
		{
			// Placing always resets to the idle state.
			item.ExtraData = "0";
			item.UpdateState(true, false);
		}

		public void OnRemove(GameClients.GameClient session, Items.Item item)
		{
			item.ExtraData = "0";
		}

		public void OnTrigger(GameClients.GameClient session, Items.Item item, int request, bool hasRights)
		{
			// "-1" marks a spin in progress, so a second use during the spin is ignored.
			if (item.ExtraData != "-1")
			{
				item.ExtraData = "-1";
				item.UpdateState(false, true);
				// Schedules the follow-up update that ends the spin after the timed delay.
				item.RequestUpdate(3, true);
			}
		}

		public void OnWiredTrigger(Items.Item item)
		{
			if (item.ExtraData != "-1")
			{
				item.ExtraData = "-1";
				item.UpdateState(false, true);
				item.RequestUpdate(3, true);
			}
		}

		public InteractorSpinningBottle()
		{
			RuntimeGuard.Loader.Initialize();
		}
	}
}
