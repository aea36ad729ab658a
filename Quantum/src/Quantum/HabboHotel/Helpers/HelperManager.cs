using System.Collections.Generic;

namespace Quantum.HabboHotel.Helpers
{
    /// <summary>
    /// The help box's topics (declared nowhere; written from its caller, the help box web event
    /// HelperBoxEvent): every topic, and the topics of each user by id. No file or table gives a
    /// topic and nothing adds one, so both lists stay empty.
    /// </summary>
    public class HelperManager
    {
        private readonly List<HelperTopic> _topics = new List<HelperTopic>();
        private readonly Dictionary<int, List<HelperTopic>> _userTopics = new Dictionary<int, List<HelperTopic>>();

        public ICollection<HelperTopic> GetTopics() => _topics;

        public ICollection<HelperTopic> GetUserTopics(int userId) =>
            _userTopics.TryGetValue(userId, out List<HelperTopic> topics) ? topics : new List<HelperTopic>();
    }

    /// <summary>A help box topic: its name, as the help box lists it.</summary>
    public class HelperTopic
    {
        public string Name;
    }
}
