using System.Runtime.CompilerServices;

namespace NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG
{
    /// <summary>
    /// The word quiz under its obfuscated name, as the game (its hotel-wide quiz) and the rooms
    /// hold it: the same quiz with the member names those callers use.
    /// </summary>
    public class ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE : RoomWordQuiz
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE(int id) : base(id)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MCOMEPNOEMBMDPFENFIBEEOMCACDEPDNBOEL(string text) => AddOption(text);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH CEKPOBHBHEAKJCAEHOJMCMJOIBEPDGKAHKBB(string question) => StartQuestion(question);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH DNPAGFFPKPEADMLEMCLIBIAEDJHFJADMFFCB(string answer, int userId) => AddAnswer(answer, userId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH BBONGGDDMOHPOHAFEIFKLLOBNGCIGHKJJNEI() => EndQuestion();
    }
}
