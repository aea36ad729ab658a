/*
 * Maps a contest widget name to its enum value, ignoring case by lowercasing first, so
 * "DailyQuest" and "dailyquest" both give DAILY_QUEST.
 */
using Quantum.Communication.Packages.Outgoing.Landing.Widget;
using Quantum.HabboHotel;
using Quantum.Utilities;
using System;

namespace Quantum.Game.Landing.Widgets.Contests
{
    public static class LandingWidgetContestTypeUtility
    {
        public static LandingWidgetContestType GetTypeFromName(string name)
        {
            // Lowercasing needs a non-null name; a null input throws before any case is tried.
            switch (name.ToLower())
            {
                case "customtimeritem":
                    return LandingWidgetContestType.CUSTOM_TIMER_ITEM;
                case "expiringcatalogpage":
                    return LandingWidgetContestType.EXPIRING_CATALOG_PAGE;
                case "concurrentcompetition":
                    return LandingWidgetContestType.CONCURRENT_COMPETITION;
                case "communitychallenge":
                    return LandingWidgetContestType.COMMUNITY_CHALLENGE;
                case "bonusrare":
                    return LandingWidgetContestType.BONUS_RARE;
                case "timer":
                    return LandingWidgetContestType.TIMER;
                case "dailyquest":
                    return LandingWidgetContestType.DAILY_QUEST;
                default:
                    // Unknown names are not rejected. A warning is logged with the raw name and
                    // DEFAULT is returned, so a misspelt "timers" quietly becomes DEFAULT.
                    Logging.LogWarning("No landing type widget found for name: " + name + " setting default.");
                    return LandingWidgetContestType.DEFAULT;
            }
        }
    }
}
