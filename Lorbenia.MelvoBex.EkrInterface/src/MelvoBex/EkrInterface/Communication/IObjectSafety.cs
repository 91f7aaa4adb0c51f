/*
 * Copy of the COM IObjectSafety declaration for this namespace. Because both copies share one IID,
 * both map to the same COM interface. PreserveSig returns HRESULTs as ints.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorbenia.MelvoBex.EkrInterface.Communication
{
    [ComImportAttribute()]
    [GuidAttribute("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    interface IObjectSafety
    {
        [PreserveSig]
        int GetInterfaceSafetyOptions(ref System.Guid riid,
                             out int pdwSupportedOptions,
                             out int pdwEnabledOptions);

        [PreserveSig]
        int SetInterfaceSafetyOptions(ref System.Guid riid,
                int dwOptionSetMask,
                int dwEnabledOptions);
    }
}
