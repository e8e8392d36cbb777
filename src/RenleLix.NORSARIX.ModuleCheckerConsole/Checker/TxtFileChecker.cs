/*
 * Registered for .txt files; CheckFile has no body, so it never fails.
 */
namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker
{
    public class TxtFileChecker : IFileChecker
    {
        public string Extension => ".txt";

        public void CheckFile(string file)
        {
        }
    }
}
