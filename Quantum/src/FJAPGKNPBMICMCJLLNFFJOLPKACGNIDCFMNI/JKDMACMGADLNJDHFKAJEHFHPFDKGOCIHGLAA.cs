using System;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    /// <summary>
    /// Makes new items (declared nowhere; written from its callers: a game ranking's weekly
    /// rewards, the mystery box, the seeds): an items row for the user with the furniture and
    /// extra data, in the room given (0: the user's inventory), and the item made from it.
    /// </summary>
    public static partial class JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA
    {
        /// <summary>
        /// The new item of a furniture by its id; null for an id the item manager doesn't know.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(int baseId, int roomId, int userId, string extraData)
        {
            if (!QuantumEnvironment.GetGame().GetItemManager().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(baseId, out FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP definition))
            {
                return null;
            }
            return JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(definition, roomId, userId, extraData);
        }

        /// <summary>
        /// The new item of the furniture; null without one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP definition, int roomId, int userId, string extraData)
        {
            if (definition == null)
            {
                return null;
            }
            int id;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`) VALUES (@user, @room, @base, @extra)");
                dbClient.AddParameter("user", userId);
                dbClient.AddParameter("room", roomId);
                dbClient.AddParameter("base", definition.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                dbClient.AddParameter("extra", extraData);
                id = Convert.ToInt32(dbClient.InsertQuery());
            }
            return new LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF(id, roomId, definition.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, extraData, 0, 0, 0, 0, userId, 0, 0, 0, "", 0, null);
        }

        /// <summary>
        /// The new item of the furniture in the user's inventory (the camera's purchase handler
        /// AIKKPI…); the text and three numbers after the extra data (empty and zeros from its callers) go unused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF FLPOFHDKAOOOCMAAKLLINCPLBENMLPPJOEAB(FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP definition, PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo, string extraData, string text, int first, int second, int third)
        {
            return JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(definition, 0, habbo.GetId(), extraData);
        }
    }
}
