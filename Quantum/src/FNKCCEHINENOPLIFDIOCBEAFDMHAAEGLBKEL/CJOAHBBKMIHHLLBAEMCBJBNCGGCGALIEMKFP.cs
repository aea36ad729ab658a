namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// A game center game's limits (GameCenterGame.Limits): the two limit values its data string
    /// carries, and how many launches a rate window allows.
    /// </summary>
    public sealed class CJOAHBBKMIHHLLBAEMCBJBNCGGCGALIEMKFP
    {
        public int CGBECBGBMGLKGONOHOFJOMCJPEIKPHBFHLHC;
        public int FNJCJNOOMPNNLBBCOHDIMEOEDIJPDNCDJPAE;
        public int KNPJNADCDPJIDLEKCOFGDKEINNKOAEDIPLHJ;
    }
}
