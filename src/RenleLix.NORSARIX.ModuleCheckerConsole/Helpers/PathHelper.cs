/*
 * Wraps Path.GetDirectoryName so a null result, as for a root path like C:\, becomes an exception
 * with a message instead of flowing onward.
 */
using System;
using System.IO;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Helpers
{
    public static class PathHelper
    {
        public static string GetDirectoryName(string path)
        {
            var directoryName = Path.GetDirectoryName(path);
            if (directoryName == null)
                throw new Exception($"Не удалось получить папку из пути {path}");

            return directoryName;
        }
    }
}
