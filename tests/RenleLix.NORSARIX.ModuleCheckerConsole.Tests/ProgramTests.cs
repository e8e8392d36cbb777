/*
 * Tests the console checker end to end by running its entry point on temporary folders and reading
 * what it prints. Solution writes a fake solution tree from path/text pairs. Run redirects Console
 * output to a StringWriter and invokes Main through reflection. Each test then checks the return
 * code and the exact Russian messages. Per the expectations below, 1 means no errors were found,
 * and 0 covers both bad arguments and found errors.
 */
using System;
using System.IO;
using Xunit;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Tests
{
    /// <summary>
    /// Задачи программы через её Main. Один класс: PackageFolder статичен, а Main пишет в Console
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Placeholders in order are title, authors, description and dependencies, which are filled
        /// by string.Format in the tests.
        /// </summary>
        private const string Nuspec = "<package><metadata><title>{0}</title><authors>{1}</authors><description>{2}</description><dependencies>{3}</dependencies></metadata></package>";
        private const string Dependency = "<dependency id=\"RenleLix.NORSARIX.SDK\" version=\"3.0\" />";

        /// <summary>
        /// Wraps the given Reference elements in a single ItemGroup, which is enough project XML
        /// for the checker.
        /// </summary>
        private static string Csproj(string references) => $"<Project><ItemGroup>{references}</ItemGroup></Project>";

        private static string Reference(string include, string hintPath) => $"<Reference Include=\"{include}\"><HintPath>{hintPath}</HintPath></Reference>";

        /// <summary>
        /// Each id gets a fixed version of 1.0, so only the id matters for matching references to
        /// packages.
        /// </summary>
        private static string PackagesConfig(params string[] ids)
            => $"<packages>{string.Concat(Array.ConvertAll(ids, id => $"<package id=\"{id}\" version=\"1.0\" />"))}</packages>";

        /// <summary>
        /// Arguments alternate between a relative path and its file text. Forward-slash paths work
        /// because Path.Combine and CreateDirectory accept them on Windows too.
        /// </summary>
        private static string Solution(params string[] pathsAndTexts)
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            for (var i = 0; i < pathsAndTexts.Length; i += 2)
            {
                var path = Path.Combine(root, pathsAndTexts[i]);
                // Creates missing parent folders first, so a nested path such as
                // packages/Broken/Broken.nuspec can be written.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, pathsAndTexts[i + 1]);
            }

            return root;
        }

        private static (int Code, string Output) Run(params string[] args)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            // args is wrapped in an object[] so that reflection passes the whole string[] as
            // Main's single parameter. Passed bare, the array would be spread out as the argument
            // list.
            var code = (int)typeof(Constants).Assembly.EntryPoint.Invoke(null, new object[] { args });
            return (code, output.ToString());
        }

        [Fact]
        public void BadArgumentsPrintTheirMessageAndReturnZero()
        {
            // With no arguments, the message reports the count. A single blank argument is
            // rejected as an empty path.
            var (code, output) = Run();
            Assert.Equal(0, code);
            Assert.Contains("Недопустимое количество аргументов! Текущее количество: 0", output);

            (code, output) = Run(" ");
            Assert.Equal(0, code);
            Assert.Contains("Передан пустой путь к папке!", output);
        }

        [Fact]
        public void CleanRelativeFolderPassesAndPackagesFolderIsSkipped()
        {
            var root = Solution(
                "ModA/ModA.csproj", Csproj("<Reference Include=\"System\" />" + Reference("Newtonsoft.Json, Version=12.0.0.0", @"..\packages\Newtonsoft.Json.12.0.1\lib\net45\Newtonsoft.Json.dll")),
                "ModA/packages.config", PackagesConfig("Newtonsoft.Json"),
                "ModA/ModA.nuspec", string.Format(Nuspec, "Модуль A", "RenleLix", "Модуль A", Dependency),
                "ModA/Module.txt", "ModA",
                "packages/Broken/Broken.nuspec", string.Format(Nuspec, "", "", "", ""));

            // A path relative to the current directory proves that relative input is resolved.
            var (code, output) = Run(Path.GetRelativePath(Environment.CurrentDirectory, root));

            // The System reference has no HintPath and passes. Newtonsoft.Json passes because its
            // HintPath is under ../packages and its id is in packages.config.
            Assert.Equal(1, code);
            Assert.Contains("FileCheckerManager ошибок не обнаружил. А Ты хорош!", output);
        }

        [Fact]
        public void CsprojReferenceErrorsArePrinted()
        {
            var root = Solution(
                "ModA/ModA.csproj", Csproj(
                    "<Reference Include=\"System.Xml\"><Private>True</Private></Reference>"
                    + "<Reference Include=\"Foo\" /><Reference Include=\"NHibernate\" />"
                    + Reference("Iesi.Collections", @"..\lib\Iesi.Collections.dll")
                    + Reference("System.Web.Mvc", @"..\packages\Microsoft.AspNet.Mvc.5.2.7\lib\net45\System.Web.Mvc.dll")),
                "ModA/packages.config", PackagesConfig("NHibernate", "Iesi.Collections", "Microsoft.AspNet.Mvc"),
                "ModB/ModB.csproj", Csproj(Reference("Newtonsoft.Json", @"..\packages\Newtonsoft.Json.12.0.1\lib\net45\Newtonsoft.Json.dll")));
            var modA = Path.Combine(root, "ModA", "ModA.csproj");

            var (code, output) = Run(root);

            Assert.Equal(0, code);
            Assert.Contains($"Для системной либы \"System.Xml\" настройки должны быть по умолчанию. Файл: {modA}", output);
            Assert.Contains($"Не найден файл \"packages.config\" для {Path.Combine(root, "ModB", "ModB.csproj")}", output);
            Assert.Contains($"Отсутствует пакет для либы Foo.dll в файле {Path.Combine(root, "ModA", "packages.config")}", output);
            // NHibernate is listed in packages.config but lacks a HintPath. Foo lacks both, so it
            // gets the missing-package message instead.
            Assert.Contains($"Не найден путь для либы NHibernate в файле {modA}", output);
            // The HintPath ../lib resolves from ModA into root/lib instead of root/packages.
            Assert.Contains($"Либа Iesi.Collections для проекта {modA} должна находиться в папке {Path.Combine(root, "packages")}", output);
            Assert.DoesNotContain("System.Web.Mvc", output);
        }

        [Fact]
        public void NuspecErrorsArePrintedWithFileName()
        {
            var root = Solution(
                "ModA/Default.nuspec", string.Format(Nuspec, "MyNORSARIX3WebModule", " ", "NORSARIX3ModuleSample", ""));

            var (code, output) = Run(root);

            Assert.Equal(0, code);
            Assert.Contains("Заполните тег \"authors\". Файл: Default.nuspec", output);
            Assert.Contains("Заполните тег \"dependencies\". Файл: Default.nuspec", output);
            Assert.Contains("Значение тега \"title\" должен отличаться от значения по умолчанию. Файл: Default.nuspec", output);
            Assert.Contains("Значение тега \"description\" должен отличаться от значения по умолчанию. Файл: Default.nuspec", output);
        }
    }
}
