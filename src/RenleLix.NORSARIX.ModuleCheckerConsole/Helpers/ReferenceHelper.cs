/*
 * Parses reference names and resolves hint paths for the reference validator.
 */
using System.IO;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Helpers
{
    public static class ReferenceHelper
    {
        public static string GetReferenceName(string value)
        {
            var split = value.Split(',');
            return (split.Length >= 1) ? split[0].Trim() : value.Trim();
        }

        public static string GetReferencePath(string hintPath, string csproj)
        {
            var directory = PathHelper.GetDirectoryName(csproj);
            // Backslashes become the platform separator so Windows-style hint paths resolve on any
            // OS; GetFullPath then collapses ..\ segments.
            var path = Path.Combine(directory, hintPath.Replace('\\', Path.DirectorySeparatorChar));
            return Path.GetFullPath(path);
        }
    }
}
