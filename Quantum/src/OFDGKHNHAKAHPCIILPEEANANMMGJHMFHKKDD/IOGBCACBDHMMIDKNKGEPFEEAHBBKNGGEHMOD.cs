using System.Runtime.CompilerServices;

namespace OFDGKHNHAKAHPCIILPEEANANMMGJHMFHKKDD
{
    /// <summary>
    /// One entry of the user badges packet (OMLCCM…), written from it: two numbers and two flags,
    /// in the order the packet writes them. No file loads or makes one.
    /// </summary>
    public class IOGBCACBDHMMIDKNKGEPFEEAHBBKNGGEHMOD
    {
        private readonly int _first;
        private readonly int _second;
        private readonly bool _firstFlag;
        private readonly bool _secondFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOGBCACBDHMMIDKNKGEPFEEAHBBKNGGEHMOD(int first, int second, bool firstFlag, bool secondFlag)
        {
            _first = first;
            _second = second;
            _firstFlag = firstFlag;
            _secondFlag = secondFlag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LICHKFJLLIMHAHGNLLHLICHPMDMCFGGEPENP() => _first;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MPDDNKMDMCKHCADLPJBMNKPNBMKNOCAHIDJM() => _second;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CBMDOEHGHGFDDMEENCMAPHNGCDDABPMNGCLP() => _firstFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IOPFJIPBMHELIKLGMPOGEEGPLPHEMHICMIAP() => _secondFlag;
    }
}
