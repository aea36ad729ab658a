namespace IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK
{
    /// <summary>
    /// The kind of behaviour a bot record asks for: a plain bot, or the visitor bot that greets
    /// newcomers and answers questions.
    /// </summary>
    public enum NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG
    {
        Generic,
        Visitor
    }
}
