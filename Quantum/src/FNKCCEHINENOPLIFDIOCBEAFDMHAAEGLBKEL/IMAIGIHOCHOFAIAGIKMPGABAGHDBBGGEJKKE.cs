using System;

namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// A game used in a way its setup does not allow (e.g. its room read before it has one).
    /// </summary>
    public class IMAIGIHOCHOFAIAGIKMPGABAGHDBBGGEJKKE : Exception
    {
        public IMAIGIHOCHOFAIAGIKMPGABAGHDBBGGEJKKE(string message) : base(message)
        {
        }
    }
}
