/*
 * Holds one player's per-round values (lives, freeze state, range, balls, shield and power-up) as
 * public fields. The constructor runs two setup calls and then Reset, so a new instance starts
 * with Reset's starting values.
 */
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using System;
using System.Collections.Concurrent;

namespace CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC
{
    public partial class FreezePlayerState
    {
        public int Lives;
        public bool Frozen;
        public int Range;
        public int FreezeCounter;
        public int Balls;
        public bool ShieldActive;
        public FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN PowerUp;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FreezePlayerState()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            this.Reset();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Reset writes every field, so it can be called at any time to return the player to
            // the same starting state: 3 lives, range 1, 3 balls, not frozen, no shield, default
            // power-up.
            this.Lives = 3;
            this.Frozen = false;
            this.FreezeCounter = 0;
            this.Range = 1;
            this.Balls = 3;
            this.ShieldActive = false;
            this.PowerUp = default(FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN);
        }
    }
}
