/*
 * Drives RTF2PDF and PDFControl end to end in a fresh temporary folder for each test instance,
 * then checks the written PDFs by pattern-matching the text. Each test runs one flow, such as load
 * and append, merge, page setup, print or save. It compares the shown text lines, the MediaBox,
 * the page count or the error messages with exact expected values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using FenleLor;
using wPDF;
using Xunit;

// Runs RTF2PDF and PDFControl on the engine stand-in (stubs/) and reads the PDF files they write.
public class EngineTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own folder. The "N" format
	/// gives 32 hex digits without dashes.
	/// </summary>
	readonly string dir = Path.Combine(Path.GetTempPath(), "wpdf-" + Guid.NewGuid().ToString("N"));

	public EngineTests() { Directory.CreateDirectory(dir); }

	/// <summary>
	/// The recursive delete removes everything a test wrote; it runs after the test's using blocks
	/// have closed their files.
	/// </summary>
	public void Dispose() { Directory.Delete(dir, true); }

	string PathOf(string name) { return Path.Combine(dir, name); }

	string WriteRtf(string name, string rtf)
	{
		File.WriteAllText(PathOf(name), rtf, Encoding.ASCII);
		return PathOf(name);
	}

	/// <summary>
	/// ISO-8859-1 maps each byte to the char with the same code, so every byte of the PDF survives
	/// into the string for the regexes.
	/// </summary>
	static string Pdf(string file) { return File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1")); }

	// The text lines of a PDF file, in the order they are written.
	static string[] Lines(string file)
	{
		// Captures each "(...) Tj" string, allowing backslash escapes inside, then undoes the
		// escapes. A three-digit octal such as \351 becomes char 233 (é), and any other escaped
		// character, such as \( or \\, stands for itself.
		return Regex.Matches(Pdf(file), @"\(((?:\\.|[^\\)])*)\) Tj").Cast<Match>()
			.Select(m => Regex.Replace(m.Groups[1].Value, @"\\([0-7]{3}|.)",
				e => e.Groups[1].Value.Length == 3 ? ((char)Convert.ToInt32(e.Groups[1].Value, 8)).ToString() : e.Groups[1].Value))
			.ToArray();
	}

	static double[] MediaBox(string file)
	{
		// Regex.Match takes the first hit, so for several pages this reports page one. /Rotate
		// must follow the box directly.
		var m = Regex.Match(Pdf(file), @"/MediaBox \[0 0 ([\d.]+) ([\d.]+)\] /Rotate (\d+)");
		return new[] { double.Parse(m.Groups[1].Value), double.Parse(m.Groups[2].Value), double.Parse(m.Groups[3].Value) };
	}

	static int PageCount(string file)
	{
		return int.Parse(Regex.Match(Pdf(file), @"/Type /Pages /Count (\d+)").Groups[1].Value);
	}

	[Fact]
	public void LoadRtfAndExportToFile()
	{
		string rtf = WriteRtf("in.rtf", @"{\rtf1\ansi{\fonttbl{\f0\fswiss Arial;}}{\colortbl;\red255\green0\blue0;}{\*\generator Hidden;}" +
			@"{\info{\title Hidden}}\f0 Hello \b World\b0\par Caf\'e9 costs \{5\} \\ \u233? net\tab end\par}");
		using (var pdf = new RTF2PDF())
		{
			Assert.True(pdf.LoadRTF(rtf));
			Assert.True(pdf.Export(PathOf("out.pdf")));
		}
		Assert.Equal(new[] { "Hello World", "Caf\u00e9 costs {5} \\ \u00e9 net end" }, Lines(PathOf("out.pdf")));
	}

	[Fact]
	public void LoadAndAppendInOrderThenExportToFileName()
	{
		string appended = WriteRtf("more.rtf", @"{\rtf1 third}");
		using (var pdf = new RTF2PDF())
		{
			// Export with no FileName and no open document throws with this exact message.
			var e = Assert.Throws<Exception>(() => pdf.Export());
			Assert.Equal("Cannot open PDF file", e.Message);

			Assert.True(pdf.LoadRTFString(@"{\rtf1 first}"));
			Assert.True(pdf.AppendRTFString(@"{\rtf1 second\par}"));
			Assert.True(pdf.AppendRTF(appended));
			pdf.FileName = PathOf("out.pdf");
			Assert.True(pdf.Export());

			Assert.True(pdf.LoadRTFString(@"{\rtf1 replaced}"));
			pdf.FileName = PathOf("replaced.pdf");
			Assert.True(pdf.Export());
		}
		// Each load or append starts a new line, even when the text before it has no \par.
		// LoadRTFString replaces everything loaded earlier.
		Assert.Equal(new[] { "first", "second", "third" }, Lines(PathOf("out.pdf")));
		Assert.Equal(new[] { "replaced" }, Lines(PathOf("replaced.pdf")));
	}

	[Fact]
	public void SavedRtfLoadsBackToTheSameText()
	{
		using (var pdf = new RTF2PDF())
		{
			pdf.LoadRTFString(@"{\rtf1 a {brace\} and \\ back\par caf\'e9\tab \u8364? <<name>>\par}");
			pdf.MergePrepare();
			pdf.Export(PathOf("before.pdf"));
			Assert.True(pdf.SaveRTF(PathOf("saved.rtf")));
		}
		using (var pdf = new RTF2PDF())
		{
			Assert.True(pdf.LoadRTF(PathOf("saved.rtf")));
			pdf.Export(PathOf("after.pdf"));
		}
		Assert.Equal(Lines(PathOf("before.pdf")), Lines(PathOf("after.pdf")));
		Assert.Contains("<<name>>", Lines(PathOf("after.pdf"))[1]);
	}

	[Fact]
	public void MailMergeFillsFieldsAndRunsAgainAfterRestore()
	{
		var values = new Dictionary<string, string> { { "name", "Alice" }, { "city", "Paris" } };
		var seen = new List<string>();
		using (var pdf = new RTF2PDF())
		{
			pdf.OnFieldGetText += (sender, editor, field, contents) =>
			{
				seen.Add(field + "=" + contents.StringValue);
				// values[field] would throw for a name not in the dictionary. <<unknown has no
				// closing >>, so it is never offered and stays plain text.
				contents.StringValue = values[field];
			};
			pdf.LoadRTF(WriteRtf("letter.rtf", @"{\rtf1 Dear <<name>>,\par see you in <<city>> or <<unknown}"));
			pdf.MergePrepare();
			// MergeBackup before MergeExec lets MergeRestore bring the fields back. That is why
			// the second MergeExec asks for both names again: seen has four entries.
			pdf.MergeBackup();
			pdf.MergeExec();
			pdf.Export(PathOf("first.pdf"));

			pdf.MergeRestore();
			values["name"] = "Bob";
			values["city"] = "Rome";
			pdf.MergeExec();
			pdf.Export(PathOf("second.pdf"));
		}
		Assert.Equal(new[] { "Dear Alice,", "see you in Paris or <<unknown" }, Lines(PathOf("first.pdf")));
		Assert.Equal(new[] { "Dear Bob,", "see you in Rome or <<unknown" }, Lines(PathOf("second.pdf")));
		// Each request starts with an empty StringValue, including those after the restore.
		Assert.Equal(new[] { "name=", "city=", "name=", "city=" }, seen);
	}

	[Fact]
	public void PageSettingsAreReadSetAndShapeThePdfPage()
	{
		using (var pdf = new RTF2PDF())
		{
			Assert.Equal(11906, pdf.RTFPage.PageWidth);
			pdf.LoadRTF(WriteRtf("page.rtf", @"{\rtf1\paperw12240\paperh15840\margl1000\margr1100\margt1200\margb1300 text}"));
			var page = pdf.RTFPage;
			Assert.Equal(new[] { 12240, 15840, 1000, 1100, 1200, 1300 },
				new[] { page.PageWidth, page.PageHeight, page.MarginLeft, page.MarginRight, page.MarginTop, page.MarginBottom });
			page.PageHeight = 10000;
			page.MarginLeft = 2000;
			Assert.Equal(10000, page.PageHeight);
			Assert.Equal(2000, page.MarginLeft);

			pdf.Export(PathOf("plain.pdf"));
			pdf.SetColumns(2);
			pdf.SetZoom(50);
			pdf.SetRotation(90);
			pdf.Export(PathOf("changed.pdf"));
		}
		// Twips become points by dividing by 20: 12240 / 20 = 612 wide, and the height set to
		// 10000 gives 500.
		Assert.Equal(new[] { 612.0, 500.0, 0 }, MediaBox(PathOf("plain.pdf")));
		Assert.Contains("Td (text) Tj", Pdf(PathOf("plain.pdf")));
		// x = 2000 / 20 = 100 from the new left margin. y = 500 − 1200 / 20 − 12 = 428: the top
		// margin less one 12-point line.
		Assert.Contains("/F1 12.00 Tf 100.00 428.00 Td", Pdf(PathOf("plain.pdf")));
		// After SetColumns(2), SetZoom(50) and SetRotation(90), the height is 250, half of 500,
		// while the width stays 612 and /Rotate is 90.
		Assert.Equal(new[] { 612.0, 250.0, 90 }, MediaBox(PathOf("changed.pdf")));
	}

	[Fact]
	public void PrintAndPrintSecondWriteIntoTheCallersDocument()
	{
		using (var pdf = new RTF2PDF())
		{
			pdf.LoadRTFString(@"{\rtf1 body}");
			Assert.True(pdf.BeginDoc(PathOf("out.pdf")));
			Assert.True(pdf.Export());
			Assert.Equal(1, pdf.Print());
			Assert.Equal(1, pdf.PrintSecond());
			// While a document is open, Export with a path writes into that document and creates
			// no file of its own.
			Assert.True(pdf.Export(PathOf("ignored.pdf")));
			pdf.EndDoc();
			// BeginDoc returns false for a path in a folder that does not exist, and for an empty
			// name.
			Assert.False(pdf.BeginDoc(Path.Combine(dir, "missing", "x.pdf")));
			Assert.False(pdf.BeginDoc(""));
		}
		// The four pages come from Export, Print, PrintSecond and Export(path), in that order. The
		// PrintSecond page's one text line is empty.
		Assert.Equal(4, PageCount(PathOf("out.pdf")));
		Assert.Equal(new[] { "body", "body", "", "body" }, Lines(PathOf("out.pdf")));
		Assert.False(File.Exists(PathOf("ignored.pdf")));
	}

	[Fact]
	public void ErrorsReachTheOnErrorHandler()
	{
		var errors = new List<string>();
		using (var pdf = new RTF2PDF())
		{
			pdf.OnError += (sender, group, number, message) => errors.Add(group + "/" + number + "/" + message);
			// Read failures report group 0, number 1; write failures report number 2. Each message
			// ends with the file path.
			Assert.False(pdf.LoadRTF(PathOf("missing.rtf")));
			Assert.False(pdf.AppendRTF(PathOf("missing.rtf")));
			Assert.False(pdf.SaveRTF(Path.Combine(dir, "missing", "x.rtf")));
		}
		Assert.Equal(new[] {
			"0/1/Cannot read the RTF file " + PathOf("missing.rtf"),
			"0/1/Cannot read the RTF file " + PathOf("missing.rtf"),
			"0/2/Cannot write the RTF file " + Path.Combine(dir, "missing", "x.rtf") }, errors);
	}

	[Fact]
	public void LicensedInterfacesAreWithheld()
	{
		using (var pdf = new RTF2PDF())
		{
			// Each interface property throws EWPCanntoGetInterface. For TextCursor, IWPEditor
			// reaches _NotDefinedInterface on a zero pointer, and the message names the property.
			Assert.Throws<EWPCanntoGetInterface>(() => pdf.PdfCreator);
			Assert.Throws<EWPCanntoGetInterface>(() => pdf.Report);
			Assert.Throws<EWPCanntoGetInterface>(() => pdf.AttrHelper);
			var e = Assert.Throws<EWPCanntoGetInterface>(() => pdf.TextCursor);
			Assert.Contains("TextCursor", e.Message);
			Assert.Throws<EWPCanntoGetInterface>(() => pdf.Memo2.TextCursor);
		}
	}

	[Fact]
	public void PDFControlWritesADocument()
	{
		using (var control = new PDFControl())
		{
			control.FileName = PathOf("plain.pdf");
			Assert.True(control.BeginDoc());
			// A second BeginDoc while a document is open returns false and leaves the first file
			// to be written by EndDoc.
			Assert.False(control.BeginDoc(PathOf("second.pdf")));
			control.EndDoc();
		}
		Assert.StartsWith("%PDF-", Pdf(PathOf("plain.pdf")));
		Assert.Equal(1, PageCount(PathOf("plain.pdf")));
		// With no page set, the page is 595.3 × 841.9 points, which is 11906 × 16838 twips divided
		// by 20.
		Assert.Equal(new[] { 595.3, 841.9, 0 }, MediaBox(PathOf("plain.pdf")));
	}
}
