/*
 * Holds one timed entry: start and end times, a type derived from a string, a name and a data
 * string. It reports whether the current Unix timestamp falls inside the entry's window. The
 * constructor calls Touch before setting fields through the properties. IsActive reads the clock
 * on every call rather than caching it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Quantum.Events
{
    public class ScheduledEntry
    {
		private double _startTime;
		private double _endTime;
		private HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC _type;
		private string _name;
		private string _data;
		public double StartTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _startTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _startTime = value; }
		}
		public double EndTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _endTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _endTime = value; }
		}
		public HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _type; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _type = value; }
		}
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _name; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _name = value; }
		}
		public string Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _data; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _data = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScheduledEntry(double e, double m, string o, string s, string x)
		{
			Touch();
			StartTime = e;
			EndTime = m;
			// The string o is converted by a static method into the Type value; o itself is not
			// kept.
			Type = NNMKFEFFEHHOIPBMJLGGEOCKHPMGANDGODOE.IOONANPGCEFECFHOBOOFJAJFNBFLINFHPLEC(o);
			Name = s;
			Data = x;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsActive()
		{
			double e = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
			// Both bounds are inclusive: with StartTime 100 and EndTime 200, timestamps 100 and
			// 200 both count as active and 201 does not; if StartTime exceeds EndTime, no
			// timestamp passes both tests.
			return e >= StartTime && e <= EndTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() { return false; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Touch()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
