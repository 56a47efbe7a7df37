/*
 * Routes each engine call to the 32-bit or the 64-bit native declarations by checking IntPtr.Size
 * on every call, which is 8 in a 64-bit process and 4 in a 32-bit one. wPDFControlWrap overrides
 * the members of CustomwPDFWrap, so code working through that base type never chooses a library
 * itself. Arguments and results pass through unchanged, except in the int SetIProp overload and in
 * ExecEmbCommand. The class keeps no state, so holding the env value and keeping the call order
 * are left to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace wPDF {

internal class wPDFControlWrap : CustomwPDFWrap
{
	public override int SetLicenseKey(uint Number, string Name, string Code)
	{

		// Only the declaration class that matches the process is ever called, and DllImport binds
		// its target on first call. The library of the other bitness is therefore never loaded by
		// this wrapper.
		return IntPtr.Size == 8 ? wPDFControlDLLx64.SetLicenseKey(Number, Name, Code) : wPDFControlDLL.SetLicenseKey(Number, Name, Code);
	}

	public override int InitializeEngine()
	{
		// Any IntPtr.Size other than 8 falls through to the 32-bit class.
		return IntPtr.Size == 8 ? wPDFControlDLLx64.InitializeEngine() : wPDFControlDLL.InitializeEngine();
	}

	public override void FinalizeEngine(int env)
	{

		// The engine's env value is passed as received, and nothing here clears or checks it.
		if (IntPtr.Size == 8) wPDFControlDLLx64.FinalizeEngine(env); else wPDFControlDLL.FinalizeEngine(env);
	}

	public override bool BeginDoc(int env, string fileName, bool UseStream)
	{
		return IntPtr.Size == 8 ? wPDFControlDLLx64.BeginDoc(env, fileName, UseStream) : wPDFControlDLL.BeginDoc(env, fileName, UseStream);
	}

	public override void EndDoc(int env)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.EndDoc(env); else	wPDFControlDLL.EndDoc(env);
	}

	public override void StartPage(int env, int Width, int Height, int Rotation)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.StartPage(env, Width, Height, Rotation); else  wPDFControlDLL.StartPage(env, Width, Height, Rotation);
	}

	public override void EndPage(int env)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.EndPage(env); else wPDFControlDLL.EndPage(env);
	}

	public override void StartWatermark(int env, string Name, int Width, int Height)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.StartWatermark(env, Name, Width, Height); else wPDFControlDLL.StartWatermark(env, Name, Width, Height);
	}

	public override void EndWatermark(int env)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.EndWatermark(env); else wPDFControlDLL.EndWatermark(env);
	}

	public override void DrawWatermark(int env, string Name, int Rotation)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.DrawWatermark(env, Name, Rotation); else wPDFControlDLL.DrawWatermark(env, Name, Rotation);
	}

	public override IntPtr  GetDC(int env)
	{
		// The IntPtr result is returned at full width, so a 64-bit handle keeps its upper half.
		return IntPtr.Size == 8 ? wPDFControlDLLx64.GetDC(env) : wPDFControlDLL.GetDC(env);
	}

	public override void DrawMetafile(int env, IntPtr meta, int x, int y, int w, int h, int xres, int yres)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.DrawMetafile(env, meta, x, y, w, h, xres, yres); else wPDFControlDLL.DrawMetafile(env, meta, x, y, w, h, xres, yres);
	}

	public override void DrawMetafileBuf(int env, IntPtr meta_h_global, int buflen, int x, int y, int w, int h, int xres, int yres)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.DrawMetafileBuf(env, meta_h_global, buflen, x, y, w, h, xres, yres); else wPDFControlDLL.DrawMetafileBuf(env, meta_h_global, buflen, x, y, w, h, xres, yres);
	}

	public override int  DrawBMP(int env, int x, int y, int w, int h, IntPtr BitmapHandle)
	{
		// The int status returned by the native call is passed back to the caller without any
		// check.
		return IntPtr.Size == 8 ? wPDFControlDLLx64.DrawBMP(env, x, y, w, h, BitmapHandle) : wPDFControlDLL.DrawBMP(env, x, y, w, h, BitmapHandle);
	}

	public override int DrawJPEG(int env, int x, int y, int w, int h, int jpeg_w, int jpeg_h, byte[] buffer, int buflen)
	{
		return IntPtr.Size == 8 ? wPDFControlDLLx64.DrawJPEG(env, x, y, w, h, jpeg_w, jpeg_h, buffer, buflen) : wPDFControlDLL.DrawJPEG(env, x, y, w, h, jpeg_w, jpeg_h, buffer, buflen);
	}

	public override int DrawBitmapFile(int env, int x, int y, int w, int h, string FileName)
	{
		return IntPtr.Size == 8 ? wPDFControlDLLx64.DrawBitmapFile(env, x, y, w, h, FileName) : wPDFControlDLL.DrawBitmapFile(env, x, y, w, h, FileName);
	}

	public override int DrawBitmapClone(int env, int x, int y, int w, int h, int BitmapID)
	{
		return IntPtr.Size == 8 ? wPDFControlDLLx64.DrawBitmapClone(env, x, y, w, h, BitmapID) : wPDFControlDLL.DrawBitmapClone(env, x, y, w, h, BitmapID);
	}

	public override void SetSProp(int env, int id, string Value)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.SetSProp(env, id, Value); else wPDFControlDLL.SetSProp(env, id, Value);
	}

	public override void SetIProp(int env, int id, IntPtr Value)
	{
		if (IntPtr.Size == 8) wPDFControlDLLx64.SetIProp(env, id, Value); else wPDFControlDLL.SetIProp(env, id, Value);
	}

	public override void SetIProp(int env, int id, int Value)
	{
		// new IntPtr(int) sign-extends in a 64-bit process: a Value of -1 reaches the engine as
		// 0xFFFFFFFFFFFFFFFF, while in a 32-bit process it is 0xFFFFFFFF. Non-negative values
		// arrive the same in both.
		if (IntPtr.Size == 8) wPDFControlDLLx64.SetIProp(env, id, new IntPtr(Value)); else wPDFControlDLL.SetIProp(env, id, new IntPtr(Value));
	}

	public override void SetCallback(int env, int id, CallBack PDFCallback)
	{
		// The delegate goes straight through, and this wrapper keeps no reference to it, so
		// keeping it alive stays with the caller.
		if (IntPtr.Size == 8) wPDFControlDLLx64.SetCallback(env, id, PDFCallback); else wPDFControlDLL.SetCallback(env, id, PDFCallback);
	}

	public override int ExecCommand(int env, int id, int Value, string Text, int TextLen)
	{
		return IntPtr.Size == 8 ? wPDFControlDLLx64.ExecCommand(env, id, Value, Text, TextLen) : wPDFControlDLL.ExecCommand(env, id, Value, Text, TextLen);
	}

	public override int ExecCommandAnsi(int env, int id, int Value, string Text, int TextLen)
	{
		// This overload routes to the Ansi-marshaled declaration, so Text is converted to the ANSI
		// code page in either bitness.
		return IntPtr.Size == 8 ? wPDFControlDLLx64.ExecCommandAnsi(env, id, Value, Text, TextLen) : wPDFControlDLL.ExecCommandAnsi(env, id, Value, Text, TextLen);
	}

	public override IntPtr ExecCommandIntPtr(int env, int id, int Value, string Text, int TextLen)
	{
		return IntPtr.Size == 8 ? wPDFControlDLLx64.ExecCommandIntPtr(env, id, Value, Text, TextLen) : wPDFControlDLL.ExecCommandIntPtr(env, id, Value, Text, TextLen);
	}

	public override int ExecXCommand(int env, int id, int Value, IntPtr Buffer, int BufferLen)
	{
		return IntPtr.Size == 8 ? wPDFControlDLLx64.ExecXCommand(env, id, Value, Buffer, BufferLen) : wPDFControlDLL.ExecXCommand(env, id, Value, Buffer, BufferLen);
	}

	public override int ExecEmbCommand(int env, int id, EmDataRec data)
	{
		// Unlike the other overrides, this one takes no Value or length. It always sends 0 as
		// Value and computes BufferLen as Marshal.SizeOf(data), the unmanaged size of EmDataRec's
		// marshaled layout. Because SizeOf runs in the current process, the length matches the
		// layout of the bitness actually called.
		return IntPtr.Size == 8 ? wPDFControlDLLx64.ExecEmbCommand(env, id, 0, data, Marshal.SizeOf(data)) : wPDFControlDLL.ExecEmbCommand(env, id, 0, data, Marshal.SizeOf(data));
	}

}

}
