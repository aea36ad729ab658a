/*
 * Holds an id, name and value; with no constructor, callers fill it through the property setters.
 */
namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;

internal class NamedValue
{
	public int Id { get; set; }

	public string Name { get; set; }

	public string Value { get; set; }
}
