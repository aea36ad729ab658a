using System.Runtime.CompilerServices;

namespace ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA
{
    /// <summary>
    /// A video the television furniture plays: the video id the client plays.
    /// </summary>
    public class FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO
    {
        private readonly string _videoId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO(string videoId)
        {
            _videoId = videoId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ECMDEJPFFDEABPKMCMFGBILNHMPDJHICDBMJ()
        {
            return _videoId;
        }
    }
}
