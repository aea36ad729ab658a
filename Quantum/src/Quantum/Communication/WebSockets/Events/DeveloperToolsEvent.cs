/*
 * Handles a client report that a developer-tools key was pressed. It sends a security notice
 * naming the user and the key to the client manager. Only for users whose Country is BR, PT or FR
 * does it then make a further call, passing int.MaxValue, and disconnect the session.
 */
using Fleck;

namespace Quantum.Communication.WebSockets.Events
{
    internal class DeveloperToolsEvent : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(GameClient session, string data, IWebSocketConnection socket)
        {
            // Any payload other than exactly "1", including empty or unexpected text, is reported
            // as CTRL + U.
            bool isF12 = data == "1";

            QuantumEnvironment.GetGame().GetClientManager().IKODJFFAHHNFNHMPNJHAKLMIPICCHIIAFDOD(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("icon_banned", "Aviso de seguridad: " + session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + " ha presionado " + (isF12 ? "F12" : "CTRL + U"), "BUBBLE", "", ""), 0, 9);

            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().Country != "BR" && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().Country != "PT" && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().Country != "FR")
                return;

            QuantumEnvironment.GetGame().GetModule04().PHBIOBIGPIABGJIAOAPCIKJNIOGPEBKHGLDF("Sistema", IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP.Username, session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), "Steal another hotel...", 2147483647);
            session.Disconnect(-1);
        }
    }
}
