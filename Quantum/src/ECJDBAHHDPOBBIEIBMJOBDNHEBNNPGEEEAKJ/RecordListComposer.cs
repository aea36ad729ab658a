/*
 * Builds an outgoing message from a collection of records. A fixed enumeration value goes to the
 * base constructor. It then writes the record count, followed by one integer and five strings per
 * record, in a fixed order that the reader must match field for field.
 */
namespace ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO; using System.Collections.Generic;

    internal class RecordListComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        public RecordListComposer(ICollection<GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP> records) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BJBFELODAEFMGPDNJMKAMHDPNGDOKFMPNKPD)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

            // The count comes first so the reader knows how many six-field groups follow. An empty
            // collection writes only the count, zero.
            WriteInteger(records.Count);
            foreach (GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP record in records)
            {
                WriteInteger(record.JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI());
                WriteString(record.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA());
                WriteString(record.JPPBKOKCJKMPONFGJGODFBKFEPOCGBJODEPA());
                WriteString(record.BODPODEIIBFNHILNIPCNHBNDHPFJIMBEAJCO());
                WriteString(record.HDGALGIGCOEGPGICPDJBLODEOKELKPIEGBCF());
                WriteString(record.LGINIIJGDOHOIPBMNHJNDOKHBPKEKMHBAEMF());
            }
        }
    }
}
