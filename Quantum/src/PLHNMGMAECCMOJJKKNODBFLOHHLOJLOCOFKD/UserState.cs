/*
 * Holds one user's flags, ids, text and numeric settings as public fields; the constructor gives
 * some of them defaults and then passes the new instance on.
 */
namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class UserState
    {
        public bool Enabled;

        public bool Visible;

        public bool Locked;

        public int PrimaryId;

        public int SecondaryId;

        public string Text;

        public int Level;

        public int Count;

        public bool Active;

        public double Factor;

        public int Duration;

		public UserState()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// Text and Level are set before the instance is passed on, so that call sees an empty
			// Text and Level 1 instead of null and 0.
			Text = "";
			Level = 1;
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
		}
	}
}
