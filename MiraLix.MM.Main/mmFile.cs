/*
 * Static file helpers: picking an unused file name in a directory, writing or appending a string
 * to a file, and comparing two files by last write time.
 */
using System;
using System.IO;

namespace MiraLix.MM.Main
{
	public class mmFile
	{
		public static string CreateUniqueFileName(string directory, string fileName)
		{
			directory = mmString.AddBackSlash(directory);

			string FileNameNoExt = Path.GetFileNameWithoutExtension(fileName);
			string FileExt = Path.GetExtension(fileName);
			if (FileNameNoExt.EndsWith(".Designer") && mmString.Occurs('.', FileNameNoExt) == 1) 
			{
				FileNameNoExt = FileNameNoExt.Substring(0, FileNameNoExt.IndexOf('.'));
				FileExt = ".Designer" + FileExt;
			}
			int FileIndex = 1;
			while (File.Exists(directory + fileName)) 
			{
				fileName = FileNameNoExt + FileIndex.ToString() + FileExt;
				FileIndex++;
			}
			// Returns only the name, without the directory; a name that is not in use comes back
			// unchanged.
			return fileName;
		}
		public static void StringToFile(string expression, string fileName)
		{
			mmFile.StringToFile(expression, fileName, false);
		}
		public static void StringToFile(string expression, string fileName, bool additive)
		{
			if (!additive) 
			{
				if (System.IO.File.Exists(fileName)) 
				{
					System.IO.File.Delete(fileName);
				}
			}
			FileStream FS = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
			StreamWriter SW = new StreamWriter(FS);
			// Writing starts at the end, so with additive true the text is appended; otherwise the
			// file was deleted first.
			SW.BaseStream.Seek(0, System.IO.SeekOrigin.End);
			SW.Write(expression);
			SW.Flush();
			SW.Close();
			FS.Close();
		}
		public static int CompareLastWriteTime(System.IO.FileInfo fileInfo1, System.IO.FileInfo fileInfo2)
		{
			// Negative when the first file was written earlier, as a Comparison expects.
			return fileInfo1.LastWriteTime.CompareTo(fileInfo2.LastWriteTime);
		}
	}
}
