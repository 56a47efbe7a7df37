/*
 * Declares the 64-bit P/Invoke bindings to a native library, one static extern method per export,
 * all stdcall, with strings sent as UTF-16 unless marked otherwise. InitializeEngine returns an
 * int, and every other method except SetLicenseKey takes an int env first, so that value threads
 * through the document, page, watermark, drawing, property and command calls. Nothing here checks
 * state or order; each method forwards its arguments straight to the export.
 */
namespace wPDF
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Holds only static extern declarations; the DLL is located and loaded on the first call to one
  /// of them, not when the class is referenced, so a process that never calls these methods never
  /// loads it.
  /// </summary>
  internal class wRTF2PDFDLLx64
  {
    /// <summary>
    /// Default CharSet for every import except ExecCommandAnsi; with ExactSpelling set, each entry
    /// point is looked up exactly as written, with no A or W suffix appended.
    /// </summary>
    const CharSet wPDFCharset = CharSet.Unicode;
    /// <summary>
    /// Must name a 64-bit build; loading a 32-bit DLL into a 64-bit process fails with
    /// BadImageFormatException at the first call.
    /// </summary>
    const string DLLNAME = "wPDFControlDemo05x64.DLL";

    

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_SetLicenseKey",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int SetLicenseKey(UInt32 Number,[MarshalAs( UnmanagedType.LPWStr )] string Name,[MarshalAs( UnmanagedType.LPWStr ) ] string Code);

 		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_Initialize",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int InitializeEngine();
    
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_Finalize",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void FinalizeEngine(int env);

		/// <summary>
		/// Both the bool result and UseStream are marshaled as 4-byte Win32 BOOL values, so any
		/// nonzero return reads as true.
		/// </summary>
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_BeginDoc",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern bool BeginDoc(int env,[MarshalAs( UnmanagedType.LPWStr )] string fileName, bool UseStream);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_EndDoc",ExactSpelling=true,CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void EndDoc(int env);
    
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_StartPageEx",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void StartPage(int env, int Width, int Height, int Rotation);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_EndPage",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void EndPage(int env);

    [DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_StartWatermarkEx",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void StartWatermark(int env,[MarshalAs( UnmanagedType.LPWStr )] string Name,int Width,int Height);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_EndWatermark",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void EndWatermark(int env);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DrawWatermark",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void DrawWatermark(int env,[MarshalAs( UnmanagedType.LPWStr )] string Name, int Rotation);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DC",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern IntPtr GetDC(int env);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DrawMetafileEx",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void DrawMetafile(int env,IntPtr meta,int x,int y,int w, int h, int xres, int yres);

		/// <summary>
		/// Takes a pointer-sized memory handle plus an explicit byte length; buflen is forwarded
		/// unchanged and not checked against the block.
		/// </summary>
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DrawMetafileBuf",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void DrawMetafileBuf(int env, IntPtr meta_h_global ,int buflen, int x,int y, int w, int h, int xres, int yres);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DrawBMP",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawBMP(int env, int x,int y,int w, int h, IntPtr BitmapHandle);

		/// <summary>
		/// The byte array goes as a pointer to its first element for the duration of the call;
		/// buflen is sent separately and not compared with buffer.Length.
		/// </summary>
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DrawJPEG",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawJPEG(int env, int x,int y,int w, int h, int jpeg_w, int jpeg_h, byte[] buffer, int buflen);

    [DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DrawBitmapFile",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawBitmapFile(int env, int x,int y,int w, int h,[MarshalAs( UnmanagedType.LPWStr )] string FileName);

    [DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_DrawBitmapClone",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int DrawBitmapClone(int env, int x,int y,int w, int h, int BitmapID);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_SetSProp",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void SetSProp(int env, int id,[MarshalAs( UnmanagedType.LPWStr )] string Value);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_SetIProp",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void SetIProp(int env, int id, IntPtr Value);

		/// <summary>
		/// A marshaled delegate becomes a function pointer that stays valid only while the delegate
		/// object lives, so the CallBack passed here must stay referenced for as long as the
		/// library may call it.
		/// </summary>
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_SetCallback",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern void SetCallback(int env, int id, CallBack PDFCallback);

		/// <summary>
		/// ExecCommand, ExecCommandAnsi, ExecXCommand and ExecEmbCommand all bind WPDF_ExecCommand
		/// and differ only in how the fourth argument is marshaled; here Text goes as UTF-16 and
		/// TextLen is forwarded as given, not derived from Text.
		/// </summary>
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecCommand(int env, int id, int Value,[MarshalAs( UnmanagedType.LPWStr )] string Text,int TextLen);

		/// <summary>
		/// CharSet.Ansi with LPStr converts Text to the system ANSI code page, so characters
		/// outside it may be replaced before the call.
		/// </summary>
		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecCommandAnsi(int env, int id, int Value,[MarshalAs( UnmanagedType.LPStr )] string Text,int TextLen);

    /// <summary>
    /// A different export whose result is pointer-sized, so a 64-bit value comes back without being
    /// cut to 32 bits as an int result would be.
    /// </summary>
    [DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_ExecCommandIntPtr",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern IntPtr ExecCommandIntPtr(int env, int id, int Value,[MarshalAs( UnmanagedType.LPWStr )] string Text,int TextLen);

		[DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecXCommand(int env, int id, int Value, IntPtr Buffer, int BufferLen);


    /// <summary>
    /// Same export, with the fourth argument marshaled from an EmDataRec; the wrapper supplies
    /// Value and BufferLen itself.
    /// </summary>
    [DllImport(wRTF2PDFDLLx64.DLLNAME, EntryPoint="WPDF_ExecCommand",ExactSpelling=true, CharSet=wRTF2PDFDLLx64.wPDFCharset, CallingConvention=CallingConvention.StdCall)]
    public static extern int ExecEmbCommand(int env, int id, int Value, EmDataRec data, int BufferLen);
  }
}
