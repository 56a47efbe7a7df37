/*
 * Routes each engine call to the binding that matches the process bitness: every override checks
 * IntPtr.Size and forwards its arguments to wRTF2PDFDLLx64 when pointers are 8 bytes and to
 * wRTF2PDFDLL otherwise. Because the check runs on every call and the imports bind lazily, only
 * the library for the running bitness is loaded. The class adds just two conversions: the int
 * overload of SetIProp widens its value to IntPtr, and ExecEmbCommand fills in Value and the
 * record size.
 */
namespace wPDF
 {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Keeps no fields and no state, so the env value and the order of calls are left entirely to the
  /// caller.
  /// </summary>
  internal class wRTF2PDFWrap : CustomwPDFWrap
  {
    public override int SetLicenseKey(UInt32 Number,string Name,string Code)
    {
      // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one; any value other than 8 takes
      // the second branch.
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.SetLicenseKey(Number,Name,Code);
      return wRTF2PDFDLL.SetLicenseKey(Number,Name,Code);
    }
    /// <summary>
    /// The returned int is forwarded untouched; this layer makes no check for zero or failure.
    /// </summary>
    public override int InitializeEngine() 
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.InitializeEngine();
      return wRTF2PDFDLL.InitializeEngine();
    }
    public override void FinalizeEngine(int env)
    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.FinalizeEngine(env);
      else
       wRTF2PDFDLL.FinalizeEngine(env);
    }
    /// <summary>
    /// A false result is passed back as is and is not turned into an exception here.
    /// </summary>
    public override bool BeginDoc(int env, string fileName, bool UseStream)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.BeginDoc(env,fileName,UseStream);
      return wRTF2PDFDLL.BeginDoc(env,fileName,UseStream);
    }
    public override void EndDoc(int env)
    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.EndDoc(env);
      else
       wRTF2PDFDLL.EndDoc(env);
    }
    public override void StartPage(int env, int Width, int Height, int Rotation)
    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.StartPage(env,Width,Height,Rotation);
      else
       wRTF2PDFDLL.StartPage(env,Width,Height,Rotation);
    }
    public override void EndPage(int env)
    	{
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.EndPage(env);
      else
       wRTF2PDFDLL.EndPage(env);
    }
    public override void StartWatermark(int env,string Name,int Width,int Height)
     {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.StartWatermark(env,Name,Width,Height);
      else
       wRTF2PDFDLL.StartWatermark(env,Name,Width,Height);
     }
    public override void EndWatermark(int env)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.EndWatermark(env);
      else
       wRTF2PDFDLL.EndWatermark(env);
    }
    public override void DrawWatermark(int env,string Name,int Rotation)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.DrawWatermark(env,Name,Rotation);
      else
       wRTF2PDFDLL.DrawWatermark(env,Name,Rotation);
    }
    public override System.IntPtr GetDC(int env)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.GetDC(env);
      return wRTF2PDFDLL.GetDC(env);
    }
    public override void DrawMetafile(int env,IntPtr meta,int x,int y,int w,int h,int xres,int yres)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.DrawMetafile(env,meta,x,y,w,h,xres,yres);
      else
       wRTF2PDFDLL.DrawMetafile(env,meta,x,y,w,h,xres,yres);
    }
    public override void DrawMetafileBuf(int env,IntPtr meta_h_global,int buflen,int x, int y, int w, int h, int xres, int yres)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.DrawMetafileBuf(env,meta_h_global,buflen,x,y,w,h,xres,yres);
      else
       wRTF2PDFDLL.DrawMetafileBuf(env,meta_h_global,buflen,x,y,w,h,xres,yres);
    }
    public override int DrawBMP(int env,int x,int y,int w,int h,System.IntPtr BitmapHandle)
     {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.DrawBMP(env,x,y,w,h,BitmapHandle);
      return wRTF2PDFDLL.DrawBMP(env,x,y,w,h,BitmapHandle);
     }
    public override int DrawJPEG(int env, int x, int y, int w, int h, int jpeg_w, int jpeg_h, byte[] buffer, int buflen)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.DrawJPEG(env,x,y,w,h,jpeg_w,jpeg_h,buffer,buflen);
      return wRTF2PDFDLL.DrawJPEG(env,x,y,w,h,jpeg_w,jpeg_h,buffer,buflen);
    }
    public override int DrawBitmapFile(int env,int x,int y,int w,int h,string FileName)
     {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.DrawBitmapFile(env,x,y,w,h,FileName);
      return wRTF2PDFDLL.DrawBitmapFile(env,x,y,w,h,FileName);
     }
    public override int DrawBitmapClone(int env,int x,int y,int w,int h,int BitmapID)
     {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.DrawBitmapClone(env,x,y,w,h,BitmapID);
      return  wRTF2PDFDLL.DrawBitmapClone(env,x,y,w,h,BitmapID);
     }
    public override void SetSProp(int env,int id,string Value)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.SetSProp(env,id,Value);
      else
       wRTF2PDFDLL.SetSProp(env,id,Value);
    }
    public override void SetIProp(int env,int id,System.IntPtr Value)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.SetIProp(env,id,Value);
      else
       wRTF2PDFDLL.SetIProp(env,id,Value);
    }
    /// <summary>
    /// new IntPtr(Value) sign-extends on x64, so -1 reaches the export with all 64 bits set and 5
    /// as 0x0000000000000005, while on 32-bit the bits pass unchanged.
    /// </summary>
    public override void SetIProp(int env,int id,int Value)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.SetIProp(env,id,new IntPtr(Value));
      else
       wRTF2PDFDLL.SetIProp(env,id,new IntPtr(Value));
    }
    /// <summary>
    /// This class keeps no reference to PDFCallback, so keeping it reachable while the engine may
    /// call back is up to the caller.
    /// </summary>
    public override void SetCallback(int env,int id,CallBack PDFCallback)
	    {
      if( IntPtr.Size == 8 )
       wRTF2PDFDLLx64.SetCallback(env,id,PDFCallback);
      else
       wRTF2PDFDLL.SetCallback(env,id,PDFCallback);
    }
    public override int ExecCommand(int env,int id,int Value,string Text,int TextLen)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.ExecCommand(env,id,Value,Text,TextLen);
      return wRTF2PDFDLL.ExecCommand(env,id,Value,Text,TextLen);
    }
    /// <summary>
    /// Goes to the ANSI-marshaled binding of the same export; TextLen is passed through, not
    /// recalculated for the narrowed string.
    /// </summary>
    public override int ExecCommandAnsi(int env,int id,int Value,string Text,int TextLen)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.ExecCommandAnsi(env,id,Value,Text,TextLen);
      return wRTF2PDFDLL.ExecCommandAnsi(env,id,Value,Text,TextLen);
    }
    /// <summary>
    /// The result comes back at the process's native width, 8 bytes on x64 and 4 through the other
    /// binding.
    /// </summary>
    public override IntPtr ExecCommandIntPtr(int env, int id, int Value, string Text, int TextLen)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.ExecCommandIntPtr(env,id,Value,Text,TextLen);
      return wRTF2PDFDLL.ExecCommandIntPtr(env,id,Value,Text,TextLen);
    }
    /// <summary>
    /// Buffer is passed as a raw address; the wrapper neither allocates nor frees it.
    /// </summary>
    public override int ExecXCommand(int env,int id,int Value,IntPtr Buffer, int BufferLen)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.ExecXCommand(env,id,Value,Buffer,BufferLen);
      return wRTF2PDFDLL.ExecXCommand(env,id,Value,Buffer,BufferLen);
    }
    /// <summary>
    /// Value is 0 in both branches, and the length is Marshal.SizeOf of data, the size of its
    /// unmanaged layout rather than of the managed object.
    /// </summary>
    public override int ExecEmbCommand(int env,int id,EmDataRec data)
    {
      if( IntPtr.Size == 8 )
       return wRTF2PDFDLLx64.ExecEmbCommand(env,id,0,data,Marshal.SizeOf<EmDataRec>(data));
      return wRTF2PDFDLL.ExecEmbCommand(env,id,0,data,Marshal.SizeOf<EmDataRec>(data));
    }
  }
}
