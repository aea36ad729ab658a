using System.Runtime.CompilerServices;

namespace ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA
{
    /// <summary>
    /// A video the television furniture plays: its row id and the video id the client plays.
    /// </summary>
    public class FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO
    {
        private readonly int _id;
        private readonly string _videoId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO(int id, string videoId)
        {
            _id = id;
            _videoId = videoId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ECMDEJPFFDEABPKMCMFGBILNHMPDJHICDBMJ()
        {
            return _videoId;
        }
    }
}
