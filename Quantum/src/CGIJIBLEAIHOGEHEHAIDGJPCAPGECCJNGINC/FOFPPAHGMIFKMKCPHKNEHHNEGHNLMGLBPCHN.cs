namespace CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC
{
    /// <summary>
    /// The power-up a freeze block hides and a freeze player holds. The game code works with its
    /// numbers 0 to 6 (0 is none), so it names no values.
    /// </summary>
    public enum FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN
    {
    }
}
