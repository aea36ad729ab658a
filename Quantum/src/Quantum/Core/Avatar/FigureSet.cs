namespace Quantum.Core.Avatar
{
    /// <summary>
    /// One set of a figure part type as the figure data lists it.
    /// </summary>
    public class FigureSet
    {
        public string Type { get; }
        public string Id { get; }
        public string Gender { get; }
        public string Colorable { get; }

        public FigureSet(string type, string id, string gender, string colorable)
        {
            Type = type;
            Id = id;
            Gender = gender;
            Colorable = colorable;
        }
    }
}
