/*
 * Holds a catalog entry's id and five display strings as public mutable fields; the constructor
 * takes them as id, name, caption, description, image, link, unlike the declaration order.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Catalog;

public class InfoEntry
{
	public int Id;

	public string Caption;

	public string Image;

	public string Description;

	public string Name;

	public string Link;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public InfoEntry(int id, string name, string caption, string description, string image, string link)
	{
		JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		Id = id;
		Name = name;
		Caption = caption;
		Description = description;
		Image = image;
		Link = link;
	}
}
