using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The id of the user this user whispers to, whom a group whisper adds (the event tracker's
        /// EventTrackerEvent reads it, declared nowhere); 0 for none. Nothing sets it.
        /// </summary>
        public int WhisperTargetId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetWhisperTargetId() => WhisperTargetId;
    }
}
