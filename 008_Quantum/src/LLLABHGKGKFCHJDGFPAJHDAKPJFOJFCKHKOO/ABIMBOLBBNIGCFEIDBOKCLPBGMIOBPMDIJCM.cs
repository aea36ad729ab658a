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
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(title);
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(message);
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(image);
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(buttonText);
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(link);
        }

        /// <summary>A notice of one kind with one key and its value (the furni placement error's message key).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM(string kind, string key, string value) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM)
        {
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(kind);
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(key);
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(value);
        }
    }
}
