/*
 * Keeps a scoreboard item's displayed number as text in its ExtraData, seeding it from the room
 * game manager's points on placement, changing it on user requests or wired triggers, and pushing
 * each change with UpdateState; boards with a team also broadcast user changes to the room.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing.Drawing2D;
using System.Runtime.ExceptionServices;
using System.Linq;
namespace Interactors
{
	public partial class InteractorScoreboard : IFurniInteractor
	{
		public void OnPlace(GameClients.GameClient session, Items.Item item)
		{
			if (item.Team == Team.None)
			{
				return;
			}
			int[] points = item.GetRoom().GetGameManager().GetPoints();
			// The team's integer value indexes the points array, so a team value of 2 reads
			// points[2].
			item.ExtraData = points[System.Convert.ToInt32(item.Team)].ToString();
			item.UpdateState(false, true);
		}

		public void OnRemove(GameClients.GameClient session, Items.Item item)
		{
		}

		public void OnTrigger(GameClients.GameClient session, Items.Item item, int request, bool hasRights)
		{
			if (!hasRights)
			{
				return;
			}
			int value = 0;
			// Unparseable or empty ExtraData leaves value at 0.
			int.TryParse(item.ExtraData, out value);
			if (request == 1)
			{
				value++;
			}
			else if (request == 2)
			{
				// A count of 0 stays at 0 rather than going to -1.
				if (value != 0)
				{
					value--;
				}
			}
			else if (request == 3)
			{
				value = 0;
			}
			else
			{
				// Any other request code changes nothing and sends nothing.
				return;
			}
			item.ExtraData = value.ToString();
			item.UpdateState(false, true);
			if (item.Team == Team.None)
			{
				return;
			}
			// A value of 5 on team 1 sends "53|3;5;1".
			item.GetRoom().SendMessage(string.Concat(new object[]
			{
				"53|3;",
				value,
				";",
				System.Convert.ToInt32(item.Team)
			}));
		}

		public void OnWiredTrigger(Items.Item item)
		{
			int value = 0;
			// Wired triggers only add one, with no rights check and no room broadcast.
			int.TryParse(item.ExtraData, out value);
			value++;
			item.ExtraData = value.ToString();
			item.UpdateState(false, true);
		}

		public InteractorScoreboard()
		{
			RuntimeGuard.Loader.Initialize();
			InitializeInstance(this);
		}
	}
}
