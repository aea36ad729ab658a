using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO
{
    /// <summary>
    /// A titled alert (declared nowhere; written from its callers): the title, the message, an
    /// image key, a button's text and the event it opens (empty where unused), written in the
    /// order the callers give them; or one kind, key and value.
    /// </summary>
    internal class ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM(string title, string message, string image, string buttonText, string link) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM)
        {
            WriteString(title);
            WriteString(message);
            WriteString(image);
            WriteString(buttonText);
            WriteString(link);
        }

        /// <summary>A notice of one kind with one key and its value (the furni placement error's message key).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM(string kind, string key, string value) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM)
        {
            WriteString(kind);
            WriteString(key);
            WriteString(value);
        }
    }
}
