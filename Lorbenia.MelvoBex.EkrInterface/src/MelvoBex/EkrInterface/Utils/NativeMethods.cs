/*
 * HRESULT and IObjectSafety flag values; unchecked lets 0x80004005 wrap into a negative int.
 */
namespace Lorbenia.MelvoBex.EkrInterface.Utils
{
    internal static class NativeMethods
    {
        internal const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 1;

        internal const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 2;

        internal const int S_OK = 0;

        internal const int E_FAIL = unchecked((int)0x80004005);
    }
}
