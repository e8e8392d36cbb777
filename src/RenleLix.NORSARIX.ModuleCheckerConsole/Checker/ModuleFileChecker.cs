/*
 * Handles .txt files; CheckFile compares the file's name with Module.txt, case-sensitively, and
 * returns early on any other name.
 */
using System.IO;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker
{
    public class ModuleFileChecker : IFileChecker
    {
        public const string FileName = "Module.txt";

        public string Extension => ".txt";

        public void CheckFile(string file)
        {
            var fileInfo = new FileInfo(file);
            if (fileInfo.Name != FileName)
            {
                return;
            }
        }
    }
}
