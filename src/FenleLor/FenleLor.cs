namespace FenleLor
{
	using System;
	using System.Runtime.InteropServices;
	using System.Drawing;
	using System.IO;
	
	/*--------------------------------------------------------------*/
	/* GUI Elements                                                 */
	/*--------------------------------------------------------------*/

	/// <summary>
	/// This class contains bitfields to customize the editor layout. The bitfields are named like the 
	/// options for the command line WPButton utility. But because WPDF 5 cannot use /W options,
	/// you have to to this manually.
	/// You can set option to show the ruler, scrollbars, panels and more.
	/// The usage is like the  /E option. Switch on the bits you need, then set the GUIElements property
	/// of your WPViewEditor1b or WPViewEditor2 control. Internally the bits are written into a LONG with is
	/// transferred to the editor core system and you will see the editor layout in your window.
	/// </summary>
	/// <example>
	/// This examples shows how easy it is to customize the editor layout with at runtime. 
	/// <code>
	/// DesignTreePanel.Visible = false;
	/// DesignCompList.Visible = true;
	/// WPViewEditor1.GUIElements = GUIElements.Mini & ~EditorGUI.wpguiRuler;
	/// WPViewEditor1.Visible = true;
	/// DesignXMLView.Visible = true;
	/// </code>
	/// </example>
	public class GUIElements : Object
	{
		public const EditorGUI Mini = EditorGUI.wpguiRuler | EditorGUI.wpguiVertScrollBar | EditorGUI.wpguiHorzScrollBar;
		public const EditorGUI Standard = EditorGUI.wpguiRuler | EditorGUI.wpguiVertScrollBar | EditorGUI.wpguiHorzScrollBar | EditorGUI.wpguiPanelV2 | EditorGUI.wpguiPanelH1;
		public const EditorGUI Maximal = EditorGUI.wpguiRuler | EditorGUI.wpguiVertScrollBar | EditorGUI.wpguiHorzScrollBar | EditorGUI.wpguiVertRuler | EditorGUI.wpguiPanelV1 | EditorGUI.wpguiPanelV2 | EditorGUI.wpguiPanelH1;
	}
	
	/*--------------------------------------------------------------*/
	/* Exceptions                                                   */
	/*--------------------------------------------------------------*/
	
	/// <summary>
	/// Standard exception class for WPViewEditor1b.
	/// </summary>
	public class EWPCanntoGetInterface : Exception
	{
		public EWPCanntoGetInterface (string text) : base (text) {}
	}

	/*--------------------------------------------------------------*/
	/* The WPStream (optional)                                      */
	/*--------------------------------------------------------------*/

	/// <summary>
	/// Data wrapper.
	/// You can implement any IWPStream interface. It is used by the native DLLS if they must access
	/// buffered data like images.
	/// </summary>
	public class Stream2WPStream : IWPStream
	{
		Stream myStream;
		int buflen;
		IntPtr buffer;
		byte[] charbuf;

		string FLastException;

		/// <summary>
		/// Initializes a stream wrapper to enable buffering for huge data items. This object 
		/// use a dynamic buffer size.
		/// </summary>
		public Stream2WPStream (Stream stream)
		{
			// Default buffer size of 32 KB.
			myStream = stream;
			buflen = 32 * 1024;
		}

		/// <summary>
		/// Initializes a stream wrapper to enable buffering for huge data items. This object 
		/// use a specific memory buffer size. The buffer is allocated in the called functions.
		/// </summary>
		public Stream2WPStream (Stream stream, int Buflen)
		{
			myStream = stream;
			buflen = Buflen;
			// Enforces a lower limit of 1 KB (0x0400).
			if (buflen < 0x0400) buflen = 0x0400;
		}

		/// <summary>
		/// The MakeBuffer method implementation  of the IWPStream interface needed by WPButton 
		/// to allocate the read/write buffer. This method must return a pointer to the buffer
		/// and the buffer size. The size of the buffer may increase, if the data item is greater
		/// that the initial buffer size.
		/// </summary>
		/// <param name="DataPtr">You must return here a pointer to your buffer</param>
		/// <param name="DataMax">You must return here the max size of the buffer</param>
		public void MakeBuffer(ref IntPtr DataPtr, ref int DataMax)
		{
			// A request larger than the current size under 1 MB (0x100000) is taken as is; larger
			// requests only raise the size to 0x32000, so DataMax returns smaller than asked.
			if (DataMax > buflen)
			{
				if (DataMax < 0x100000) buflen = DataMax;
				else
					if (buflen < 0x32000) buflen = 0x32000;
			}
			// Sixteen spare bytes are allocated beyond the reported size in both buffers; the
			// buffer of an earlier call is freed first.
			Marshal.FreeCoTaskMem(buffer);
			buffer = Marshal.AllocCoTaskMem(buflen+16);
			charbuf = new byte [buflen+16];
			
			DataPtr = buffer;
			// The native side must use the returned DataMax, not the size it asked for.
			DataMax = buflen;
		}

		/// <summary>
		/// The Close method implementation of the IWPStream interface released the read/write buffer allocated
		/// by MakeBuffer()
		/// </summary>
		public void Close()
		{
			// Frees the native buffer; after this the wrapper holds no stream and cannot read or
			// write.
			Marshal.FreeCoTaskMem(buffer);
			buffer = IntPtr.Zero;
			buflen = 0;
			myStream = null;
		}
	
		/// <summary>
		/// The ReadData method implementation of the IWPStream interface reads the next data
		/// out of the underlying dotnet stream object and copies these into the buffer.
		/// </summary>
		/// <param name="Len">Length to read</param>
		/// <returns>Length really read</returns>
		public int ReadData(int Len){
			try{
				// Len must not exceed the buffer size given by MakeBuffer, otherwise Read throws
				// and -1 is returned.
				int realsize = myStream.Read(charbuf, 0, Len);
				// Only the bytes actually read are copied out; 0 signals the end of the stream.
				Marshal.Copy(charbuf, 0, buffer, realsize);
				return realsize;
			}
			catch(Exception e){
				// The error text is kept for GetExceptionText, and the caller sees -1.
				FLastException = e.Message;
				return -1;
			}
		}

		/// <summary>
		/// The WriteData method implementation of the IWPStream interface reads the next data
		/// out of the read/write buffer and writes it into the underlying dotnet stream object.
		/// </summary>
		/// <param name="Len">Length to write</param>
		/// <returns>Length really written</returns>
		public int WriteData(int Len){
			try{
				// Copies from the native buffer into the managed one before writing, since the
				// stream takes only managed arrays.
				Marshal.Copy(buffer, charbuf, 0, Len);
				myStream.Write(charbuf, 0, Len);
				return Len;
			}
			catch(Exception e){
				FLastException = e.Message;
				return -1;
			}
		}

		/// <summary>
		/// The Seek method implementation of the IWPStream interface seeks the next read or write position
		/// using the passed relative offset. WPButton calls this method for backward reading is needed,
		/// e.g. reading an XML string of unknown size before a data element.
		/// </summary>
		/// <param name="Offset">relative offset in bytes</param>
		/// <param name="Origin">WP_STREAM_BEGIN,WP_STREAM_CURR,WP_STREAM_END</param>
		/// <returns>New stream position</returns>
		public int  Seek(int Offset, int Origin)
		{
			// Origin is cast straight to SeekOrigin, so its values must match Begin=0, Current=1,
			// End=2; positions past int range do not fit the result.
			return (int)myStream.Seek (Offset, (SeekOrigin)Origin);
		}

		public int  GetSize ()
		{
			// Streams longer than int range do not fit the returned size.
			return (int)myStream.Length;
		}

		public string GetExceptionText ()
		{
			return FLastException;
		}

		public IntPtr GetHGlobal()
		{
			return IntPtr.Zero;
		}
	}

	/*--------------------------------------------------------------*/
	/* The WPPicture (optional)                                     */
	/*--------------------------------------------------------------*/
	/// <summary>
	/// Image wrapper for IWPPicture.
	/// You can implement any IWPPicture interface. It is used by the native DLLS if they must access
	/// buffered data like images.
	/// </summary>
	public class Image2Picture : IWPPicture
	{
		protected System.Drawing.Image myImage;
		protected System.IO.MemoryStream myStream;

		/// <summary>
		/// Initializes a picutre wrapper to enable buffering for image objects. 
		/// </summary>
		public Image2Picture (System.Drawing.Image image)
		{
			myImage = image;
		}

		/// <summary>
		/// Maps the image's raw format to the numeric type code used by the native side; unknown
		/// formats give -1.
		/// </summary>
		public int GetDataType ()
		{
			if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp)) return 1;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf)) return 4;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif)) return 10;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon)) return 3;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg)) return 6;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png)) return 5;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.MemoryBmp)) return 9;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Wmf)) return 2;
			else if (myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff)) return 11;
			return -1;
		}

		/// <summary>
		/// Encodes the image into a new memory stream in its raw format, or as PNG for an image made
		/// in memory (MemoryBmp), which has no encoder of its own; GetData copies from this stream,
		/// so this call must come first.
		/// </summary>
		public int GetDataLen ()
		{
			myStream = new System.IO.MemoryStream ();
			myImage.Save (myStream, myImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.MemoryBmp)
				? System.Drawing.Imaging.ImageFormat.Png : myImage.RawFormat);
			return (int)myStream.Length;
		}

		public void GetData([In]IntPtr Buffer, [In] int BufferSize)
		{
			if (myStream != null){
				// Copies at most the encoded length even when the buffer is larger; the native
				// buffer must hold at least BufferSize bytes.
				if (BufferSize > myStream.Length) BufferSize = (int)myStream.Length;
				byte[] buf = myStream.ToArray();
				Marshal.Copy(buf, 0, Buffer, BufferSize);
			}
		}

		public bool DataSaveStream([In] IntPtr Stream){
			return false;
		}

		public int  ScanlineWidth ()
		{
			// Truncates the physical dimension to an int.
			return (int)myImage.PhysicalDimension.Width;
		}

		public int  ScanlineCount ()
		{
			return (int)myImage.PhysicalDimension.Height;
		}

		public int  HorizontalResolution ()
		{
			return (int)myImage.HorizontalResolution;
		}
		
		public int  VerticalResolution ()
		{
			return (int)myImage.VerticalResolution;
		}
		
		public int  PixelFormat ()
		{
			return (int)myImage.PixelFormat;
		}
	}

	/*--------------------------------------------------------------*/
	/* Message and Command IDs                                      */
	/*--------------------------------------------------------------*/

	/// <summary>
	/// This class holds all command an message identifier used by WPButton internally.
	/// This classes will be automatically used in WPViewEdor1b and WPViewEditor2. If you plan
	/// to use your own WPButton accces class then you will need this table to set the right
	/// constants for correct communicate with WPButton.
	/// </summary>
	public class commands : Object
	{
		///////////////////////////////////////////////////////////////////////////////////////

		internal const int WMP_DLLBASE          = 1029;
		/// <summary>
		/// Base number of the extended commands; every WMP_ number below is an offset from it.
		/// </summary>
		internal const int WMP_EXCOMMAND        = 1030;

		////////////////////////////////////////////////////////////////////////////
		/// Commands bevore editor object created
		/// Return-Type: BOOL.
		/// Return value: is command accept
		////////////////////////////////////////////////////////////////////////////
		
		public const int WMP_SETIPROP           = (WMP_EXCOMMAND + 0x0001);

		/// <summary>
		/// Property numbers for the first editor kind are 1 to 17; those of the second are the same
		/// plus 100.
		/// </summary>
		public const int WIPR_ED1_PAGE_WIDTH            = 1;
		public const int WIPR_ED1_PAGE_HEIGHT           = 2;
		public const int WIPR_ED1_PAGE_LEFT_MARGIN      = 3;
		public const int WIPR_ED1_PAGE_RIGHT_MARGIN     = 4;
		public const int WIPR_ED1_PAGE_TOP_MARGIN       = 5;
		public const int WIPR_ED1_PAGE_BOTTOM_MARGIN    = 6;
		public const int WIPR_ED1_PAGE_HEADER_MARGIN    = 7;
		public const int WIPR_ED1_PAGE_FOOTER_MARGIN    = 8;
		public const int WIPR_ED1_PAGE_DRAW_MODE        = 9;
		public const int WIPR_ED1_PAGE_LINE_MODE        = 10;
		public const int WIPR_ED1_PAGE_LINEOFFSET_LEFT  = 11;
		public const int WIPR_ED1_PAGE_LINEOFFSET_RIGHT = 12;
		public const int WIPR_ED1_PAGE_LINEOFFSET_TOP   = 13;
		public const int WIPR_ED1_PAGE_LINEOFFSET_BOTTOM= 14;
		public const int WIPR_ED1_PAGES_MINCOUNT        = 15;
		public const int WIPR_ED1_PAGES_MAXCOUNT        = 16;
		public const int WIPR_ED1_PAGES_COUNT           = 17;

		public const int WIPR_ED2_PAGE_WIDTH            = 101;
		public const int WIPR_ED2_PAGE_HEIGHT           = 102;
		public const int WIPR_ED2_PAGE_LEFT_MARGIN      = 103;
		public const int WIPR_ED2_PAGE_RIGHT_MARGIN     = 104;
		public const int WIPR_ED2_PAGE_TOP_MARGIN       = 105;
		public const int WIPR_ED2_PAGE_BOTTOM_MARGIN    = 106;
		public const int WIPR_ED2_PAGE_HEADER_MARGIN    = 107;
		public const int WIPR_ED2_PAGE_FOOTER_MARGIN    = 108;
		public const int WIPR_ED2_PAGE_DRAW_MODE        = 109;
		public const int WIPR_ED2_PAGE_LINE_MODE        = 110;
		public const int WIPR_ED2_PAGE_LINEOFFSET_LEFT  = 111;
		public const int WIPR_ED2_PAGE_LINEOFFSET_RIGHT = 112;
		public const int WIPR_ED2_PAGE_LINEOFFSET_TOP   = 113;
		public const int WIPR_ED2_PAGE_LINEOFFSET_BOTTOM= 114;
		public const int WIPR_ED2_PAGES_MINCOUNT        = 115;
		public const int WIPR_ED2_PAGES_MAXCOUNT        = 116;
		public const int WIPR_ED2_PAGES_COUNT           = 117;

		////////////////////////////////////////////////////////////////////////////////
		/// These commands can be used at runtime
		/// Return-Type: BOOL.
		/// Return value: is command accept
		////////////////////////////////////////////////////////////////////////////////
		
        public const int WMP_EDCOMMAND					= (WMP_EXCOMMAND + 10);
        /// <summary>
        /// The lowercase b variants sit beside the plain commands, one number apart.
        /// </summary>
        public const int WMP_EDbCOMMAND					= (WMP_EXCOMMAND + 11);
        public const int WMP_EDCOMMANDSTR				= (WMP_EXCOMMAND + 12);
        public const int WMP_EDbCOMMANDSTR				= (WMP_EXCOMMAND + 13);
        public const int WMP_EDUCOMMANDSTR				= (WMP_EXCOMMAND + 14);
		
        internal const int WMP_EDCOMMAND_COMINT         = (WMP_EXCOMMAND + 16); // send a cominterface to an editor all others to Dll object

		///////////////////////////////////////////////////////////////////////////////////
		/// System Command
		///////////////////////////////////////////////////////////////////////////////////
		internal const int WMP_SYS_DETACH_DATA		= (WMP_EXCOMMAND + 17);	// detach native handle, use dll object
		internal const int WMP_SYS_ATTACH_DATA		= (WMP_EXCOMMAND + 18); // attach native handle, use dll object
		
		///////////////////////////////////////////////////////////////////////////////////
		/// System Message
		///////////////////////////////////////////////////////////////////////////////////

		public const int MSGID_CtrlSpaceKey        = 12;
		public const int MSGID_ShiftCtrlTab        = 13;
		
		////////////////////////////////////////////////////////////////////////////

		
		internal const int MSGID_Click				= 15; // call only in visual editor environment
		internal const int MSGID_DblClick			= 16; // call only in visual editor environment
		
		// Drag and drop
		// Message from WPVisualEditor will be called via Post()
		internal const int MSGID_QueryDrag_DoIt				= 25;		// DragCue for OLE-Drag initiated
		internal const int MSGID_QueryDrag_DontDoIt	        = 26; // no DragCue for OLE-Drag initiated
		
		////////////////////////////////////////////////////////////////////////////
		
        public const int MSGID_ChangeLastFileName		= 27; // is sent when editor change his currentname
        public const int MSGID_ChangeModified			= 28; // is sent when document changed

		////////////////////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////////
		
		internal const int MSGWPDLL_NOTIFY		= 1061; // notify message
		internal const int MSGWPDLL_FOCUS		= 1062; // notify message

		////////////////////////////////////////////////////////////////////////////

		internal const int WPDLL_SYS             = 10;
		internal const int WPDLL_DATA            = 100;
		internal const int WPDLL_GUI             = 1000;
		internal const int WPDLL_COM             = 9000;

		/* special system command for wpa-meesage dialog */

		internal const int WPSYS_VERSION	 = (WPDLL_SYS+3);

		internal const int WPSYS_PDFVERSION                  = (WPDLL_SYS+4);
		internal const int WPSYS_POSSIBILITIES               = (WPDLL_SYS+5);
		
		internal const int WPSYS_SETLICNAME   = (WPDLL_SYS+6);
		internal const int WPSYS_SETLICKEY    = (WPDLL_SYS+7);
		internal const int WPSYS_SETLICCODE   = (WPDLL_SYS+8);
		internal const int WPSYS_SETLICFLAGS  = (WPDLL_SYS+9);

		internal const int WPSYS_SETEVENTS    = (WPDLL_SYS+10);
		internal const int WPSYS_ABOUTBOX     = (WPDLL_SYS+16);
		internal const int WPSYS_CLEAR        = (WPDLL_SYS+17);

		internal const int WPSYS_SETLANGUAGE  = (WPDLL_SYS+18);
		
		internal const int WPSYS_SETSPLITTERPOS = (WPDLL_SYS+19);//sets horz,vert position of slitter
		internal const int WPSYS_GETSHOWHINT    = (WPDLL_SYS+20);//gets toolbar enum size,total buttoncnt,displaycnt
		internal const int WPSYS_SETSHOWHINT    = (WPDLL_SYS+21);//sets toolbar enum size,total buttoncnt,displaycnt
		internal const int WPSYS_SETBORDERWIDTH = (WPDLL_SYS+23); //sets left, right plus top und bottom


		internal const int WPSYS_GETATTRHELPER  = (WPDLL_SYS+26); // Pass help link on computers not in licensed mode
		internal const int WPSYS_AddLicense     = (WPDLL_SYS+27); // Add a license name to control drawing permission
		internal const int WPSYS_WPAGETFLAGS    = (WPDLL_SYS+28); // Get all option flag states for WPA
		internal const int WPSYS_WPASETFLAGS    = (WPDLL_SYS+29); // Set all option flag states for WPA

		internal const int WPSYS_GETITEMLIST    = (WPDLL_SYS+30);
		internal const int WPSYS_FLDLST_CLEAR   = (WPDLL_SYS+31);
		internal const int WPSYS_FLDLST_ADD	    = (WPDLL_SYS+32);
		public const int WPSYS_WPAppServerMode  = (WPDLL_SYS+33);
		public const int WPSYS_SETMSGWINDOW     = (WPDLL_SYS+34);

		internal const int WPSYS_SetQueryDragDoIt	= (WPDLL_SYS+35);
		
		internal const int WPSYS_GETINTERFACE       = (WPDLL_SYS+37);
		internal const int WPSYS_GETEVENTINTERFACE  = (WPDLL_SYS+38);

		////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Page results destination.
		/// </summary>
		public const int REP_BeforeProcessGroup = 0;
		public const int REP_PrepareText = 1;
		public const int REP_PrepareHeader = 3;
		public const int REP_AfterProcessGroupData = 5;
		public const int REP_PrepareFooter = 6;
		public const int REP_AfterProcessGroup = 8;

		/////////////////////////////////////////////
		// DATA
		////////////////////////////////////////////
		// special data handling for server/client

		internal const int WPDLL_SET_INITXML                        = (WPDLL_DATA+0x1);
		internal const int WPDLL_GET_INITXML                        = (WPDLL_DATA+0x2);
		internal const int WPDLL_EDITORMODE                         = (WPDLL_DATA+0x3);
		internal const int WPDLL_EDITOREXTENSION                    = (WPDLL_DATA+0x4);
		internal const int WPDLL_XEDITMODE                          = (WPDLL_DATA+0x5);
		internal const int WPDLL_EDITOROPTION                       = (WPDLL_DATA+0x6);
		internal const int WPDLL_EDITORGUIPASSWD                    = (WPDLL_DATA+0x7);
		internal const int WPDLL_EDITOR_SETLAYOUT                   = (WPDLL_DATA+0x8);

		internal const int WPDLL_EDITORAPPENDIMGPACK                = (WPDLL_DATA+0x9);
		internal const int WPDLL_EDITORLOADXMLPACK                  = (WPDLL_DATA+0xA);
		internal const int WPDLL_EDITORLOADXMLFromIMGPack			= (WPDLL_DATA+0xB);
		internal const int WPDLL_EDITORLOADXMLFromString			= (WPDLL_DATA+0xC);
		internal const int WPDLL_EDITORSETXMLPATH					= (WPDLL_DATA+0xD);
		internal const int WPDLL_EDITORSELECTXML					= (WPDLL_DATA+0xE);
		internal const int WPDLL_EDITORSELECTXMLEd2					= (WPDLL_DATA+0xF);

		internal const int WPDLL_DATA_GETSTRING                     = (WPDLL_DATA+0x10);
		internal const int WPDLL_DATA_GETSTRINGW                    = (WPDLL_DATA+0x11);
		internal const int WPDLL_DATA_GETXML                        = (WPDLL_DATA+0x12);
		internal const int WPDLL_DATA_SETXML                        = (WPDLL_DATA+0x13);

		internal const int WPDLL_DATA_XMLUPDATE						= (WPDLL_DATA+0x15);


		internal const int WPDLL_LOAD_BITMAP1		= (WPDLL_DATA+41);	// command or message
		internal const int WPDLL_LOAD_BITMAP2		= (WPDLL_DATA+42);  // command or message
		internal const int WPDLL_LOAD_WATERMARK		= (WPDLL_DATA+43);  // command or message

		internal const int WPDLL_COM_CurrMemo  		= (WPDLL_DATA+44);
		internal const int WPDLL_COM_Memo1  		= (WPDLL_DATA+45);
		internal const int WPDLL_COM_Memo2  		= (WPDLL_DATA+46);
		internal const int WPDLL_COM_Report  		= (WPDLL_DATA+47);

		/////////////////////////////////////////////
		// GUI elements
		/////////////////////////////////////////////

		public const int WPDLL_SetEDITORGUI				= 906;
		public const int WPDLL_SetCUSTOMSPELL_EVENT		= 907;


		internal const int WPDLL_EDITORGUI              = (WPDLL_GUI+0x1);
		internal const int WPDLL_EDITORGUILAYOUTMODE    = (WPDLL_GUI+0x4);
		/// <summary>
		/// The option value sent with this command counts from zero.
		/// </summary>
		internal const int WPDLL_EDITOR_DISABLEOPTIONS  = (WPDLL_GUI+0x6); ///option-wert is zero-based!!
		internal const int WPDLL_EDITOR_ENABLEOPTIONS   = (WPDLL_GUI+0x7);

		/////////////////////////////////////////////
		// COM Objects
		//////////////////////////////////////////////

		internal const int WPDLL_COM_REFORMAT					= (WPDLL_COM+0x00);
		internal const int WPDLL_COM_TEXT_CLEAR					= (WPDLL_COM+15);
		internal const int WPDLL_COM_TEXT_CLEARBODY				= (WPDLL_COM+16);
		internal const int WPDLL_COM_TEXT_BACKUP				= (WPDLL_COM+17);
		internal const int WPDLL_COM_TEXT_RESTORE				= (WPDLL_COM+18);
		internal const int WPDLL_COM_TEXT_BEGINENDPRINT			= (WPDLL_COM+21);
		internal const int WPDLL_COM_TEXT_PRINT					= (WPDLL_COM+22);
		internal const int WPDLL_COM_TEXT_SELECTPRINTER			= (WPDLL_COM+23);
		internal const int WPDLL_COM_TEXT_PRINTDIA				= (WPDLL_COM+24);
		internal const int WPDLL_COM_TEXT_DIALOG				= (WPDLL_COM+25);
		internal const int WPDLL_COM_TEXT_LOADFILE				= (WPDLL_COM+26);
		internal const int WPDLL_COM_TEXT_SAVEFILE				= (WPDLL_COM+27);
		internal const int WPDLL_COM_TEXT_LOADSTR				= (WPDLL_COM+28);
		internal const int WPDLL_COM_TEXT_SAVESTR				= (WPDLL_COM+29);

		internal const int WPDLL_COM_CurrPar  						= (WPDLL_COM+0x27);
		internal const int WPDLL_COM_CurrParAttr  					= (WPDLL_COM+0x28);
		internal const int WPDLL_COM_CurrAttr  						= (WPDLL_COM+0x29);
		internal const int WPDLL_COM_CurrSelAttr  					= (WPDLL_COM+0x2A);
		internal const int WPDLL_COM_CurrTextstyle  				= (WPDLL_COM+0x2B);
		internal const int WPDLL_COM_CurrTextstyleAttr  			= (WPDLL_COM+0x2C);
		internal const int WPDLL_COM_GetPageSize  					= (WPDLL_COM+0x2D);
		internal const int WPDLL_COM_GetCurrObj  					= (WPDLL_COM+0x2E);
		internal const int WPDLL_COM_GetCurrSelObj  				= (WPDLL_COM+0x2F);
		internal const int WPDLL_COM_SpecialTextAttr  				= (WPDLL_COM+0x30);

		internal const int WPDLL_COM_SELECTEDITOR					= (WPDLL_COM+0x32);

		internal const int WPDLL_COM_MERGETEXT						= (WPDLL_COM+0x34);
		internal const int WPDLL_COM_ProcessWPA						= (WPDLL_COM+0x38);
		internal const int WPDLL_COM_CheckWPA						= (WPDLL_COM+0x39);

		internal const int WPDLL_COM_TextCursor						= (WPDLL_COM+0x3E);
		internal const int WPDLL_COM_PDFCreator						= (WPDLL_COM+0x3F);

		internal const int WPDLL_COM_TextAttr						= (WPDLL_COM+0x40);
		internal const int WPDLL_COM_GetIDWPA						= (WPDLL_COM+0x41);
		internal const int WPDLL_COM_GetExceptionList				= (WPDLL_COM+0x42);
		internal const int WPDLL_COM_GetMAPI						= (WPDLL_COM+0x43);
		internal const int WPDLL_COM_GetSPELL						= (WPDLL_COM+0x44);
		internal const int WPDLL_COM_DrawToHDC						= (WPDLL_COM+0x6C);
		internal const int WPDLL_COM_DrawToBitmap					= (WPDLL_COM+0x6D);

		internal const int WPDLL_COM_CreateReport					= (WPDLL_COM+0x6F);
		internal const int WPDLL_COM_GETINTERFACE					= (WPDLL_COM+0x70);
		internal const int WPDLL_COM_PROTECTEDTEXT					= (WPDLL_COM+0x77);

		/* advanced spellchecker control */

		public const int WPDLL_COM_SPELLCTRL                        = (WPDLL_COM+500);
		public const int WPDLL_COM_DialogBackground                 = (WPDLL_COM+501);
		public const int WPDLL_COM_ToolbarDesign                    = (WPDLL_COM+502);
		public const int WPDLL_COM_ToolBarColorFrom                 = (WPDLL_COM+503);
		public const int WPDLL_COM_ToolBarColorTo                   = (WPDLL_COM+504);
		public const int WPDLL_COM_SetHorzBack                      = (WPDLL_COM+505);
		public const int WPDLL_COM_SetVertBack                      = (WPDLL_COM+506);
		
		public commands()
		{
		}
	}
}
