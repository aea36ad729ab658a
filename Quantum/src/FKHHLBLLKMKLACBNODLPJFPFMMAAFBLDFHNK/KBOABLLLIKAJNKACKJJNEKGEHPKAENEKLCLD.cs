namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// A loaded room's own copy of its model, which the room's map reads and may change without
    /// touching the shared model the room manager holds.
    /// </summary>
    public class KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD
    {
        public int GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI;
        public int FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL;
        public double LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO;
        public int DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE;
        public int KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE;
        public int OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH;
        public MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[,] CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA;
        public double[,] CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP;

        public KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD(DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI model)
        {
            GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI = model.GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI;
            FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL = model.FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL;
            LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO = model.LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO;
            DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE = model.DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE;
            KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE = model.KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE;
            OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH = model.OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH;
            CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA = (MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[,])model.CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA.Clone();
            CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP = (double[,])model.CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP.Clone();
        }

        /// <summary>
        /// Whether the door stands on the map (the map makes its tile the door); the entry puts a
        /// user on the door, or on a free tile when the door is off the map.
        /// </summary>
        public bool MOKCHGCLOKGGAEKJLLPFJCOCGJNMENOKBDEJ()
        {
            return GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI >= 0 && FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL >= 0 && GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI < KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE && FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL < OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH;
        }

        /// <summary>
        /// Grows the map by one column.
        /// </summary>
        public void AddX()
        {
            SetMapSize(KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE + 1, OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH);
        }

        /// <summary>
        /// Grows the map by one row.
        /// </summary>
        public void AddY()
        {
            SetMapSize(KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH + 1);
        }

        /// <summary>
        /// Resizes the map, keeping the tiles both sizes share; new tiles have no floor.
        /// </summary>
        public void SetMapSize(int sizeX, int sizeY)
        {
            MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[,] states = new MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[sizeX, sizeY];
            double[,] heights = new double[sizeX, sizeY];
            for (int x = 0; x < sizeX; x++)
            {
                for (int y = 0; y < sizeY; y++)
                {
                    if (x < KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE && y < OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH)
                    {
                        states[x, y] = CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[x, y];
                        heights[x, y] = CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[x, y];
                    }
                    else
                    {
                        states[x, y] = MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE;
                    }
                }
            }

            KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE = sizeX;
            OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH = sizeY;
            CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA = states;
            CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP = heights;
        }
    }
}
