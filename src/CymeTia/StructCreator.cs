/*
 * A MemoryStream that builds a byte block by appending values one after another: numbers, bool and
 * char in BitConverter's layout, which follows the machine's byte order, and strings as ASCII or
 * as 2-byte chars. Each Append returns the number of bytes it wrote. GetBytes copies out only the
 * written bytes. The file also declares Debug, whose ShowMessage does nothing.
 */
using System;

namespace CymeTia
{
	internal class StructCreator : System.IO.MemoryStream
	{
		public byte[] GetBytes()
		{
			// GetBuffer returns the whole internal array, including unused capacity, so only
			// Length bytes are copied.
			int Len = (int)Length;
			byte[] Data = new byte[Len];
			Array.Copy( GetBuffer(), Data, Len );

			return Data;
		}

		/// <summary>
		/// A bool takes 1 byte and a char 2 bytes.
		/// </summary>
		public int Append(bool Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length);
			return data.Length;
		}

		public int Append(char Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(double Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(short Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(int Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(long Data){ 
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(float Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(ushort Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(uint Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(ulong Data){
			byte[] data = BitConverter.GetBytes(Data); 
			Write(data, 0, data.Length); 
			return data.Length;
		}

		public int Append(string Data){
			if (Data != null){
				// Characters outside ASCII are written as '?', and no terminator or length is
				// added; a null string writes nothing and returns 0.
				byte[] data = System.Text.Encoding.ASCII.GetBytes(Data);
				Write(data, 0, data.Length);
				return data.Length;
			}
			return 0;
		}

		public int AppendW(string Data){
			if (Data != null){
				int size1=0;
				// Each char adds 2 bytes, so "ab" writes 4 bytes.
				for (int i=0; i < Data.Length; i++) size1+=Append(Data[i]);
				return size1;
			}
			return 0;
		}
	}

	internal class Debug
	{
		public static void ShowMessage(string Text)
		{
		}
	}
}
