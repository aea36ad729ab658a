/*
 * Pairs a named string value and an item with an expiry time, which IsExpired checks against the
 * current Unix timestamp on every read.
 */
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;

public class TimedEntry
{
	public string Name;

	public double ExpiresAt;

	public string Value;

	public ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP Item;

	public bool IsExpired
	{
		get
		{
			// Because the test is >=, an entry whose ExpiresAt equals the current timestamp
			// already counts as expired.
			if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() >= ExpiresAt)
			{
				return true;
			}
			return false;
		}
	}
}
