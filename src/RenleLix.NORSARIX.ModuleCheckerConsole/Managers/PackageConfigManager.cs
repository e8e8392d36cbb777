/*
 * Reads a packages.config and answers whether any listed package supplies a given assembly name.
 * BuildPackages parses the file, then swaps each entry whose id matches a Constants.BasePackages
 * id for that base entry, whose reference list names the assemblies the package ships. Other
 * entries keep a single reference equal to their id.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using RenleLix.NORSARIX.ModuleCheckerConsole.Helpers;
using RenleLix.NORSARIX.ModuleCheckerConsole.Package;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Managers
{
    public class PackageConfigManager
    {
        public IEnumerable<ISimplePackage> Packages { get; set; }

        public PackageConfigManager(string packageFile)
        {
            // SimplePackage overrides no equality, so Distinct compares references: two file
            // entries mapped to the same base package collapse, while duplicate custom entries
            // stay.
            Packages = BuildPackages(packageFile).Distinct();
        }

        public bool ContainsPackage(string referenceName)
        {
            // Exact, case-sensitive match over all references; e.g. with Microsoft.AspNet.WebPages
            // listed, System.Web.Helpers is found.
            var allRefs = Packages.SelectMany(p => p.References);
            return allRefs.Contains(referenceName);
        }

        /// <summary>
        /// Собирает пакеты в список. Данные берется как из файла, так и из Constants.BasePackages
        /// </summary>
        /// <param name="packageFile">Путь до файла</param>
        public static IEnumerable<ISimplePackage> BuildPackages(string packageFile)
        {
            var basePkgs = Constants.BasePackages.ToList();
            var customPkgs = CreateDirtyInfos(packageFile);

            var resultList = new List<ISimplePackage>();
            foreach (var customPackage in customPkgs)
            {
                // Ordinal, case-sensitive id comparison; a replaced entry carries the base entry's
                // empty version instead of the file's.
                var package = basePkgs.FirstOrDefault(p => p.Id == customPackage.Id);
                if (package == null)
                {
                    resultList.Add(customPackage);
                }
                else
                {
                    resultList.Add(package);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Создает информацию о пакетах из файла
        /// </summary>
        public static IEnumerable<ISimplePackage> CreateDirtyInfos(string packageFile)
        {
            var list = new List<ISimplePackage>();

            //Загружаем
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(packageFile);
            var nodeList = doc.GetElementsByTagName(Constants.PackageNode);
            foreach (XmlNode node in nodeList)
            {
                //Пропускаем ноды без атрибутов
                if (node.Attributes == null)
                    continue;

                // A package element lacking id makes the indexer return null and InnerText throw;
                // a present but blank id fails the check below.
                var id = node.Attributes[Constants.IdAttribute].InnerText;
                ContractHelper.StringIsNullOrWhiteSpace(id, $"Идентификатор пакета пуст. Файл: {packageFile}");

                var version = node.Attributes[Constants.VersionAttribute].InnerText;
                ContractHelper.StringIsNullOrWhiteSpace(version, $"Версия пакета пуста. Файл: {packageFile}");

                list.Add(PackageCreator.CreatePackageInfo(id, version));
            }

            return list;
        }

        public static bool ContainsPackagesConfigFile(string csproj, out string packageFile)
        {
            var directory = PathHelper.GetDirectoryName(csproj);
            // The pattern is the exact file name and only the top directory is searched;
            // packageFile is null when nothing matches.
            var files = Directory.GetFiles(directory, Constants.PackagesConfig);

            packageFile = files.FirstOrDefault();
            return packageFile != null;
        }
    }
}
