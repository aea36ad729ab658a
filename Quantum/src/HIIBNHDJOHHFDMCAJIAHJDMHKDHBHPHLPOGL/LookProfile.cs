/*
 * Holds one profile's id, name, integer type and look string. The constructor runs two calls and
 * only then assigns its arguments. Afterwards each value can be changed through its get/set pair
 * or the Look property.
 */
namespace HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL
{
	public partial class LookProfile
	{
		private int _id;
		private string _name;
		private int _type;
		private string _look;
		public int GetId()
		{
			return _id;
		}
		public void SetId(int value)
		{
			_id = value;
		}
		public string GetName()
		{
			return _name;
		}
		public void SetName(string value)
		{
			_name = value;
		}
		/// <summary>
		/// This int-returning GetType hides object.GetType, so a LookProfile typed as object still
		/// reports its runtime Type.
		/// </summary>
		public int GetType()
		{
			return _type;
		}
		public void SetType(int value)
		{
			_type = value;
		}
		public string Look
		{
			get
			{
				return _look;
			}
			set
			{
				_look = value;
			}
		}
		public LookProfile(int id, string name, int type, string look)
		{
			EnsureRuntime();
			// Both calls run before any field is assigned, so the method receiving this sees _id
			// and _type as 0 and _name and _look as null.
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			SetId(id);
			SetName(name);
			SetType(type);
			Look = look;
		}
		internal static bool AlwaysTrue()
		{
			return true;
		}
		internal static bool AlwaysFalse()
		{
			return false;
		}
		internal static void EnsureRuntime()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
