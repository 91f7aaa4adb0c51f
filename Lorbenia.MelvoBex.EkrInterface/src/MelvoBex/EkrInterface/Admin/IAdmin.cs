/*
 * IDispatch-only COM interface that Admin implements. Late-bound callers bind to the fixed DispId
 * numbers, so renumbering breaks existing scripts.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorbenia.MelvoBex.EkrInterface.Admin
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("66A0A182-E4D1-4599-A83C-1591DE6C3D6D")]
    public interface IAdmin
    {

        [DispId(1)] Boolean DialsGet();

        [DispId(2)] string DialsGetData();

        [DispId(3)] string DialsGetPath();

        [DispId(4)] Boolean ConfigSave();

        [DispId(5)] string ConfigExport();

        [DispId(6)] Boolean ConfigImport(string path);

        [DispId(7)] ConfigParameters ConfigParameters { get; }

    }
}
