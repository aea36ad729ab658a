using Fleck;

namespace HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO
{
    /// <summary>
    /// A web event (the web-socket events of GAGIAG…): runs one text message a user's web socket
    /// sent, with that user's session and the socket it came on.
    /// </summary>
    public interface BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, IWebSocketConnection connection);
    }
}
