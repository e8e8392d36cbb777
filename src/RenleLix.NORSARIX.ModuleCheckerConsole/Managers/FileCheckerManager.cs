/*
 * Runs every discovered IFileChecker over a directory tree. It normalizes the root, records the
 * packages folder under it in PackageFolder for later reference checks, and collects files whose
 * extension some checker handles, skipping anything under that folder. Each file goes to every
 * checker with a matching extension. Errors are printed, not rethrown, and the result is true when
 * any check failed.
 */
using System;
using System.IO;
using System.Linq;
using RenleLix.NORSARIX.ModuleCheckerConsole.Checker;
using RenleLix.NORSARIX.ModuleCheckerConsole.Package;
using RenleLix.NORSARIX.ModuleCheckerConsole.Reflection;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Managers
{
    public class FileCheckerManager
    {
        /// <summary>
        /// Each access returns a new instance; no state is kept between runs.
        /// </summary>
        public static FileCheckerManager Instance => new FileCheckerManager();

        public bool CheckFiles(string rootDirectory)
        {
            rootDirectory = Path.GetFullPath(rootDirectory);
            var checkers = ReflectionHelper.GetImplementations<IFileChecker>().ToList();

            var packagePath = Path.Combine(rootDirectory, Constants.PackageFolderName);
            // Must precede the checks, because the reference validator reads this path.
            PackageFolder.SetPath(packagePath);

            var extensions = checkers.Select(e => e.Extension).Distinct();
            // Extension match is exact and case-sensitive, so Foo.CSPROJ is skipped; the packages
            // subtree is excluded by path prefix.
            var files = Directory.GetFiles(rootDirectory, "*", SearchOption.AllDirectories)
                                 .Where(i => extensions.Contains(Path.GetExtension(i)))
                                 .Where(f => !f.StartsWith(packagePath));

            var containsException = false;
            foreach (var file in files)
            {
                var extension = Path.GetExtension(file);
                // A .txt file reaches both .txt checkers.
                checkers.Where(c => c.Extension == extension)
                        .ToList()
                        .ForEach(checker =>
                        {
                            try
                            {
                                checker.CheckFile(file);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.Message);
                                containsException = true;
                            }
                        });
            }

            if (!containsException)
            {
                Console.WriteLine("FileCheckerManager ошибок не обнаружил. А Ты хорош!");
            }

            // True means failure; Main maps it to ExitCode.Exception.
            return containsException;
        }
    }
}
