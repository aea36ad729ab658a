using System;
using System.Runtime.CompilerServices;

namespace KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE
{
    /// <summary>
    /// A landing view entry (a server_landing_widgets row): its id, the key the client asks for
    /// it by, its kind, the name it shows and its parameters (";"-separated, read as text or
    /// numbers by position).
    /// </summary>
    public class DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD
    {
        private readonly int _id;
        private readonly string _parameters;
        private readonly string[] _parts;

        public readonly string Key;

        public readonly GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO;

        /// <summary>
        /// The name the entry shows.
        /// </summary>
        public readonly string EFLHELGDCNFHCKJCDBFKADLCOMAANKJINGPP;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD(int id, string key, GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM kind, string title, string parameters)
        {
            _id = id;
            Key = key;
            GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = kind;
            EFLHELGDCNFHCKJCDBFKADLCOMAANKJINGPP = title;
            _parameters = parameters;
            _parts = (parameters ?? "").Split(';');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId() => _id;

        /// <summary>
        /// The parameters as stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC() => _parameters;

        /// <summary>
        /// The parameter at the position, as text; a position past the end throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(int index) => _parts[index];

        /// <summary>
        /// The parameter at the position, as a number; one that isn't a number throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(int index) => int.Parse(_parts[index]);
    }
}
