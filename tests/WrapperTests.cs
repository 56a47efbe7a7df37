/*
 * Exercises three wrappers from FenleLor with xUnit: a stream adapter that moves bytes between a
 * .NET stream and a buffer it hands out through MakeBuffer, an image adapter that copies encoded
 * PNG bytes into caller memory, and a flags-enum editor reached by reflection. Each test drives
 * the wrapper through raw pointers via Marshal and checks what comes back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using FenleLor;
using Xunit;

public class WrapperTests
{
	[Fact]
	public void Stream2WPStreamWritesAndReadsThroughItsBuffer()
	{
		var target = new MemoryStream();
		var stream = new Stream2WPStream(target, 100);
		IntPtr buffer = IntPtr.Zero;
		int max = 10;
		stream.MakeBuffer(ref buffer, ref max);
		// The requested size of 10 is replaced by the buffer's actual capacity, 1024, which later
		// bounds reads.
		Assert.Equal(1024, max);

		byte[] data = { 1, 2, 3, 250, 5 };
		Marshal.Copy(data, 0, buffer, data.Length);
		Assert.Equal(5, stream.WriteData(5));
		Assert.Equal(data, target.ToArray());

		// Zeroing the buffer shows that the read below refills it from the stream instead of
		// leaving the written bytes in place.
		Marshal.Copy(new byte[5], 0, buffer, 5);
		Assert.Equal(0, stream.Seek(0, 0));
		Assert.Equal(5, stream.ReadData(5));
		var back = new byte[5];
		Marshal.Copy(buffer, back, 0, 5);
		Assert.Equal(data, back);

		// A request larger than the buffer returns -1 without an exception escaping, and leaves a
		// message for GetExceptionText.
		Assert.Equal(-1, stream.ReadData(max + 100));
		Assert.False(string.IsNullOrEmpty(stream.GetExceptionText()));
		stream.Close();
	}

	[Fact]
	public void Image2PictureGivesTheEncodedPng()
	{
		var saved = new MemoryStream();
		using (var bitmap = new Bitmap(4, 3))
			bitmap.Save(saved, ImageFormat.Png);
		saved.Position = 0;
		var picture = new Image2Picture(Image.FromStream(saved));
		Assert.Equal(5, picture.GetDataType());

		int len = picture.GetDataLen();
		IntPtr buffer = Marshal.AllocHGlobal(len + 32);
		try
		{
			// The extra 32 bytes are set to 0xAB so the check below can show that GetData writes
			// only len bytes, even when given a larger size.
			var fill = new byte[len + 32];
			for (int i = 0; i < fill.Length; i++) fill[i] = 0xAB;
			Marshal.Copy(fill, 0, buffer, fill.Length);
			picture.GetData(buffer, len + 32);
			var copied = new byte[len + 32];
			Marshal.Copy(buffer, copied, 0, copied.Length);

			for (int i = len; i < copied.Length; i++) Assert.Equal(0xAB, copied[i]);
			using (var decoded = Image.FromStream(new MemoryStream(copied, 0, len)))
			{
				Assert.Equal(ImageFormat.Png, decoded.RawFormat);
				Assert.Equal(new Size(4, 3), decoded.Size);
			}
		}
		finally
		{
			Marshal.FreeHGlobal(buffer);
		}
	}

	[Flags]
	public enum Parts { A = 1, B = 2, AB = 3, C = 4 }

	public class PartsHolder { public Parts Value { get; set; } }

	// A property grid's context and editor service; its drop-down closes with nothing changed.
	class Grid : ITypeDescriptorContext, IWindowsFormsEditorService
	{
		public IContainer Container { get { return null; } }
		public object Instance { get { return new PartsHolder(); } }
		public PropertyDescriptor PropertyDescriptor { get { return TypeDescriptor.GetProperties(typeof(PartsHolder))["Value"]; } }
		public bool OnComponentChanging() { return true; }
		public void OnComponentChanged() { }
		/// <summary>
		/// Returning itself lets the editor get the editor service from this context.
		/// </summary>
		public object GetService(Type serviceType) { return this; }
		public void DropDownControl(Control control) { }
		public void CloseDropDown() { }
		public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
	}

	[Fact]
	public void EnumFlagsEditorKeepsAnUnchangedValue()
	{
		var editor = (UITypeEditor)Activator.CreateInstance(typeof(Image2Picture).Assembly.GetType("CymeTia.EnumFlagsEd"), true);
		var grid = new Grid();
		// DropDownControl returns at once with nothing picked, so each value, including a combined
		// one, must come back unchanged.
		Assert.Equal(Parts.A, editor.EditValue(grid, grid, Parts.A));
		Assert.Equal(Parts.AB | Parts.C, editor.EditValue(grid, grid, Parts.AB | Parts.C));
	}
}
