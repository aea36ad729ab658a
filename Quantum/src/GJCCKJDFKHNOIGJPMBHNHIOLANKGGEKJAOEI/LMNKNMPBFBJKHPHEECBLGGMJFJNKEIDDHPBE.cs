using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace GJCCKJDFKHNOIGJPMBHNHIOLANKGGEKJAOEI
{
    /// <summary>
    /// A room's settings, for its owner (its namespace exists nowhere; written from its caller,
    /// GKHJCO….LLNJBG…, which gives it the room asked for by id): its id, caption, who may enter
    /// (the state's number), users at most, category, tags (count, each), whether users walk
    /// through each other, then its look as the room entry sends it (walls hidden, wall and floor
    /// thickness).
    /// </summary>
    internal class LMNKNMPBFBJKHPHEECBLGGMJFJNKEIDDHPBE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LMNKNMPBFBJKHPHEECBLGGMJFJNKEIDDHPBE(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2528)
        {
            WriteInteger(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            WriteString(room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
            WriteInteger((int)room.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN());
            WriteInteger(room.FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO);
            WriteInteger(room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
            WriteInteger(room.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK.Count);
            foreach (string tag in room.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK)
            {
                WriteString(tag);
            }
            WriteBoolean(room.LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO != 0);
            WriteBoolean(room.LOPOFGHDBEMEJGAPNMJNHOPIFMMOKCOGIFND != 0);
            WriteInteger(room.AAEFBCCNCLADPIBKJGCBPDOEHIDMNAPCIBMG);
            WriteInteger(room.BPKBNJBNKOEAEGHOHGFNKFEHMOIEFPFCNLIM);
        }
    }
}
