using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB
{
    /// <summary>
    /// The game's module 25: the user cache. A user's id, name, figure and gender, read from its
    /// users row the first time a list (group members, leaderboards) asks for it and kept until
    /// the periodic clean-up drops it as stale.
    /// </summary>
    public sealed class EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP
    {
        private readonly ConcurrentDictionary<int, IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP> _users;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP()
        {
            _users = new ConcurrentDictionary<int, IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP>();
        }

        /// <summary>
        /// The user with the id, from the cache or else from its users row; null when there's no
        /// such user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(int id)
        {
            if (_users.TryGetValue(id, out IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP user))
                return user;

            DataRow row;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `username`, `look`, `gender` FROM `users` WHERE `id` = @id LIMIT 1");
                dbClient.AddParameter("id", id);
                row = dbClient.GetRow();
            }
            if (row == null)
                return null;

            user = new IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP(Convert.ToInt32(row["id"]), Convert.ToString(row["username"]), Convert.ToString(row["look"]), Convert.ToString(row["gender"]));
            return _users.GetOrAdd(id, user);
        }

        /// <summary>
        /// The cached users, as they are now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP> ONJLNJDGJMJAJIOKPFDCAIHEEPOJKGHHDPNC()
        {
            return _users.Values;
        }

        /// <summary>
        /// Drops the user from the cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FGLDOEMNKIJKPKPEDFBILHOLIIKHOKBJPACN(int id, out IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP removed)
        {
            return _users.TryRemove(id, out removed);
        }
    }
}
