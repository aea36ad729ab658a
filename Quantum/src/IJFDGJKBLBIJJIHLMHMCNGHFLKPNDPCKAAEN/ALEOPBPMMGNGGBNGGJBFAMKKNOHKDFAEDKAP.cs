namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;

/// <summary>
/// What a ban is placed on: the user name or the user's machine.
/// </summary>
public enum ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP
{
    Username,
    Machine
}
