/*
 * Persists one item's room, x, y, z and rot values to its row in the `items` table, opening a
 * database client that is disposed when the method returns.
 */
namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM
    {
        /// <summary>
        /// Being async void, callers cannot await the write or catch its exceptions.
        /// </summary>
        private async void HPLNAINDLMKBMKKABJFELHAHNBFGHMJMLPMM(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF Item)
        {
            using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
            {
                // The room id comes from AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE, not from Item.
                // LIMIT 1 caps the update at one row matching Item's id.
                await dbClient.HMOJDMFHCNFINELBGGJBKOPHKCNNMBNINNBN("UPDATE `items` SET `room_id` = '" + AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId + "', `x` = '" + Item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + "', `y` = '" + Item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + "', `z` = '" + Item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() + "', `rot` = '" + Item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI + "' WHERE `id` = '" + Item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO + "' LIMIT 1");
            }
        }
    }
}
