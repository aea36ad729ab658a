using System.Runtime.CompilerServices;
using Quantum;

namespace HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB
{
    /// <summary>
    /// The camera (the game's module 07): the photo prices its handlers charge and send, the
    /// folder photo files live in, their file names, and the furniture a bought photo becomes;
    /// read from server_settings when the game makes it.
    /// </summary>
    public partial class JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD
    {
        private readonly int _creditsPrice;
        private readonly int _ducketsPrice;
        private readonly int _publishDucketsPrice;
        private readonly string _photoDirectory;
        private readonly int _photoItemId;
        private readonly int _smallPhotoItemId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD()
        {
            Quantum.Core.ServerSettings settings = QuantumEnvironment.GetSettingsManager();
            _creditsPrice = settings.GetInt("camera.price.credits", 0);
            _ducketsPrice = settings.GetInt("camera.price.duckets", 0);
            _publishDucketsPrice = settings.GetInt("camera.price.publish.duckets", 0);
            _photoDirectory = settings.ContainsKey("camera.photo.directory") ? settings["camera.photo.directory"] : "";
            _photoItemId = settings.GetInt("camera.photo.itemid", 0);
            _smallPhotoItemId = settings.GetInt("camera.photo.small.itemid", _photoItemId);
        }

        /// <summary>
        /// The credits a photo costs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FJDPICOHEDILELHFLFHAGOLMIMKHMGKECDOG()
        {
            return _creditsPrice;
        }

        /// <summary>
        /// The duckets a photo costs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KLMEKENFMNGEKKJCLOMPODOMFCBGIJNFJOFI()
        {
            return _ducketsPrice;
        }

        /// <summary>
        /// The duckets publishing a photo costs, the third price the camera settings carry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GGHJJJBEMEDDLAIHLBOFMOEPPACCGLMLANCM()
        {
            return _publishDucketsPrice;
        }

        /// <summary>
        /// The folder photo files are kept in; empty when none is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string JIHOCCKGNMFGGEJPNHGPPPPDHDKJEGPHGBMN()
        {
            return _photoDirectory;
        }

        /// <summary>
        /// A photo's file name in the photo folder, by its state, its id and the time it was taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CPNLDNKBAKEJHNHEKCAPPBKAFIJNJAMHPNOG(OCIGGPHALNJOMMADAKCPHAIPNALEMIOMMOLA state, int id, int createdAt)
        {
            return string.Concat(state == OCIGGPHALNJOMMADAKCPHAIPNALEMIOMMOLA.Preview ? "preview_" : "", id.ToString(), "-", createdAt.ToString(), ".png");
        }
    }
}
