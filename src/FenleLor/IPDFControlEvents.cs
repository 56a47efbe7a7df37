/*
 * Declares the COM events interface that the engine calls back on. Each method is an InternalCall
 * import, and their DispIds run 1 to 22 in declaration order, so dispatch numbering and vtable
 * order line up. The [In, Out] ref parameters (Abort, Ok, DontSave, SelectedID, AbortAtRowEnd)
 * carry a handler's answer back to the engine after the call. OnReadFormulaVar returns its number
 * through an out parameter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenleLor
{
    /// <summary>
    /// The events interface which the engine calls on the object registered with
    /// commands.WPSYS_SETEVENTS. The engine calls the methods by their place in the vtable, so the
    /// order must not change.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("4B2D0681-F0EB-46EB-8A79-65A63CE9674A")]
    public interface IPDFControlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnStreamOpen([In] Int32 Number, [In] String Text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnStreamWrite();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnStreamClose();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnMessage([In] Int32 Number, [In] String Text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void OnGetText([In] Int32 Number, [In] String Text);

        /// <summary>
        /// FieldName is the name inside the field. The handler's answer goes back through
        /// Contents.StringValue, not through a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void OnFieldGetText([In] Int32 Editor, [In] String FieldName, [In] IWPFieldContents Contents);

        /// <summary>
        /// Band is marshalled as an interface pointer. The engine reads Abort back after the call,
        /// so a handler can change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void OnReportState([In] String Name, [In] int State, [In] [MarshalAs(UnmanagedType.Interface)] IWPReportBand Band, [In, Out] ref bool Abort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void OnError([In] Int32 Number, [In] String Text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void OnTextObjectGetText([In] Int32 Editor, [In] Int32 CurrPage, IWPTextObj Obj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void OnInitializePar([In] Int32 Editor, [In] IWPParInterface Paragraph);

        /// <summary>
        /// DataStream arrives as a plain Object. Ok is in/out, so the handler reports its result
        /// through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void OnLoadExtString([In] Int32 Editor, [In] String LoadPath, [In] String URL, [In] Object DataStream, [In, Out] ref bool Ok);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void OnLoadExtImage([In] Int32 Editor, [In] String LoadPath, [In] String URL, [In] IWPTextObj TextObj, [In, Out] ref bool Ok);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void OnBeforeSaveImage([In] Int32 Editor, [In] IWPTextWriter Writer, [In] IWPTextObj TextObject, [In, Out] ref bool DontSave);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void OnPaintWatermark([In] Int32 Editor, [In] Int32 Mode, [In] Int32 DC, [In] Int32 x, [In] Int32 y, [In] Int32 X1, [In] Int32 Y1, [In] Int32 Xres, [In] Int32 Yres);

        /// <summary>
        /// Kind comes in as a plain Int32, although DataBlockKind is the enum that describes it.
        /// SelectedID is in/out, so the handler can replace the value the engine passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void OnGetSpecialText([In] Int32 Editor, [In] Int32 PageNr, [In] Int32 Kind, [In, Out] ref Int32 SelectedID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void OnMeasurePage([In] Int32 Editor, [In] Int32 PageNr, [In] IWPMeasurePageParam Size);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void OnAfterSaveImage([In] Int32 Editor, [In] IWPTextObj TextObj);

        /// <summary>
        /// This is one of three enumeration callbacks that take an EventParam, with OnEnumTextObj
        /// and OnEnumDataBlocks. The first two also carry an in/out Abort flag; OnEnumDataBlocks
        /// has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void OnEnumParOrStyle([In] bool IsControlPar, [In] Int32 StartPos, [In] Int32 Count, [In] IWPParInterface ParText, [In] IWPAttrInterface ParAttr, [In] Int32 EventParam, [In, Out] ref Boolean Abort);

        /// <summary>
        /// ObjType is marshalled as the TextObjTypes enum, whose one member is wpobjTextObject,
        /// value 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void OnEnumTextObj([In] TextObjTypes ObjType, [In] String Name, [In] String Command, [In] IWPTextObj Obj, [In] Int32 EventParam, [In, Out] ref Boolean Abort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void OnEnumDataBlocks([In] IWPDataBlock DataBlock, [In] Int32 EventParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void OnCreateNewCell([In] Int32 ColNr, [In] Int32 RowNr, [In] IWPParInterface CellText, [In] IWPAttrInterface CellAttr, [In] Int32 EventParam, [In, Out] ref bool AbortAtRowEnd);

        /// <summary>
        /// Unlike the other methods it has no [In] marks. Value is an out parameter, so a handler
        /// must assign it before returning, and it is the method's only result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void OnReadFormulaVar(string Name, IWPReportBand BandContext, int CountInGroup, out double Value);
    }
}
