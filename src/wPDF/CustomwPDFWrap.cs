namespace wPDF
 {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// A function the engine calls back; passed to SetCallback as a stdcall function pointer.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  internal delegate void CallBack();

  /// <summary>
  /// The record that ExecEmbCommand passes by value in the text slot of WPDF_ExecCommand.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct EmDataRec
  {
  }

  /// <summary>
  /// The engine calls that both wraps forward to their import classes; PDFControl talks to the
  /// engine only through this class.
  /// </summary>
  internal abstract class CustomwPDFWrap
  {
    public abstract int SetLicenseKey(UInt32 Number,string Name,string Code);
    public abstract int InitializeEngine();
    public abstract void FinalizeEngine(int env);
    public abstract bool BeginDoc(int env, string fileName, bool UseStream);
    public abstract void EndDoc(int env);
    public abstract void StartPage(int env, int Width, int Height, int Rotation);
    public abstract void EndPage(int env);
    public abstract void StartWatermark(int env,string Name,int Width,int Height);
    public abstract void EndWatermark(int env);
    public abstract void DrawWatermark(int env,string Name,int Rotation);
    public abstract IntPtr GetDC(int env);
    public abstract void DrawMetafile(int env,IntPtr meta,int x,int y,int w,int h,int xres,int yres);
    public abstract void DrawMetafileBuf(int env,IntPtr meta_h_global,int buflen,int x, int y, int w, int h, int xres, int yres);
    public abstract int DrawBMP(int env,int x,int y,int w,int h,IntPtr BitmapHandle);
    public abstract int DrawJPEG(int env, int x, int y, int w, int h, int jpeg_w, int jpeg_h, byte[] buffer, int buflen);
    public abstract int DrawBitmapFile(int env,int x,int y,int w,int h,string FileName);
    public abstract int DrawBitmapClone(int env,int x,int y,int w,int h,int BitmapID);
    public abstract void SetSProp(int env,int id,string Value);
    public abstract void SetIProp(int env,int id,IntPtr Value);
    public abstract void SetIProp(int env,int id,int Value);
    public abstract void SetCallback(int env,int id,CallBack PDFCallback);
    public abstract int ExecCommand(int env,int id,int Value,string Text,int TextLen);
    public abstract int ExecCommandAnsi(int env,int id,int Value,string Text,int TextLen);
    public abstract IntPtr ExecCommandIntPtr(int env, int id, int Value, string Text, int TextLen);
    public abstract int ExecXCommand(int env,int id,int Value,IntPtr Buffer, int BufferLen);
    public abstract int ExecEmbCommand(int env,int id,EmDataRec data);
  }
}
