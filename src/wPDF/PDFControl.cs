using System;

namespace wPDF
{
	/// <summary>
	/// Base component of the engine interfaces: it holds the wrap and the engine handle, opens and
	/// closes the PDF document and sends the engine its commands.
	/// </summary>
	[System.ComponentModel.Description("This component is used as interface to the PDF engine DLL")]
	public class PDFControl: System.ComponentModel.Component
	{
		internal CustomwPDFWrap wPDFWrap;
		// The engine handle; 0 until the engine is started by NeedEngine.
		protected Int32 env;
		// Above 0 while a document opened by BeginDoc is open.
		protected Int32 pdf_is_open;

		/// <summary>
		/// The PDF file which is opened by BeginDoc() without a name
		/// </summary>
		[System.ComponentModel.Description("The PDF file which is created by BeginDoc, Export and Print.")]
		public String FileName { get; set; }

		public PDFControl()
		{
			Init();
		}

		protected virtual void Init()
		{
			wPDFWrap=new wPDFControlWrap();
		}

		protected virtual void InitEngine()
		{
		}

		/// <summary>
		/// Starts the engine on first use. The handle is set before InitEngine runs, so the
		/// commands sent by InitEngine do not start it again.
		/// </summary>
		internal virtual void NeedEngine()
		{
			if (env==0)
			{
				env=wPDFWrap.InitializeEngine();
				InitEngine();
			}
		}

		protected override void Dispose( bool Disposing )
		{
			if (env!=0)
			{
				wPDFWrap.FinalizeEngine(env);
				env=0;
			}
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Opens the PDF file set in FileName
		/// </summary>
		public bool BeginDoc()
		{
			return BeginDoc(FileName);
		}

		/// <summary>
		/// Opens a PDF file. Returns false when it cannot be created.
		/// </summary>
		public bool BeginDoc(String aFileName)
		{
			NeedEngine();
			bool Ok=wPDFWrap.BeginDoc(env, aFileName, false);
			if (Ok)
				pdf_is_open=1;
			return Ok;
		}

		/// <summary>
		/// Writes and closes the PDF file opened by BeginDoc
		/// </summary>
		public void EndDoc()
		{
			NeedEngine();
			wPDFWrap.EndDoc(env);
			pdf_is_open=0;
		}

		public Int32 Command(Int32 id)
		{
			return Command(id, 0);
		}

		public Int32 Command(Int32 id, Int32 Value)
		{
			NeedEngine();
			return wPDFWrap.ExecCommand(env, id, Value, null, 0);
		}

		public Int32 Command(Int32 id, String Text)
		{
			NeedEngine();
			return wPDFWrap.ExecCommand(env, id, 0, Text, Text.Length);
		}

		/// <summary>
		/// Sends the text as 8-bit characters
		/// </summary>
		public Int32 CommandAnsi(Int32 id, String Text)
		{
			NeedEngine();
			return wPDFWrap.ExecCommandAnsi(env, id, 0, Text, Text.Length);
		}

		/// <summary>
		/// Sends a pointer in the place of the text
		/// </summary>
		public Int32 CommandIntPtr(Int32 id, IntPtr Value)
		{
			NeedEngine();
			return wPDFWrap.ExecXCommand(env, id, 0, Value, 0);
		}

		/// <summary>
		/// Returns a pointer, such as an interface of the engine
		/// </summary>
		public IntPtr CommandIntGetPtr(Int32 id, Int32 Value)
		{
			NeedEngine();
			return wPDFWrap.ExecCommandIntPtr(env, id, Value, null, 0);
		}
	}
}
