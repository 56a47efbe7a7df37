using System;

namespace wPDF
{
	/// <summary>
	/// One of the two editors of RTF2PDF, Memo (1) and Memo2 (2).
	/// </summary>
	public class IWPEditor
	{
		private RTF2PDF Parent;
		private Int32 Editor;
		private FenleLor.IWPTextCursor aTextCursor;

		public IWPEditor(RTF2PDF aParent, Int32 aEditor)
		{
			Parent=aParent;
			Editor=aEditor;
		}

		/// <summary>
		/// Releases the interfaces fetched from the engine
		/// </summary>
		public void ReleaseInts()
		{
			if (aTextCursor!=null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(aTextCursor);
				aTextCursor=null;
			}
		}

		/// <summary>
		/// The TextCursor can be used to Navigate through the text of this editor.
		/// </summary>
		public FenleLor.IWPTextCursor TextCursor
		{
			get
			{
				// Fetched once and cached, like RTF2PDF.PdfCreator.
				if (aTextCursor==null)
				{
					System.IntPtr io=Parent.CommandIntGetPtr(1300+Editor,0);

					if (io.ToInt64()!=0)
						aTextCursor= (FenleLor.IWPTextCursor)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(io,typeof(FenleLor.IWPTextCursor));
					else
					{
						Parent._NotDefinedInterface("TextCursor");
						return null;
					}
				}

				return aTextCursor;
			}
		}
	}
}
