/*
 * Contract matched by extension; CheckFile signals failure by throwing.
 */
namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker
{
    public interface IFileChecker
    {
        string Extension { get; }
        void CheckFile(string file);
    }
}
