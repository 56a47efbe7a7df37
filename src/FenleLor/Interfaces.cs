/*
 * Gives engine objects fixed-GUID managed types so they can be typed, held in fields and released
 * with Marshal.ReleaseComObject. With no members, managed code can only pass them on or release
 * them.
 */
using System.Runtime.InteropServices;

namespace FenleLor
{
    // Imported COM interfaces of the engine which the events and RTF2PDF hand on; no member of
    // them is called here.
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("5036464A-A469-4843-85B4-695B2F6C7259")]
    public interface IWPReportBand
    {
    }

    /// <summary>
    /// Received by OnTextObjectGetText, OnLoadExtImage, OnBeforeSaveImage, OnAfterSaveImage and
    /// OnEnumTextObj.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("BA43F406-C8D0-4844-9E03-0A54092C590B")]
    public interface IWPTextObj
    {
    }

    /// <summary>
    /// Passed to OnInitializePar, and paired with IWPAttrInterface in OnEnumParOrStyle and
    /// OnCreateNewCell.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("473BB13C-53DF-4C1E-B470-365D72FBF3C5")]
    public interface IWPParInterface
    {
    }

    /// <summary>
    /// The Writer argument of OnBeforeSaveImage.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("FCB59629-6CD6-4CBB-8DE4-E0848E31D99C")]
    public interface IWPTextWriter
    {
    }

    /// <summary>
    /// The Size argument of OnMeasurePage.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("8B3284EB-EE00-4CF6-98D0-1D970FB13DC8")]
    public interface IWPMeasurePageParam
    {
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("3A7F75C1-9588-401C-B8B0-AC56E2F07ECF")]
    public interface IWPAttrInterface
    {
    }

    /// <summary>
    /// The DataBlock argument of OnEnumDataBlocks.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A439987A-9A66-4A12-AE6E-28F7F499701D")]
    public interface IWPDataBlock
    {
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("55FD51DD-2D9B-44D0-909C-CA3531B0FC13")]
    public interface IWPPdfCreator
    {
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("24D9D6E7-F3C7-45F2-BD97-09D7689919A6")]
    public interface IWPReport
    {
    }

    /// <summary>
    /// IWPEditor.TextCursor builds this from the pointer that command 1300 plus the editor number
    /// returns, 1301 for Memo, and caches it until ReleaseInts releases it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A7D738F2-98C2-44E7-90A0-2731B7686DC8")]
    public interface IWPTextCursor
    {
    }
}
