using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Xunit;

namespace Quantum.Tests
{
    public class RoomModelTests
    {
        [Fact]
        public void HeightmapGivesBlockedTilesHeightsAndALoadedRoomsCopyGrowsBlocked()
        {
            // Rows are lines (y), characters columns (x); 'x' is no tile, 'a' is height 10.
            var model = new DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI(1, 0, 0.0, 2, "x0x\r\n01a\r\n000", false);
            Assert.Equal(3, model.KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE);
            Assert.Equal(3, model.OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH);
            Assert.Equal(MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE, model.CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[0, 0]);
            Assert.Equal(MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.Open, model.CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[1, 0]);
            Assert.Equal(1.0, model.CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[1, 1]);
            Assert.Equal(10.0, model.CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[2, 1]);

            var copy = new KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD(model);
            copy.AddX();
            Assert.Equal(4, copy.KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE);
            Assert.Equal(MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE, copy.CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[3, 2]);
            Assert.Equal(10.0, copy.CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[2, 1]);
            // The shared model is left as it was.
            Assert.Equal(3, model.KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE);
        }
    }
}
