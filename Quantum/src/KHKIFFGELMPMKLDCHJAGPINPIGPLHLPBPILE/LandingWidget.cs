/*
 * Holds one landing widget row (an id, a type, an action kind and ";"-separated commands read by
 * position) and applies its action once it is built. ResetItem looks up an item by positions 2 and
 * 1 and calls it with 0. EnableItem reads a unix-time limit at 0 and a page id at 1, then switches
 * that page on while the limit lies ahead. Disable stops later Apply calls and can also write the
 * row off in the database.
 */
using System;
using System.Linq;

namespace KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE {
    public class LandingWidget {
        public int Id;

        public string Type;

        public GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM Action;

        private string[] commands;

        public bool Disabled;

        /// <summary>
        /// The getter rejoins the parts, so "5;42" reads back as "5;42"; a null value throws on
        /// Split.
        /// </summary>
        public string Commands {
            get {
                return string.Join(";", commands);
            }
            set {
                commands = value.Split(';');
            }
        }

        public LandingWidget(int id, string type, string name, string cmds) {
            Id = id;
            Type = type;

            // Action comes from name, not from type.
            Action = FECHMAGBJOAPBIADEAPOLLKEOAPHBHLGHGOE.CMIBCKNMFCNEMMDMFFCFLBKODFKNJNJJPDIP(name);

            // Must precede Apply, which indexes commands.
            Commands = cmds;
            Disabled = false;

            // Apply runs at once because Disabled was just cleared.
            Apply();
        }

        /// <summary>
        /// A missing position throws IndexOutOfRangeException and a non-number throws
        /// FormatException; with "1700000000;42", GetInt(1) gives 42.
        /// </summary>
        public int GetInt(int index) {
            return Int32.Parse(commands[index]);
        }

        public string GetString(int index) {
            return commands[index];
        }

        public void Apply() {
            if (Disabled) {
                return;
            }

            GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM furniType = Action;

            // Position 0 is unread here; a lookup giving null does nothing.
            if (furniType == GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.ResetItem) {
                int furniSprite = GetInt(1);
                int direction = GetInt(2);

                LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP item = GetItemManager().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(direction, furniSprite);

                if (item != null) {
                    item.HCFEFAOLFDFHNEKPEBNPKFNOAPMPKIJLAJMJ(0);
                }
                return;
            }

            if (furniType == GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.EnableItem) {
                int limit = GetInt(0);
                int itemId = GetInt(1);

                LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.CatalogPage itemData;
                // An unknown page id ends Apply with nothing changed.
                if (!GetItemManager().MHGKLCPADENCHGFJGGLBNHDKEBDEKPNFJBBD(itemId, out itemData)) {
                    return;
                }

                // The page is switched on only while the limit (a unix time) is still ahead; at
                // that second or later it is left unchanged.
                if (limit > HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()) {
                    itemData.SetEnabled(true);
                    itemData.SetVisible(true);
                }
            }
        }

        public void Disable(bool persist) {
            // Set before the write, so the widget is off in memory even if the update throws.
            Disabled = true;

            if (!persist) {
                return;
            }

            BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK mysqlData = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
            try {
                ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)mysqlData).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA("UPDATE `server_landing_widgets` SET `enabled`='0' WHERE id = '" + Id + "' LIMIT 1");
            } finally {
                // The finally disposes the connection whether or not the update throws.
                if (mysqlData != null) {
                    ((IDisposable)mysqlData).Dispose();
                }
            }
        }

        private static LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK GetItemManager() {
            return (LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK)((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).PPJNPPELHGONFOILDCNKEFJHOFMJILEANCEB();
        }
    }
}
