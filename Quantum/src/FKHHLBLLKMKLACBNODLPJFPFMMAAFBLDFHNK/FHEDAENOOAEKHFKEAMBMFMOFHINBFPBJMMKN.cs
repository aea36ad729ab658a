using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// The effect a tile puts on the avatar standing on it, from the effect code the game map keeps
    /// per tile (1 pool, 2 normal skates, 3 ice skates, 4 low pool, 5 halloween pool, 6 a pool tile
    /// of the model, 7 snowboard).
    /// </summary>
    public static class FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN
    {
        public enum CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN
        {
            None,
            Swim,
            NormalSkates,
            IceSkates,
            SwimLow,
            SwimHalloween,
            CustomEffect,
            Wired
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(byte effect)
        {
            switch (effect)
            {
                case 1:
                case 6:
                    return CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.Swim;
                case 2:
                    return CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.NormalSkates;
                case 3:
                    return CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.IceSkates;
                case 4:
                    return CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.SwimLow;
                case 5:
                    return CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.SwimHalloween;
                case 7:
                    return CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.CustomEffect;
                default:
                    return CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.None;
            }
        }
    }
}
