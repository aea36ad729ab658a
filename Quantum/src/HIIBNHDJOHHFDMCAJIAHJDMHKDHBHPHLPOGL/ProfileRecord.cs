/*
 * Stores seven independent values for one record: an integer id and value, plus name, description,
 * image, data and extra-data strings. Each sits behind a get/set method pair that does no
 * checking, so null and any integer are kept exactly as given.
 */
namespace HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL
{
	/// <summary>
	/// With no constructor declared, a new instance starts with both integers at 0 and all five
	/// strings null until its setters run.
	/// </summary>
	public class ProfileRecord
	{
		private int _id;
		private string _name;
		private string _description;
		private string _image;
		private int _value;
		private string _data;
		private string _extraData;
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
		public string GetDescription()
		{
			return _description;
		}
		public void SetDescription(string value)
		{
			_description = value;
		}
		public string GetImage()
		{
			return _image;
		}
		public void SetImage(string value)
		{
			_image = value;
		}
		public int GetValue()
		{
			return _value;
		}
		public void SetValue(int value)
		{
			_value = value;
		}
		public string GetData()
		{
			return _data;
		}
		public void SetData(string value)
		{
			_data = value;
		}
		public string GetExtraData()
		{
			return _extraData;
		}
		public void SetExtraData(string value)
		{
			_extraData = value;
		}
		internal static bool AlwaysTrue()
		{
			return true;
		}
		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
