/*
 * Answers a websocket request with the host status. Once the socket passes the connection check,
 * it replies to the session with a message of the form "54|status,details". Status is "1" when a
 * current host is set and "0" otherwise. Details holds the host's username and look, joined by a
 * comma, only when that host is public. The static helpers take and return object, cast to
 * concrete types and forward one call, so any other type makes them throw InvalidCastException.
 */
namespace Quantum.Communication.WebSockets.Events
{
    internal class HostStatusEvent : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(GameClient session, string data, Fleck.IWebSocketConnection socket)
        {
            string status;

            if (!IsValidConnection(GetWebSocketManager(Quantum.QuantumEnvironment.GetGame()), socket))
            {
                return;
            }

            if (((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().CurrentHost != null)
            {
                status = "1";
            }
            else
            {
                status = "0";
            }

            string details = "";

            // The && means IsPublic is read only when status is "1", that is, only when the host
            // was non-null at the earlier check.
            if (AreEqual(status, "1") && ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().CurrentHost.IsPublic)
            {
                // GetLook casts the host to UserProfile, so the current host must be of that type
                // or this line throws.
                details = (string)Join(",", new string[] { ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().CurrentHost.GetUsername(), (string)GetLook(((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().CurrentHost) });
            }

            // Worked results: no host gives "54|0,", a host that is not public gives "54|1,", and
            // a public host with username u and look l gives "54|1,u,l". The comma after status
            // stays even when details is empty.
            session.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD((string)Concat("54|", status, ",", details));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HostStatusEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWebSocketManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsValidConnection(object manager, object socket)
        {
            return ((HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA)manager).EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN((Fleck.IWebSocketConnection)socket);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return Quantum.QuantumEnvironment.GetGame();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object left, object right)
        {
            // Compares as strings with ==, which is ordinal and case-sensitive. Two nulls count as
            // equal, and a non-string argument makes the cast throw.
            return (string)left == (string)right;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLook(object profile)
        {
            return ((Quantum.HabboHotel.Users.UserProfile)profile).Look;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Join(object separator, object values)
        {
            // string.Join writes a null element as an empty string, so a null username or look
            // gives an empty field rather than an exception.
            return string.Join((string)separator, (string[])values);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
    }
}
