using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace wPDF
{	
	/// <summary>
	/// Receives the native engine's callbacks and forwards each one to the matching handler on the
	/// RTF2PDF instance. Interface arguments are released with Marshal.ReleaseComObject right after
	/// the handler returns, so a handler must not keep a reference to them past its own return.
	/// </summary>
	public class Events: FenleLor.IPDFControlEvents
	{
		protected RTF2PDF ThisWPDLLInt;
		protected System.IO.MemoryStream myStream;

		public Events(RTF2PDF aWPDLLInt)
		{
			ThisWPDLLInt=aWPDLLInt;
		}

		public void OnStreamOpen([In] Int32	Number, [In] String Text )
		{
		}

		public void OnStreamWrite()
		{		
		}

		public void OnStreamClose()
		{
		}
 
		public void OnMessage([In] Int32	Number, [In] String Text )
		{
		}

		public void OnGetText ([In] Int32 Number, [In] String Text)
		{
		}

		/// <summary>
		/// Contents is released after the handler runs, so the field value has to be written into
		/// it inside the handler.
		/// </summary>
		public void OnFieldGetText( [In] Int32 Editor, [In] String FieldName, [In] FenleLor.IWPFieldContents Contents)
		{
			if (ThisWPDLLInt.eOnFieldGetText!=null)
				ThisWPDLLInt.eOnFieldGetText(ThisWPDLLInt, Editor, FieldName, Contents);

			Marshal.ReleaseComObject(Contents);
		}
		
		/// <summary>
		/// Abort is passed by reference so the handler's choice reaches the reporting engine;
		/// without a handler it keeps the engine's value.
		/// </summary>
		public void OnReportState([In] String Name,[In] int State,[In] [MarshalAs(UnmanagedType.Interface)] FenleLor.IWPReportBand Band, [In,Out] ref bool Abort )
		{
			if (ThisWPDLLInt.eOnReportState!=null)
				ThisWPDLLInt.eOnReportState(ThisWPDLLInt, Name, State, Band, ref Abort);

			Marshal.ReleaseComObject(Band);
		}
		
		/// <summary>
		/// Errors are reported with group 0; the engine number and text are passed on unchanged.
		/// </summary>
		public void OnError([In]  Int32	Number, [In] String Text )
		{
			if (ThisWPDLLInt.eOnError!=null)
				ThisWPDLLInt.eOnError(ThisWPDLLInt, 0,Number,Text);
		}
		
		public void OnTextObjectGetText([In]  Int32	Editor, [In] Int32 CurrPage, FenleLor.IWPTextObj Obj)
		{
			if (ThisWPDLLInt.eOnTextObjectGetText!=null)
				ThisWPDLLInt.eOnTextObjectGetText(ThisWPDLLInt, Editor, CurrPage, Obj);

			Marshal.ReleaseComObject(Obj);
		}
		
		public void OnInitializePar([In]  Int32	Editor, [In] FenleLor.IWPParInterface Paragraph)
		{
			if (ThisWPDLLInt.eOnInitializePar!=null)
				ThisWPDLLInt.eOnInitializePar(ThisWPDLLInt, Editor, Paragraph);

			Marshal.ReleaseComObject(Paragraph);
		}
		/// <summary>
		/// DataStream is released after the handler, so any data must be written to it inside the
		/// handler.
		/// </summary>
		public void OnLoadExtString([In]  Int32	Editor, [In] String LoadPath, [In] String URL, [In] Object DataStream, [In,Out] ref bool Ok)
		{
			if (ThisWPDLLInt.eOnLoadExtString!=null)
				ThisWPDLLInt.eOnLoadExtString(ThisWPDLLInt, Editor, LoadPath, URL, DataStream, ref Ok);

			Marshal.ReleaseComObject(DataStream);
		}

		public void OnLoadExtImage([In]  Int32	Editor,
			[In] String LoadPath, [In] String URL,
			[In] FenleLor.IWPTextObj TextObj, [In,Out] ref bool Ok)
		{
			if (ThisWPDLLInt.eOnLoadExtImage!=null)
				ThisWPDLLInt.eOnLoadExtImage(ThisWPDLLInt, Editor, LoadPath, URL, TextObj, ref Ok);

			Marshal.ReleaseComObject(TextObj);
		}

		public void OnBeforeSaveImage([In]  Int32	Editor,
			[In] FenleLor.IWPTextWriter Writer, 
			[In] FenleLor.IWPTextObj TextObject,
			[In,Out]  ref bool DontSave)
		{
			if (ThisWPDLLInt.eOnBeforeSaveImage!=null)
				ThisWPDLLInt.eOnBeforeSaveImage(ThisWPDLLInt, Editor, Writer, TextObject, ref DontSave);

			Marshal.ReleaseComObject(Writer);
			Marshal.ReleaseComObject(TextObject);
		}

		/// <summary>
		/// The device context arrives as a 32-bit handle value and is wrapped into an IntPtr for
		/// Graphics.FromHdc.
		/// </summary>
		public void OnPaintWatermark([In]  Int32	Editor, [In]  Int32 Mode,[In]  Int32 DC,
			[In]  Int32	x, [In] Int32 y, [In] Int32 X1, [In] Int32 Y1, [In] Int32 Xres, [In] Int32 Yres)
		{
			if (ThisWPDLLInt.eOnPaintWatermark!=null)
			{
				try {
					System.Drawing.Graphics G;

					G=Graphics.FromHdc(new IntPtr(DC));

					// Pixel units make the int coordinates from the engine map one to one onto the
					// device context, with no conversion from the default unit.
					G.PageUnit=GraphicsUnit.Pixel;

					// Print custom watermark
					ThisWPDLLInt.eOnPaintWatermark(ThisWPDLLInt, Editor, Mode, G, x,y,X1,Y1,Xres,Yres);
					G.Dispose();
				}
				catch (System.Exception)
				{
				}
			}
		}

		/// <summary>
		/// Kind is cast to DataBlockKind before forwarding; SelectedID is passed by reference so
		/// the handler can choose which header or footer block is used for this page.
		/// </summary>
		public void OnGetSpecialText([In]  Int32	Editor, [In] Int32 PageNr, [In]  Int32 Kind, [In,Out] ref Int32 SelectedID)

		{
			if (ThisWPDLLInt.eOnGetSpecialText!=null)
				ThisWPDLLInt.eOnGetSpecialText(ThisWPDLLInt, Editor, PageNr, (FenleLor.DataBlockKind)Kind, ref SelectedID);
		}

		/// <summary>
		/// Size is released after the handler, so page size changes must be made inside the
		/// handler.
		/// </summary>
		public void OnMeasurePage([In]  Int32	Editor, [In] Int32 PageNr, [In] FenleLor.IWPMeasurePageParam Size)
		{
			if (ThisWPDLLInt.eOnMeasurePage!=null)
				ThisWPDLLInt.eOnMeasurePage(ThisWPDLLInt, Editor, PageNr, Size);

			Marshal.ReleaseComObject(Size);
		}

		public void OnAfterSaveImage([In]  Int32	Editor,
			[In] FenleLor.IWPTextObj TextObj)
		{
			if (ThisWPDLLInt.eOnAfterSaveImage!=null)
				ThisWPDLLInt.eOnAfterSaveImage(ThisWPDLLInt, Editor, TextObj);

			Marshal.ReleaseComObject(TextObj);
		}
		
		/// <summary>
		/// Both the paragraph and the attribute interface are released after the handler; setting
		/// Abort to true is returned to the engine through the ref parameter.
		/// </summary>
		public void OnEnumParOrStyle([In] bool IsControlPar, [In] Int32 StartPos,[In] Int32 Count, [In] FenleLor.IWPParInterface ParText,
			[In] FenleLor.IWPAttrInterface ParAttr, [In] Int32 EventParam, [In,Out] ref Boolean Abort)
		{
			if (ThisWPDLLInt.eOnEnumParOrStyle!=null)
				ThisWPDLLInt.eOnEnumParOrStyle(ThisWPDLLInt, IsControlPar, StartPos, Count, ParText, ParAttr, EventParam, ref Abort);

			Marshal.ReleaseComObject(ParText);
			Marshal.ReleaseComObject(ParAttr);
		}

		public void OnEnumTextObj( [In] FenleLor.TextObjTypes ObjType,[In] String Name, [In] String Command,
			[In] FenleLor.IWPTextObj Obj,[In]Int32 EventParam, [In,Out] ref Boolean Abort)
		{
			if (ThisWPDLLInt.eOnEnumTextObj!=null)
				ThisWPDLLInt.eOnEnumTextObj(ThisWPDLLInt, ObjType,Name,Command,Obj,EventParam,ref Abort);

			Marshal.ReleaseComObject(Obj);
		}

		public void OnEnumDataBlocks( [In] FenleLor.IWPDataBlock DataBlock, [In] Int32 EventParam)
		{
			if (ThisWPDLLInt.eOnEnumDataBlocks!=null)
				ThisWPDLLInt.eOnEnumDataBlocks(ThisWPDLLInt, DataBlock,EventParam);

			Marshal.ReleaseComObject(DataBlock);
		}	
		
		/// <summary>
		/// AbortAtRowEnd is returned to the engine through the ref parameter; the cell interfaces
		/// are only valid inside the handler.
		/// </summary>
		public void OnCreateNewCell([In] Int32 ColNr, [In] Int32 RowNr, [In] FenleLor.IWPParInterface  CellText, [In] FenleLor.IWPAttrInterface CellAttr,
			[In] Int32 EventParam, [In,Out] ref bool AbortAtRowEnd)
		{
			if (ThisWPDLLInt.eOnCreateNewCell!=null)
				ThisWPDLLInt.eOnCreateNewCell(ThisWPDLLInt, ColNr,RowNr,CellText, CellAttr,EventParam,ref AbortAtRowEnd);

			Marshal.ReleaseComObject(CellAttr);
			Marshal.ReleaseComObject(CellText);
		}

		/// <summary>
		/// Value is an out parameter and has to be assigned on every path, so it starts at 0;
		/// without a handler every formula variable reads as 0.
		/// </summary>
		public void OnReadFormulaVar(string Name, FenleLor.IWPReportBand BandContext, int CountInGroup,
			out double Value)
		{
			Value=0;

			if (ThisWPDLLInt.eOnReadFormulaVar!=null)
				ThisWPDLLInt.eOnReadFormulaVar(ThisWPDLLInt, Name, BandContext,CountInGroup, out Value);

			Marshal.ReleaseComObject(BandContext);
		}
	}

	/// <summary>
	/// This class makes a RTF document as PDF file
	/// Hint: It is even possible to generate reports from nothing. Simply insert &lt;dataset&gt;..&lt;/dataset&gt; into the text and call CreateReport for each row!
	/// </summary>
	[Serializable]		
	[System.ComponentModel.Description("This component is used as interface to the DLL wRTF2PDF")]
	public class RTF2PDF: PDFControl
	{
		private IWPEditor cMemo1;
		private IWPEditor cMemo2;
		private FenleLor.IWPPdfCreator aPDFCreator;
		private FenleLor.IWPReport aReport;
		private FenleLor.IWPAttrInterface aAttrHelper;
		protected Events fEvents;
		protected System.IntPtr iEvents;
		public Int32 EventEditor;
		
		protected override void Init()
		{
			wPDFWrap=new wRTF2PDFWrap();
		}

		protected override void InitEngine()
		{	
			// On 64-bit processes the COM pointer is passed through the IntPtr overload, because
			// casting it to int would cut off the upper half of the address.
			if (IntPtr.Size==8)
				CommandIntPtr(FenleLor.commands.WPSYS_SETEVENTS,iEvents);
			else
				Command(FenleLor.commands.WPSYS_SETEVENTS,(int)iEvents);

			// Registering the callback object (WPSYS_SETEVENTS) comes first so the engine can raise
			// events from then on.
			Command(1000);

			// A zero result means the loaded engine lacks the RTF commands; initialisation stops
			// here instead of failing later on the first RTF call.
			if (Command(1001)==0)
				throw new System.Exception("The loaded PDF engine does not support RTF2PDF commands");


		}
		
		/// <summary>
		/// Defines what will happen when an error occures, for example a URL cannot be referenced
		/// </summary>
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Description("This event is fired when an error happens, for example a missing file or wrong parameters.")]
		public event ErrorEvent OnError
		{
			add { eOnError += value; }
			remove { eOnError -= value; }
		}

		/// <summary>
		/// Defines what will happen when insert point fields have to be converted to text
		/// </summary>
		[System.ComponentModel.Category("Reporting")]
		[System.ComponentModel.Description("Triggered by the Mailmerge and CreateReport method for each field. Modify the property Contents.StringValue to set the field data.")]
		public event FieldGetTextEvent OnFieldGetText
		{
			add { eOnFieldGetText += value; }
			remove { eOnFieldGetText -= value; }
		}

		/// <summary>
		/// Defines what will happen when a report is created field by field
		/// </summary>
		[System.ComponentModel.Category("Reporting")]
		[System.ComponentModel.Description("This event is triggered by the reporting engine aftre CreateReport was called. Abort should be set to false to process a band, to true to abort the process")]
		public event ReportStateEvent OnReportState
		{
			add { eOnReportState += value; }
			remove { eOnReportState -= value; }
		}

		/// <summary>
		/// Defines what will happen a data element is found.
		/// </summary>
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("This event is used for custom objects. This objects are created with InputObject, i.e. WPDLLInt1.CurrMemo.TextCursor.InputObject(TextObjTypes.wpobjTextObject,\"SOMEFIELD\",\"\",0 );In this event the property Params can be modified to display this text ihe editor.")]
		public event ObjectGetTextEvent OnTextObjectGetText
		{
			add { eOnTextObjectGetText += value; }
			remove { eOnTextObjectGetText -= value; }
		}


		/// <summary>
		/// Defines what will happen ho paragraphs are edited
		/// </summary>
		[System.ComponentModel.Category("Format")]
		[System.ComponentModel.Description("This event makes it possinble to preprocess a paragraph before it is formatted.This makes is possible to implement syntax highlighting")]
		public event InitializeParEvent OnInitializePar
		{
			add { eOnInitializePar += value; }
			remove { eOnInitializePar -= value; }
		}
	
		/// <summary>
		/// Defines what will happen when the HTML reader finds a linked stylesheet. Here you can load by yourself the stylesheet from local or intern ressources.
		/// </summary>
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Description("This event is triggered when the HTML reader finds a linked stylesheet in the text. It is used to load the stylesheet data from a certain URL.")]
		public event LoadExtStringEvent OnLoadExtString
		{
			add { eOnLoadExtString += value; }
			remove { eOnLoadExtString -= value; }
		}

		/// <summary>
		/// Defines what will happen when the HTML reader finds a linked image. Here you can load by yourself the image from local or intern ressources.
		/// </summary>
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Description("This event is triggered when the HTML or RTF reader finds a linked image in the text. It is used to load the image data from a certain URL.")]
		public event LoadExtImageEvent OnLoadExtImage
		{
			add { eOnLoadExtImage += value; }
			remove { eOnLoadExtImage -= value; }
		}

		/// <summary>
		/// Defines what will happen when images must be saved into their own files
		/// </summary>
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Description("This event happens before an image is saved. So an image file can be generated.")]
		public event BeforeSaveImageEvent OnBeforeSaveImage
		{
			add { eOnBeforeSaveImage += value; }
			remove { eOnBeforeSaveImage -= value; }
		}

		/// <summary>
		/// If you need to delete temporary created images
		/// </summary>
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Description("This event happens after an image was saved. Image files can be cleaned up.")]
		public event AfterSaveImageEvent OnAfterSaveImage
		{
			add { eOnAfterSaveImage += value; }
			remove { eOnAfterSaveImage -= value; }
		}

		/// <summary>
		/// Defines what will happen when the watermark should be painted
		/// </summary>
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("This event allows it to paint to the background of the pages.")]
		public event PaintWatermarkEvent OnPaintWatermark
		{
			add { eOnPaintWatermark += value; }
			remove { eOnPaintWatermark -= value; }
		}

		/// <summary>
		/// If you want to change the footer/header for certain pages
		/// </summary>
		[System.ComponentModel.Category("Format")]
		[System.ComponentModel.Description("This event makes it possible to select certain header and footer for certain pages.")]
		public event GetSpecialTextEvent OnGetSpecialText
		{
			add { eOnGetSpecialText += value; }
			remove { eOnGetSpecialText -= value; }
		}

		/// <summary>
		/// If you want to change the pages format 
		/// </summary>
		[System.ComponentModel.Category("Format")]
		[System.ComponentModel.Description("This event makes it possible to set the width/height of the pages individually. You need to set property Changed to true to activate the changes.")]
		public event MeasurePageEvent OnMeasurePage
		{
			add { eOnMeasurePage += value; }
			remove { eOnMeasurePage -= value; }
		}

		/// <summary>
		/// If you want to process all paragraphs and stlyes loaded
		/// </summary>
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("This event is used by Memo.EnumParStyles and Memo.EnumParagraphs and Memo.EnumParSiblings")]
		public event EnumParOrStyleEvent OnEnumParOrStyle
		{
			add { eOnEnumParOrStyle += value; }
			remove { eOnEnumParOrStyle -= value; }
		}

		/// <summary>
		/// If you want to process all fields and editable text
		/// </summary>
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("This event is used be Memo.EnumTextObj")]
		public event EnumTextObjEvent OnEnumTextObjEvent
		{
			add { eOnEnumTextObj += value; }
			remove { eOnEnumTextObj -= value; }
		}

		/// <summary>
		/// If you want to handle dataset and Table commands during load
		/// </summary>
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("This event is used by Memo.EnumDataBlocks")]
		public event EnumDataBlocksEvent OnEnumDataBlocks
		{
			add { eOnEnumDataBlocks += value; }
			remove { eOnEnumDataBlocks -= value; }
		}

		/// <summary>
		/// If you want to fill each cell of a table with own data
		/// </summary>
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("This event is used by Memo.AddTable and IWPFieldContents.AddTable if EventParam was passed as a value != 0.")]
		public event CreateNewCellEvent OnCreateNewCell
		{
			add { eOnCreateNewCell += value; }
			remove { eOnCreateNewCell -= value; }
		}

		/// <summary>
		/// If you need additional data in a formula
		/// </summary>
		[System.ComponentModel.Category("Reporting")]
		[System.ComponentModel.Description("This event is triggered to read a floating point data field which is referenced in a formula using the field('name') function during report creation")]
		public event ReadFormulaVarEvent OnReadFormulaVar
		{
			add { eOnReadFormulaVar += value; }
			remove { eOnReadFormulaVar -= value; }
		}

		/// <summary>
		/// The first editor is active by default.
		/// </summary>
		internal int ActiveEditor=1;

		public RTF2PDF()
		{
			aRTFPage= new CRTFPage(this);

			// Create Events Callback Object
			fEvents= new Events(this);
			// The IUnknown pointer is taken once here and handed to the engine in InitEngine; the
			// events object must stay referenced by fEvents for as long as this pointer is
			// registered.
			iEvents = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(fEvents);

			// The editors are numbered 1 and 2; Print and PrintSecond convert them respectively.
			cMemo1=new  IWPEditor(this,1);
			cMemo2=new  IWPEditor(this,2);
		}

		internal override void NeedEngine()
		{
			base.NeedEngine();
		}

		protected override void Dispose( bool Disposing )
		{

			// The callback pointer is cleared in the engine before the events object is dropped,
			// so the engine cannot call into a released object during or after disposal.
			Command(FenleLor.commands.WPSYS_SETEVENTS,0);			
			// The reference taken by GetIUnknownForObject is released once the engine no longer
			// holds the pointer; a second Dispose finds it cleared.
			if (iEvents!=IntPtr.Zero)
				System.Runtime.InteropServices.Marshal.Release(iEvents);
			iEvents=IntPtr.Zero;
			// Keeps the events object reachable until the engine has been told to stop using it.
			System.GC.KeepAlive(fEvents);			
			fEvents=null;

			// The interfaces held by both editors are released before the base class disposes the
			// engine.
			cMemo1.ReleaseInts();
			cMemo2.ReleaseInts();
			base.Dispose(Disposing);
		}

		#region Properties

		// ******************** MAIN *********************
		/// <summary>
		/// Loads an RTF file
		/// </summary>
		/// <param name="FileName">RTF File to load</param>
		/// <returns>Returns true if succesfull</returns>
		[System.ComponentModel.Description("Loads a RTF file")]
		public bool LoadRTF(String FileName)
		{
			return (Command(1002, FileName)!=0);
		}

		/// <summary>
		/// Loads a RTF Data from a string
		/// </summary>
		/// <param name="RTFFormat">RTF Format definition</param>
		/// <returns>Returns true if succesfull</returns>
		[System.ComponentModel.Description("Loads RTF from a string")]
		public bool LoadRTFString(String RTFFormat)
		{
			// The string is passed through the ANSI variant of Command.
			return (CommandAnsi(1030, RTFFormat)!=0);
		}


		/// <summary>
		/// Appends a RTF Data from a string
		/// </summary>
		/// <param name="RTFFormat">RTF Format definition</param>
		/// <returns>Returns true if succesfull</returns>
		[System.ComponentModel.Description("Appends RTF from a string")]
		public bool AppendRTFString(String RTFFormat)
		{
			// Uses the ANSI variant of Command, like LoadRTFString.
			return (CommandAnsi(1031, RTFFormat)!=0);
		}

		/// <summary>
		/// Saves the RTF Data to a file
		/// </summary>
		/// <param name="FileName">RTF File to save</param>
		/// <returns>Returns true if succesfull</returns>
		[System.ComponentModel.Description("Saves the RTF file")]
		public bool SaveRTF(String FileName)
		{
			return (Command(1006, FileName)!=0);
		}


		/// <summary>
		/// Appends a RTF file to the text which is already loaded
		/// </summary>
		/// <param name="FileName">Filename to append</param>
		/// <returns>Returns true if succesfull</returns>
		[System.ComponentModel.Description("Appends RTF file to the data stored in the RTF Engine")]
		public bool AppendRTF(String FileName)
		{
			return (Command(1003, FileName)!=0);
		}

		/// <summary>
		/// Preprare the document for Mail Merge. This will convert the strings &lt;&lt;name&gt;&gt; while be converted into
		///  fieldnames. Can be executed more than once.
		///  </summary>
		[System.ComponentModel.Description("Converts <fieldnames> in the loaded RTF data into the special fields (insertpoints) which can be used for mailmerge.")]
		public void MergePrepare()
		{
			Command(1004);
		}

		/// <summary>
		/// Executes the mail merge engine. Requety the data with the event GetTextEvent. You an execute this procedure
		/// more than once, i.e you can "poduce" many printouts
		/// </summary>
		[System.ComponentModel.Description("Starts the mailmerge process. Please note that you can execute this, write a PDF file and execute it again without having to reload the RTF data! The data is retrieved using the OnGetText event procedure.")]
		public void MergeExec()
		{
			Command(1005);
		}

		/// <summary>
		/// Write the text which is loaded from file or is the mail merge template internal to a stringlist.
		/// Because of this the original can be modified. (If you want to save the converted text use SaveRTF)
		/// </summary>
		[System.ComponentModel.Description("writes the RTF data to an intern data storage. To restore it use the procedure MergeRestore.")]
		public void MergeBackup()
		{
			Command(1007);
		}

		/// <summary>
		/// Restores the text saved with the MergeBackup procedure. You call MergePrepare and MErgeExec again.
		/// Is useful when you have dynamicaly created text and not strings readed from a RTF file.
		/// </summary>
		[System.ComponentModel.Description("Restores text saved with MergeBackup()")]
		public void MergeRestore()
		{
			Command(1008);
		}

		// ********** Page Layout RTF ****************
		
		/// <summary>
		/// Defines the number of columns (pages per page)
		/// </summary>
		[System.ComponentModel.Description("Define how many pages should be printed on one PDF page side by side. The standard is 1 to print one RTF page on one PDF page. 2 would print 2 RTF pages on one PDF pages and also double the width of the PDF page.")]
		public void SetColumns(Int32 Value)
		{
			// For example, a value of 2 places two RTF pages side by side on one PDF page of
			// double width.
			Command(1020, Value);
		}


		/// <summary>
		/// Write the loaded RTF text to the PDF file
		/// </summary>
		[System.ComponentModel.Description("Start the RTF to PDF conversion. During the conversion process the callbacks are executed to let you fill in graphics if you need to. This makes it possible to create a watermark on each page.")]
		public bool Export()
		{
			// Open is true only when no PDF document is open yet; in that case this method opens
			// and later closes it, otherwise it writes into the caller's open document and leaves
			// it open.
			bool Open=	pdf_is_open<=0;
			bool Ok=false;

			if (Open)
			{
				if(!BeginDoc())
					throw new System.Exception("Cannot open PDF file");
			}

			try
			{
			 // Command 1100 with an empty name writes into the document opened by BeginDoc; only a
			 // result above 0 counts as success.
			 Ok = Command(1100, "")>0;
			}
			finally
			{
				// The document opened here is closed even when the conversion throws, so the
				// output file is not left open.
				if (Open)
					EndDoc();
			}

			return Ok;
		}

		/// <summary>
		/// Write the given RTF file to a PDF file
		/// </summary>
		[System.ComponentModel.Description("Start the RTF to PDF conversion. During the conversion process the callbacks are executed to let you fill in graphics if you need to. This makes it possible to create a watermark on each page.")]
		public bool Export(string OutputFileName)
		{
			// Same rule as Export(): the document is opened and closed here only if none was open
			// before.
			bool Open=	pdf_is_open<=0;
			bool Ok=false;

			if (Open)
			 BeginDoc(OutputFileName);

			try
			{
				// As in Export(), only a result above 0 counts as success.
				Ok = Command(1100, OutputFileName)>0;
			}
			finally
			{
				if (Open)
					EndDoc();
			}

			return Ok;
		}

		/// <summary>
		/// Changes the zoom for the printout. Useful to print 2 A4 pages into one A3 page
		/// </summary>
		[System.ComponentModel.Description("Sets the zoom value for the RTF to PDF conversion. It can be used to shrink or enlarge the text.\r\nTo print 2 A4 pages on one A3 page use columns=2, Rotation=90, zoom=100. \r\nTo print 2 A4 pages on one A4 page use zoom=50!")]
		public void SetZoom(Int32 Value)
		{
			// For example, 50 places two A4 pages on one A4 page; 100 together with columns 2 and
			// rotation 90 places them on one A3 page.
			Command(1022, Value);
		}

		/// <summary>
		/// Changes the rotation, i.e. to switch from portrait to landscape
		/// </summary>
		[System.ComponentModel.Description("Changes the rotation of the PDF page.  To print landscape use the value 90.")]
		public void SetRotation(Int32 Value)
		{
			Command(1021, Value);
		}

		/// <summary>
		/// Returns settings about the page of the loaded RTF file.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CRTFPage RTFPage
		{
			get {return aRTFPage;}
		}

		/// <summary>
		/// Starts Export from RTF to PDF
		/// </summary>
		[System.ComponentModel.Description("Start the RTF to PDF conversion from editor #1")]
		public Int32 Print()
		{
			// Print returns the engine's raw result instead of a bool; the document is opened and
			// closed here only if none was open before.
			bool Open= pdf_is_open<=0;
			int Ok=-1;

			if (Open)
			{
				if(!BeginDoc())
					throw new System.Exception("Cannot open PDF file");
			}

			try
			{
				Ok = Command(1305, "");
			}
			finally
			{
				if (Open)
					EndDoc();
			}
			return Ok;
		}


		/// <summary>
		/// Starts Export from RTF to PDF
		/// </summary>
		[System.ComponentModel.Description("Start the RTF to PDF conversion from editor #2")]
		public Int32 PrintSecond()
		{
			// Same open and close rule as Print, but converts the text of the second editor.
			bool Open= pdf_is_open<=0;
			int Ok=-1;

			if (Open)
			{
				if(!BeginDoc())
					throw new System.Exception("Cannot open PDF file");
			}

			try
			{
				Ok = Command(1306, "");
			}
			finally
			{
				if (Open)
					EndDoc();
			}

			return Ok;
		}

		/// <summary>
		/// This method always throws, so callers never continue after it.
		/// </summary>
		internal  void _NotDefinedInterface(String text)
		{
			throw new FenleLor.EWPCanntoGetInterface("The Interface " + text+" cannot be accessed.\nPossibly the RTF2PDF license is missing!");
		}
		
		/// <summary>
		/// The editor which contains the text from the RTF file. You can access this object using the internal events, but this property allows to modify it manually.
		/// </summary>
		public IWPEditor Memo
		{
			get { return cMemo1;}
		}


		/// <summary>
		/// The second editor. You can access this object using the internal events, but this property allows to modify it manually.
		/// </summary>
		public IWPEditor Memo2
		{
			get { return cMemo2;}
		}

		/// <summary>
		/// Direct Access to the PDF Creator object
		/// </summary>
		public FenleLor.IWPPdfCreator PdfCreator
		{
			get 
			{
				// The interface is fetched once and cached; later reads return the same object.
				if (aPDFCreator==null)
				{
					System.IntPtr io=CommandIntGetPtr(1303,0);
					
					// A zero pointer means the engine offers no such interface, and
					// _NotDefinedInterface throws.
					if (io.ToInt64()!=0)
						aPDFCreator= (FenleLor.IWPPdfCreator)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(io,typeof(FenleLor.IWPPdfCreator));
					else
					{
						_NotDefinedInterface("PdfCreator");
						return null;
					}
				}

				return aPDFCreator;
			}
		}

		/// <summary>
		/// Direct Access to the report object
		/// </summary>
		public FenleLor.IWPReport Report
		{
			get 
			{
				// Cached after the first successful fetch, like PdfCreator.
				if (aReport==null)
				{
					System.IntPtr io=CommandIntGetPtr(1304,0);
					
					if (io.ToInt64()!=0)
						aReport= (FenleLor.IWPReport)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(io,typeof(FenleLor.IWPReport));
					else
					{
						_NotDefinedInterface("Report");
						return null;
					}
				}

				return aReport;
			}
		}

		/// <summary>
		/// Direct access to the attribute helper which is used to manage styles attributes
		/// </summary>
		public FenleLor.IWPAttrInterface AttrHelper
		{
			get 
			{
				// Cached after the first successful fetch, like PdfCreator.
				if (aAttrHelper==null)
				{
					System.IntPtr io=CommandIntGetPtr(1307,0);
					
					if (io.ToInt64()!=0)
						aAttrHelper= (FenleLor.IWPAttrInterface)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(io,typeof(FenleLor.IWPAttrInterface));
					else
					{
						_NotDefinedInterface("AttrHelper");
						return null;
					}
				}

				return aAttrHelper;
			}
		}


		/// <summary>
		/// The TextCursor can be used to Navigate through the RTF document. 
		/// </summary>
		public FenleLor.IWPTextCursor TextCursor
		{
			// Always reads the cursor of the first editor, never of Memo2.
			get { return cMemo1.TextCursor;}
		}
		#endregion


		#region Internal used classes and types

		/// <summary>
		/// This class contains method to read and modify settings of the loaded RTF.
		/// </summary>
		[System.ComponentModel.Description("Use this property to read and change the page information of the loaded RTF file")]
		public class CRTFPage
		{
			internal RTF2PDF Parent;
			
			public CRTFPage(RTF2PDF aParent)
			{
				Parent=aParent;
			}

			/// <summary>
			/// Width of the page layout
			/// </summary>
			public Int32 PageWidth
			{
				set {Parent.Command(1010,value);}

				// Passing -1 reads the current value instead of setting it; the same rule holds
				// for every getter in this class.
				get  {return Parent.Command(1010,-1);}
			}

			/// <summary>
			/// Heights of the pages. Warning: setting incorrect values may trigger an exception
			/// </summary>
			public Int32 PageHeight
			{
				set {Parent.Command(1011,value);}

				get {return Parent.Command(1011,-1);}
			}

			/// <summary>
			/// Defines the left margin of the page
			/// </summary>
			public Int32 MarginLeft
			{
				set {Parent.Command(1012,value);}

				get {return Parent.Command(1012,-1);}
			}

			/// <summary>
			/// Defines the right margin of the page
			/// </summary>
			public Int32 MarginRight
			{
				set {Parent.Command(1013,value);}

				get { return Parent.Command(1013,-1);}
			}

			/// <summary>
			/// Defines the top margin of the page
			/// </summary>
			public Int32 MarginTop
			{
				set {Parent.Command(1014,value);}

				get { return Parent.Command(1014,-1);}
			}

			/// <summary>
			/// Defines the bottom margin of the page
			/// </summary>
			public Int32 MarginBottom
			{
				set {Parent.Command(1015,value);}

				get { return Parent.Command(1015,-1);}
			}
		}

		public delegate void LoadTextEvent(object Sender, int Editor, String Filename);
		public delegate void FieldGetTextEvent(object Sender, Int32 Editor, String FieldName, FenleLor.IWPFieldContents Contents);
		public delegate void ErrorEvent(object Sender, Int32 Group, Int32 Nr, String Msg);

		public delegate void ReportStateEvent(object Sender, String Name,int State, FenleLor.IWPReportBand Band, ref bool Abort );
		public delegate void ObjectGetTextEvent(object Sender, Int32 Editor, Int32 PageNr, FenleLor.IWPTextObj TextObj);
		public delegate void InitializeParEvent(object Sender, Int32 Editor, FenleLor.IWPParInterface Paragraph);

		public delegate void LoadExtStringEvent(object Sender, Int32 Editor, String LoadPath, String URL, object DataStream, ref Boolean Ok);
		public delegate void LoadExtImageEvent(object Sender, Int32 Editor, string LoadPath, string URL, FenleLor.IWPTextObj TextObj, ref bool Ok);

		public delegate void BeforeSaveImageEvent(object Sender, int Editor, FenleLor.IWPTextWriter Writer, FenleLor.IWPTextObj TextObject, ref bool DontSave);
		public delegate void PaintWatermarkEvent(object Sender,Int32 Editor,Int32 Mode, System.Drawing.Graphics Canvas, float X, float Y, float X1, float Y1, float Xres, float Yres);

		public delegate void GetSpecialTextEvent(object Sender,Int32 Editor,Int32 PageNr, FenleLor.DataBlockKind Kind, ref Int32 SelectedID);
		public delegate void MeasurePageEvent(object Sender, Int32 Editor, Int32 PageNr, FenleLor.IWPMeasurePageParam Size);

		public delegate void AfterSaveImageEvent(object Sender, Int32 Editor,	FenleLor.IWPTextObj TextObj);
		public delegate void EnumParOrStyleEvent(object Sender, Boolean IsControlPar,Int32 StartPos, Int32 Count, FenleLor.IWPParInterface ParText, FenleLor.IWPAttrInterface ParAttr, Int32 EventParam, ref Boolean Abort);
		public delegate void EnumTextObjEvent(object Sender,  FenleLor.TextObjTypes ObjType, String Name, String Command, FenleLor.IWPTextObj Obj, Int32 EventParam, ref Boolean Abort);

		public delegate void EnumDataBlocksEvent(object Sender, FenleLor.IWPDataBlock DataBlock, Int32 EventParam);
		public delegate void CreateNewCellEvent(object Sender, Int32 ColNr,Int32 RowNr, FenleLor.IWPParInterface  CellText, FenleLor.IWPAttrInterface CellAttr, Int32 EventParam, ref bool AbortAtRowEnd);
		public delegate void ReadFormulaVarEvent(object Sender,String FieldName, FenleLor.IWPReportBand BandContext,Int32 CountInGroup, out Double Value);

		internal ErrorEvent				eOnError;
		internal FieldGetTextEvent		eOnFieldGetText;
		internal ReportStateEvent		eOnReportState;
		internal ObjectGetTextEvent		eOnTextObjectGetText;
		internal InitializeParEvent		eOnInitializePar;
		internal LoadExtStringEvent		eOnLoadExtString;
		internal LoadExtImageEvent		eOnLoadExtImage;
		internal BeforeSaveImageEvent	eOnBeforeSaveImage;
		internal AfterSaveImageEvent	eOnAfterSaveImage;
		internal PaintWatermarkEvent	eOnPaintWatermark; 
		internal GetSpecialTextEvent	eOnGetSpecialText;
		internal MeasurePageEvent		eOnMeasurePage;
		internal EnumParOrStyleEvent	eOnEnumParOrStyle;
		internal EnumTextObjEvent		eOnEnumTextObj;
		internal EnumDataBlocksEvent	eOnEnumDataBlocks;
		internal CreateNewCellEvent		eOnCreateNewCell;
		internal ReadFormulaVarEvent	eOnReadFormulaVar;
		


		#endregion

		#region private variables
		// Pages Format of the loaded RTF.
		private CRTFPage aRTFPage;
		#endregion
	}

	public class PDFOpenException: System.Exception
	{
		public PDFOpenException(String text): base(text)
		{			
		}
	}

	public class PDFNoPageException: System.Exception
	{
		public PDFNoPageException(String text): base(text)
		{			
		}
	}

	public class PDFFileInUseException: System.Exception
	{
		public PDFFileInUseException(String text): base(text)
		{			
		}
	}
}
