/*
 * Lists the client revisions as int-backed enum members, numbered from zero in the order they are
 * declared.
 */
namespace Quantum.Communication
{
	public enum ClientRevision : int
	{
		PRODUCTION_201809121205_81948031,
		PRODUCTION_201611291003_338511768,
		AIR63_201604071643_880109953
	}
}
