/*
 * Holds an integer id and caption string, set by the constructor and still writable afterwards.
 */
namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;

internal class CaptionItem
{
	public int Id { get; set; }

	public string Caption { get; set; }

	public CaptionItem(int id, string caption)
	{
		Id = id;
		Caption = caption;
	}
}
