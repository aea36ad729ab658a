/*
 * Holds one landing-page event: its id, name, display order, promotion row id, image URL and a
 * description that works as a format template. The widget type is worked out from the image value
 * when the event is constructed.
 */
using Quantum.Communication.Packages.Outgoing.Landing.Widget;
using Quantum.Game.Landing.Widgets;
using Quantum.Game.Shop.Catalog;
using Quantum.Game.Shop.Items.CatalogItems;
using Quantum.HabboHotel;
using System;

namespace Quantum.Game.Landing.Events
{
    public class LandingEvent
    {
        public int Id;
        public string Name;
        public LandingWidgetType Type;
        public string ImageUrl;
        public string Description;
        public int Order;
        public int PromotionRowId;

        public LandingEvent(int id, string name, string image, string imageUrl, string description, int order, int promotionRowId)
        {
            Id = id;
            Name = name;
            Type = LandingWidgetTypeUtility.GetTypeFromDbName(image);
            ImageUrl = imageUrl;
            Description = description;
            Order = order;
            PromotionRowId = promotionRowId;
        }

        public string GetOneRowLink(string localImgLink, int userCount)
        {
            // Description is used as the format string: {0} gets the image link, {1} today's local
            // date as dd-MM-yy, and {2} the user count. A placeholder above {2} makes
            // string.Format throw.
            return string.Format(Description, localImgLink, DateTime.Today.ToString("dd-MM-yy"), userCount.ToString());
        }
    }
}
