namespace LOIOCJNCMMIHHMEFAKCMJMLIJBMJNCEOMMGN
{
    /// <summary>
    /// The kind a user keeps (DEGLBF…'s EHCIJJCH…, read and set through ODFPCEOI… and POKLGKKN…).
    /// No file names one of its values, so it declares none; a user's starts at 0.
    /// </summary>
    public enum OOOHHKPEJBAOAPNIHACNAKMEBAIDHPMAOBEM
    {
    }
}
