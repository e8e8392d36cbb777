/*
 * Process-wide holder for the packages folder path, set by FileCheckerManager and read by the
 * reference validator. GetPath returns null before SetPath, while Exists throws when the path is
 * blank.
 */
using System;
using System.IO;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Package
{
    public static class PackageFolder
    {
        private static string _path;

        public static void SetPath(string path)
        {
            _path = path;
        }

        public static string GetPath()
        {
            return _path;
        }

        public static bool Exists()
        {
            if (string.IsNullOrWhiteSpace(_path))
            {
                throw new Exception("Не установлен путь для папки");
            }

            return Directory.Exists(_path);
        }
    }
}
