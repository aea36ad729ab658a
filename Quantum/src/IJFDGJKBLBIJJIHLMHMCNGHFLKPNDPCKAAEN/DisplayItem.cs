/*
 * Carries one record for display: id, integer type, caption, description, four integer values and
 * an extra string, all mutable.
 */
namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;

public class DisplayItem
{
	public int Id { get; set; }

	public int Type { get; set; }

	public string Caption { get; set; }

	public string Description { get; set; }

	public int FirstValue { get; set; }

	public int SecondValue { get; set; }

	public int ThirdValue { get; set; }

	public int FourthValue { get; set; }

	public string Extra { get; set; }

	/// <summary>
	/// Each argument is stored in the same-named property without any checks, so null strings are
	/// kept as given.
	/// </summary>
	public DisplayItem(int id, int type, string caption, string description, int firstValue, int secondValue, int thirdValue, int fourthValue, string extra)
	{
		Id = id;
		Type = type;
		Caption = caption;
		Description = description;
		FirstValue = firstValue;
		SecondValue = secondValue;
		ThirdValue = thirdValue;
		FourthValue = fourthValue;
		Extra = extra;
	}
}
