/*
 * Collects name=value pairs from the arguments after the two paths, loads the RTF, merges by
 * handing the engine each field's value through OnFieldGetText, and exports the PDF. It exits with
 * 2 for too few arguments, 1 on failure and 0 on success.
 */
using System;
using System.Collections.Generic;
using wPDF;

// Converts an RTF file to PDF, filling its <<name>> fields: Example in.rtf out.pdf [name=value ...]
class Example
{
	static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("Usage: Example in.rtf out.pdf [name=value ...]");
			return 2;
		}
		var values = new Dictionary<string, string>();
		for (int i = 2; i < args.Length; i++)
		{
			int eq = args[i].IndexOf('=');
			// eq > 0 drops arguments without '=' or with an empty name. For "city=Rome", eq is 4,
			// giving key "city" and value "Rome"; a repeated name keeps its last value.
			if (eq > 0)
				values[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
		}

		using (var pdf = new RTF2PDF())
		{
			pdf.OnError += (sender, group, number, message) => Console.WriteLine("Engine error " + number + ": " + message);
			pdf.OnFieldGetText += (sender, editor, field, contents) =>
			{
				string value;
				if (values.TryGetValue(field, out value))
					contents.StringValue = value;
			};

			bool ok = pdf.LoadRTF(args[0]);
			if (ok)
			{
				pdf.MergePrepare();
				pdf.MergeExec();
				ok = pdf.Export(args[1]);
			}
			Console.WriteLine(ok ? "Wrote " + args[1] : "Conversion failed");
			return ok ? 0 : 1;
		}
	}
}
