using System;
using System.Globalization;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// A room model as the room_models table holds it: the door tile, its height and direction,
    /// and the heightmap read into a grid of tile states and floor heights ([x, y]).
    /// </summary>
    public class DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI
    {
        public int GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI;
        public int FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL;
        public double LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO;
        public int DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE;
        public int KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE;
        public int OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH;
        public MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[,] CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA;
        public double[,] CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP;
        public bool ClubOnly;

        public DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI(int doorX, int doorY, double doorZ, int doorDirection, string heightmap, bool clubOnly)
        {
            GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI = doorX;
            FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL = doorY;
            LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO = doorZ;
            DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE = doorDirection;
            ClubOnly = clubOnly;

            // One text line per row (y); one character per column (x): 'x' is no tile, a digit or
            // a letter (a = 10 ... z = 35) is the floor height.
            string[] rows = heightmap.Replace("\r\n", "\r").Replace("\n", "\r").Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
            OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH = rows.Length;
            foreach (string row in rows)
            {
                KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE = Math.Max(KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, row.Trim().Length);
            }

            CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA = new MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH];
            CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP = new double[KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH];
            for (int y = 0; y < OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH; y++)
            {
                string row = rows[y].Trim().ToLower(CultureInfo.InvariantCulture);
                for (int x = 0; x < KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE; x++)
                {
                    char square = x < row.Length ? row[x] : 'x';
                    if (square == 'x')
                    {
                        CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[x, y] = MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE;
                    }
                    else
                    {
                        CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[x, y] = MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.Open;
                        CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[x, y] = char.IsDigit(square) ? square - '0' : square - 'a' + 10;
                    }
                }
            }
        }
    }
}
