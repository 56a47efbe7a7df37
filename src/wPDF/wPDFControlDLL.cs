/*
 * Declares the native entry points of a PDF engine twice: wPDFControlDLL binds them in the 32-bit
 * library and wPDFControlDLLx64 binds them in the 64-bit library. Each is a static extern method
 * that the runtime binds to an export by its exact name, using the StdCall convention. The int
 * that InitializeEngine returns has the type of the env argument taken by FinalizeEngine and by
 * the document, page, watermark, drawing, property and command calls. Strings cross as UTF-16
 * except in ExecCommandAnsi. Neither class picks a library itself, so the caller must use the
 * class that matches the process bitness.
 */
using System;
using System.Runtime.InteropServices;

namespace wPDF {

/// <summary>
/// Holds only extern declarations and no state, so each call goes straight to the native export.
/// </summary>
internal class wPDFControlDLL
{
	private const CharSet wPDFCharset = CharSet.Unicode;
	/// <summary>
	/// The runtime looks for this library file when an entry point of this class is first called. A
	/// process of the other bitness cannot load it.
	/// </summary>
	private const string DLLNAME = "wPDFControlDemo04W.DLL";
	/// <summary>
	/// ExactSpelling = true stops the runtime from also probing for names with an A or W suffix, so
	/// each export must exist under exactly its EntryPoint string. Name and Code go as
	/// null-terminated UTF-16 strings. This call needs no env value.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_SetLicenseKey", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int  SetLicenseKey(uint Number, string Name, string Code);

