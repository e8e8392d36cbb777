/*
 * Console entry point: requires one non-blank directory argument, runs the file checks under it
 * and maps the outcome to an exit code.
 */
using System;
using RenleLix.NORSARIX.ModuleCheckerConsole.Enums;
using RenleLix.NORSARIX.ModuleCheckerConsole.Managers;

namespace RenleLix.NORSARIX.ModuleCheckerConsole
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            // UTF-8 output so the Cyrillic messages print correctly.
            Console.OutputEncoding = System.Text.Encoding.UTF8;

            if (args.Length != Constants.ArgsCount)
            {
                Console.WriteLine($"Недопустимое количество аргументов! Текущее количество: {args.Length}");
                return (int)ExitCode.Exception;
            }

            var rootDirectory = args[0];
            if (string.IsNullOrWhiteSpace(rootDirectory))
            {
                Console.WriteLine("Передан пустой путь к папке!");
                return (int)ExitCode.Exception;
            }
            Console.WriteLine("Версия от 12.01.2019!!!");

            var manager = FileCheckerManager.Instance;
            // CheckFiles returns true on failure, hence the inverted mapping: errors give 0, a
            // clean run gives 1.
            return manager.CheckFiles(rootDirectory) ? (int)ExitCode.Exception : (int)ExitCode.Success;
        }
    }
}
