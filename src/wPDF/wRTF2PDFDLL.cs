/*
 * Binds the engine's entry points as static P/Invoke methods for the wrapper to forward to. All of
 * them use stdcall and exact spelling, and string parameters go out as UTF-16 pointers unless
 * marked otherwise. Four methods share the one WPDF_ExecCommand entry point with different managed
 * signatures. So the same native function receives a wide string, a narrow string, a raw pointer
 * or an EmDataRec in its fourth slot, depending on which method the caller picks.
 */
namespace wPDF
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Imports for the 32-bit engine library; the twin of wRTF2PDFDLLx64, with the same signatures
  /// and entry points, which the wrapper calls in a 32-bit process.
  /// </summary>
  internal class wRTF2PDFDLL
  {
    /// <summary>
    /// This is the CharSet of every import except ExecCommandAnsi, which sets CharSet.Ansi. The
    /// LPWStr marks on string parameters make those strings UTF-16 in any case.
    /// </summary>
    const CharSet wPDFCharset = CharSet.Unicode;
    /// <summary>
    /// The loader resolves the library at the first call of any import, not when the class loads. A
    /// library it cannot find surfaces as a DllNotFoundException on that call.
    /// </summary>
    const string DLLNAME = "wPDFControlDemo05W.DLL";

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_SetLicenseKey",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int SetLicenseKey(UInt32 Number,[MarshalAs( UnmanagedType.LPWStr )] string Name,[MarshalAs( UnmanagedType.LPWStr ) ] string Code);

 		/// <summary>
 		/// Returns the engine handle that PDFControl keeps in env. PDFControl treats 0 as "not
 		/// started", so NeedEngine calls this again while env is 0.
 		/// </summary>
 		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_Initialize",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int InitializeEngine();

		/// <summary>
		/// PDFControl.Dispose reaches this once for a nonzero env and then sets env to 0, so the
		/// same handle is not finalized twice.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_Finalize",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void FinalizeEngine(int env);

		/// <summary>
		/// The bool return uses the default four-byte Win32 BOOL marshalling, so any nonzero result
		/// reads as true. PDFControl.BeginDoc sets pdf_is_open only when it is true, and always
		/// passes false for UseStream.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_BeginDoc",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern bool BeginDoc(int env,[MarshalAs( UnmanagedType.LPWStr )] string fileName, bool UseStream);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_EndDoc",ExactSpelling=true,CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void EndDoc(int env);

		/// <summary>
		/// Bound to WPDF_StartPageEx. The managed name drops the Ex suffix, as StartWatermark and
		/// DrawMetafile do.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_StartPageEx",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void StartPage(int env, int Width, int Height, int Rotation);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_EndPage",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void EndPage(int env);

    [DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_StartWatermarkEx",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void StartWatermark(int env,[MarshalAs( UnmanagedType.LPWStr )] string Name,int Width,int Height);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_EndWatermark",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void EndWatermark(int env);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DrawWatermark",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void DrawWatermark(int env,[MarshalAs( UnmanagedType.LPWStr )] string Name, int Rotation);

		/// <summary>
		/// Bound to WPDF_DC. Its IntPtr result is pointer-sized, unlike the int handle env.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DC",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern IntPtr GetDC(int env);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DrawMetafileEx",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void DrawMetafile(int env,IntPtr meta,int x,int y,int w, int h, int xres, int yres);

		/// <summary>
		/// Takes the metafile as a pointer plus buflen, where DrawMetafile takes a pointer alone.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DrawMetafileBuf",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void DrawMetafileBuf(int env, IntPtr meta_h_global ,int buflen, int x,int y, int w, int h, int xres, int yres);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DrawBMP",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawBMP(int env, int x,int y,int w, int h, IntPtr BitmapHandle);

		/// <summary>
		/// The byte[] is marshalled as a pointer to the array's data. buflen is passed as given;
		/// the marshaller does not tie it to buffer.Length.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DrawJPEG",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawJPEG(int env, int x,int y,int w, int h, int jpeg_w, int jpeg_h, byte[] buffer, int buflen);

    [DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DrawBitmapFile",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawBitmapFile(int env, int x,int y,int w, int h,[MarshalAs( UnmanagedType.LPWStr )] string FileName);

    [DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_DrawBitmapClone",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawBitmapClone(int env, int x,int y,int w, int h, int BitmapID);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_SetSProp",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void SetSProp(int env, int id,[MarshalAs( UnmanagedType.LPWStr )] string Value);

		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_SetIProp",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void SetIProp(int env, int id, IntPtr Value);

		/// <summary>
		/// The marshaller turns the delegate into a stdcall function pointer that stays valid only
		/// while the delegate object is alive. The caller has to keep a reference to it for as long
		/// as the engine may call it.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_SetCallback",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void SetCallback(int env, int id, CallBack PDFCallback);

		/// <summary>
		/// Text and its length travel separately. PDFControl.Command passes Text.Length, a count of
		/// UTF-16 units, or null with 0 when there is no text.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecCommand(int env, int id, int Value,[MarshalAs( UnmanagedType.LPWStr )] string Text,int TextLen);

		/// <summary>
		/// Same entry point, with the string converted to the system ANSI code page.
		/// PDFControl.CommandAnsi still passes Text.Length, which equals the byte count only when
		/// each character takes one byte.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecCommandAnsi(int env, int id, int Value,[MarshalAs( UnmanagedType.LPStr )] string Text,int TextLen);

    /// <summary>
    /// A separate entry point whose result is pointer-sized. IWPEditor.TextCursor turns a nonzero
    /// result into a COM object and treats zero as no interface.
    /// </summary>
    [DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_ExecCommandIntPtr",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern IntPtr ExecCommandIntPtr(int env, int id, int Value,[MarshalAs( UnmanagedType.LPWStr )] string Text,int TextLen);

		/// <summary>
		/// Puts a raw pointer in the text slot; PDFControl.CommandIntPtr always sends 0 as
		/// BufferLen.
		/// </summary>
		[DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecXCommand(int env, int id, int Value, IntPtr Buffer, int BufferLen);

    /// <summary>
    /// Passes the sequentially laid-out EmDataRec by value in the place of the text, after the
    /// Value argument.
    /// </summary>
    [DllImport(wRTF2PDFDLL.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=wRTF2PDFDLL.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecEmbCommand(int env, int id, int Value, EmDataRec data, int BufferLen);
  }
}