	[DllImport(DLLNAME, EntryPoint = "WPDF_Initialize", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int  InitializeEngine();

	/// <summary>
	/// Returns nothing, so no result from the release step reaches managed code.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_Finalize", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void  FinalizeEngine(int env);

	/// <summary>
	/// The bool result and the UseStream argument are marshaled by default as 4-byte Win32 BOOL
	/// values, and any nonzero result reads as true.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_BeginDoc", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern bool  BeginDoc(int env, string fileName, bool UseStream);

	[DllImport(DLLNAME, EntryPoint = "WPDF_EndDoc", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void  EndDoc(int env);

	/// <summary>
	/// The managed name StartPage binds to the export WPDF_StartPageEx, so managed and native names
	/// differ here and for the other Ex exports. P/Invoke maps arguments by position, not by name,
	/// so Width, Height and Rotation must keep this order.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_StartPageEx", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void  StartPage(int env, int Width, int Height, int Rotation);

	[DllImport(DLLNAME, EntryPoint = "WPDF_EndPage", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void  EndPage(int env);

	/// <summary>
	/// Binds to WPDF_StartWatermarkEx. The Name parameter also appears on DrawWatermark, while
	/// EndWatermark takes only env.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_StartWatermarkEx", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void StartWatermark(int env, string Name, int Width, int Height);

	[DllImport(DLLNAME, EntryPoint = "WPDF_EndWatermark", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void EndWatermark(int env);

	[DllImport(DLLNAME, EntryPoint = "WPDF_DrawWatermark", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void DrawWatermark(int env, string Name, int Rotation);
	 
	
	/// <summary>
	/// Returns a pointer-sized IntPtr, so the same declaration carries a 4-byte value in a 32-bit
	/// process and an 8-byte value in a 64-bit one.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_DC", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern IntPtr GetDC(int env);

	/// <summary>
	/// meta is passed through unchanged as a pointer-sized value. The six ints after it must match
	/// the export's order x, y, w, h, xres, yres.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_DrawMetafileEx", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void DrawMetafile(int env, IntPtr meta, int x, int y, int w, int h, int xres, int yres);
	
	/// <summary>
	/// Unlike DrawMetafile, the data comes as meta_h_global together with its length buflen, and
	/// buflen sits before the position arguments.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_DrawMetafileBuf", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void DrawMetafileBuf(int env, IntPtr meta_h_global, int buflen, int x, int y, int w, int h, int xres, int yres);

	[DllImport(DLLNAME, EntryPoint = "WPDF_DrawBMP", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int  DrawBMP(int env, int x, int y, int w, int h, IntPtr BitmapHandle);
	
	/// <summary>
	/// The byte[] is passed as a pointer to its first element and is pinned only for the duration
	/// of the call. The native side therefore sees no array length and relies on buflen, which must
	/// not exceed buffer.Length. jpeg_w and jpeg_h are separate from the target w and h.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_DrawJPEG", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int DrawJPEG(int env, int x, int y, int w, int h, int jpeg_w, int jpeg_h, byte[] buffer, int buflen);

 
	/// <summary>
	/// Only the FileName path string crosses the boundary, not the file's bytes.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_DrawBitmapFile", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int  DrawBitmapFile(int env, int x, int y, int w, int h, string FileName);

	/// <summary>
	/// Takes an int BitmapID in place of any image data or handle.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_DrawBitmapClone", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int  DrawBitmapClone(int env, int x, int y, int w, int h, int BitmapID);
	
	[DllImport(DLLNAME, EntryPoint = "WPDF_SetSProp", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void  SetSProp(int env, int id, string Value);

	/// <summary>
	/// Value is pointer-sized, so an int routed through it widens to 8 bytes in a 64-bit process;
	/// see the int overload in wPDFControlWrap.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_SetIProp", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void  SetIProp(int env, int id, IntPtr Value);

	/// <summary>
	/// The CallBack delegate is marshaled as an unmanaged function pointer that stays valid only
	/// while the delegate object is alive. The marshaler does not keep it reachable after this call
	/// returns, so the caller must hold a reference for as long as the engine may call back, or the
	/// garbage collector can reclaim it.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_SetCallback", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void SetCallback(int env, int id, CallBack PDFCallback);

	/// <summary>
	/// Four declarations here bind the same export WPDF_ExecCommand: ExecCommand, ExecCommandAnsi,
	/// ExecXCommand and ExecEmbCommand. They differ only in how the fourth argument is marshaled.
	/// TextLen is passed exactly as given and is not computed from Text.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecCommand(int env, int id, int Value, string Text, int TextLen);
	
	/// <summary>
	/// CharSet.Ansi sends Text as a null-terminated string in the system ANSI code page instead of
	/// UTF-16. Characters outside that code page can be altered in the conversion, and TextLen is
	/// not adjusted for the change of encoding.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecCommandAnsi(int env, int id, int Value, string Text, int TextLen);

	/// <summary>
	/// Binds the separate export WPDF_ExecCommandIntPtr with the same arguments as ExecCommand. Its
	/// pointer-sized result is not cut to 32 bits in a 64-bit process.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_ExecCommandIntPtr", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern IntPtr ExecCommandIntPtr(int env, int id, int Value, string Text, int TextLen);

	/// <summary>
	/// Buffer is passed as a raw pointer with no marshaling, so the caller allocates it, fills or
	/// reads it, and frees it. BufferLen goes in the slot where ExecCommand passes TextLen.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecXCommand(int env, int id, int Value, IntPtr Buffer, int BufferLen);
	
	/// <summary>
	/// data is marshaled according to EmDataRec's own layout, and wPDFControlWrap passes
	/// Marshal.SizeOf of it as BufferLen.
	/// </summary>
	[DllImport(DLLNAME, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecEmbCommand(int env, int id, int Value, EmDataRec data, int BufferLen);
}

/// <summary>
/// The 64-bit copy of wPDFControlDLL. Every signature and entry point must stay identical to the
/// 32-bit class, and only the DLL name differs, so any change must be made in both classes.
/// </summary>
internal class wPDFControlDLLx64
{
	private const CharSet wPDFCharset =CharSet.Unicode;
	/// <summary>
	/// A DllImport library name must be a compile-time constant, so a second class is how the same
	/// declarations reach a second file.
	/// </summary>
	private const string dllname = "wPDFControlDemo04x64.DLL";
	/// <summary>
	/// uint Number stays 32 bits in the 64-bit process, because only the IntPtr arguments and
	/// results grow to 8 bytes in this class.
	/// </summary>
	[DllImport(dllname, EntryPoint = "WPDF_SetLicenseKey", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int SetLicenseKey(uint Number, string Name, string Code);

	[DllImport(dllname, EntryPoint = "WPDF_Initialize", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int InitializeEngine();

	[DllImport(dllname, EntryPoint = "WPDF_Finalize", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void FinalizeEngine(int env);

	/// <summary>
	/// The BOOL marshaling of the result and of UseStream keeps the same 4-byte form in a 64-bit
	/// process.
	/// </summary>
	[DllImport(dllname, EntryPoint = "WPDF_BeginDoc", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern bool BeginDoc(int env, string fileName, bool UseStream);

	[DllImport(dllname, EntryPoint = "WPDF_EndDoc", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void EndDoc(int env);

	[DllImport(dllname, EntryPoint = "WPDF_StartPageEx", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void StartPage(int env, int Width, int Height, int Rotation);

	[DllImport(dllname, EntryPoint = "WPDF_EndPage", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void EndPage(int env);

	[DllImport(dllname, EntryPoint = "WPDF_StartWatermarkEx", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void StartWatermark(int env, string Name, int Width, int Height);

	[DllImport(dllname, EntryPoint = "WPDF_EndWatermark", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void EndWatermark(int env);

	[DllImport(dllname, EntryPoint = "WPDF_DrawWatermark", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void DrawWatermark(int env, string Name, int Rotation);

 

	/// <summary>
	/// The handle is 8 bytes wide here, so storing it in an int would lose its upper half.
	/// </summary>
	[DllImport(dllname, EntryPoint = "WPDF_DC", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern IntPtr GetDC(int env);

	[DllImport(dllname, EntryPoint = "WPDF_DrawMetafileEx", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void DrawMetafile(int env, IntPtr meta, int x, int y, int w, int h, int xres, int yres);

	[DllImport(dllname, EntryPoint = "WPDF_DrawMetafileBuf", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void DrawMetafileBuf(int env, IntPtr meta_h_global, int buflen, int x, int y, int w, int h, int xres, int yres);

	[DllImport(dllname, EntryPoint = "WPDF_DrawBMP", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int  DrawBMP(int env, int x, int y, int w, int h, IntPtr BitmapHandle);

	[DllImport(dllname, EntryPoint = "WPDF_DrawJPEG", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int DrawJPEG(int env, int x, int y, int w, int h, int jpeg_w, int jpeg_h, byte[] buffer, int buflen);

 
	[DllImport(dllname, EntryPoint = "WPDF_DrawBitmapFile", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int  DrawBitmapFile(int env, int x, int y, int w, int h, string FileName);

	[DllImport(dllname, EntryPoint = "WPDF_DrawBitmapClone", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int DrawBitmapClone(int env, int x, int y, int w, int h, int BitmapID);

	[DllImport(dllname, EntryPoint = "WPDF_SetSProp", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void SetSProp(int env, int id, string Value);

	[DllImport(dllname, EntryPoint = "WPDF_SetIProp", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void SetIProp(int env, int id, IntPtr Value);

	/// <summary>
	/// The function pointer made for the delegate is 8 bytes wide here, and the same lifetime rule
	/// applies as in the 32-bit declaration.
	/// </summary>
	[DllImport(dllname, EntryPoint = "WPDF_SetCallback", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern void SetCallback(int env, int id, CallBack PDFCallback);

	[DllImport(dllname, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecCommand(int env, int id, int Value, string Text, int TextLen);

	/// <summary>
	/// This declaration must stay CharSet.Ansi to match the 32-bit class, or Text would reach the
	/// export as UTF-16 in 64-bit processes only.
	/// </summary>
	[DllImport(dllname, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecCommandAnsi(int env, int id, int Value, string Text, int TextLen);

	[DllImport(dllname, EntryPoint = "WPDF_ExecCommandIntPtr", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern IntPtr ExecCommandIntPtr(int env, int id, int Value, string Text, int TextLen);

	[DllImport(dllname, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecXCommand(int env, int id, int Value, IntPtr Buffer, int BufferLen);

	/// <summary>
	/// The caller computes BufferLen in the same process, so it reflects the 64-bit layout of
	/// EmDataRec. That size can differ from the 32-bit one if the record has pointer-sized fields.
	/// </summary>
	[DllImport(dllname, EntryPoint = "WPDF_ExecCommand", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern int ExecEmbCommand(int env, int id, int Value, EmDataRec data, int BufferLen);
}

}
