using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum.Database.Interfaces;
using Xunit;
using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ARoomsStoredStateIsReadThroughRoomStates()
        {
            // The room data reads rooms.state through RoomStates.GetState: 'invisible' is state 3,
            // the state the navigator listings leave out.
            int roomId;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.SetQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`, `state`) VALUES ('p1_state', 0, 'model_a', 'invisible')");
                roomId = (int)db.InsertQuery();
            }
            BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data = new IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM().JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(roomId);
            Assert.Equal(PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF.Invisible, data.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN());
        }
    }
}
