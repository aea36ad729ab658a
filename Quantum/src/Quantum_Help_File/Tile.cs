/*
 * Defines the abstract base for per-item behaviours. Subclasses implement the die, click, step,
 * trigger, talk, whisper and cycle hooks, while this class stores where the item sits. AddToTile
 * records the placement, and the getters only hand back those stored values.
 */
using Quantum.Events;
using Quantum.Game;
using Quantum.Runtime;

namespace Quantum_Help_File
{
    public abstract partial class Tile
    {
        #region "Basic"
        /// <summary>
        /// Z is public, unlike the X and Y fields, and AddToTile writes all three.
        /// </summary>
        public int Z;
        private int _X;
        private int _Y;
        private RoomTile _CurrentTile;
        private GameUser _NEWUSER;
        public abstract void Die();
        public abstract void OnClick(bool hasRights);
        public abstract void OnStep(RoomTile tile);
        public abstract void OnTrigger(TileEvent tileEvent);
        public abstract void OnTalk(RoomTile tile, string Message);
        public abstract void OnWhisper(RoomTile tile, string Message);
        public abstract void OnCycle();
        /// <summary>
        /// Overwrites all five placement fields together; a second call replaces the earlier
        /// placement, including the user.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddToTile(int z, int x, int y, RoomTile BaseTile, GameUser User)
        {
            this.Z = z;
            _X = x;
            _Y = y;
            _CurrentTile = BaseTile;
            this._NEWUSER = User;
        }
        #endregion
        #region "Getting"
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GameUser GetUser()
        {
            return _NEWUSER;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RoomTile GetCurrentTile()
        {
            return _CurrentTile;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DamnBaseTile GetCurrentBaseTile()
        {
            RoomTile e = GetCurrentTile();
            // Before AddToTile has run, the current tile is null, so this returns null instead of
            // dereferencing it.
            if (e == null)
            {
                return null;
            }
            return e.BaseTile;
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Tile()
        {
            Bootstrap.Initialize();
            Register(this);
        }
    }
}
