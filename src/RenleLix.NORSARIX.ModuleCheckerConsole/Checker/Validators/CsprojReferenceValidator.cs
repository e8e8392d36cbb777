/*
 * Checks each Reference element of a project file. A reference whose name, the Include text before
 * the first comma, is in Constants.SystemReferences must have no child elements. Any other
 * reference must be supplied by a package in the packages.config beside the project, must carry a
 * HintPath, and that path, resolved against the project's folder, must start with the packages
 * folder set by FileCheckerManager. Each broken rule throws with a message naming the file.
 */
using System;
using System.Linq;
using System.Xml;
using RenleLix.NORSARIX.ModuleCheckerConsole.Helpers;
using RenleLix.NORSARIX.ModuleCheckerConsole.Managers;
using RenleLix.NORSARIX.ModuleCheckerConsole.Package;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public class CsprojReferenceValidator : ICsprojValidator
    {
        public string NodeName => "Reference";

        public void Validate(XmlNode xmlNode, string csproj)
        {
            ContractHelper.XmlNodeAttributeCollectionIsEmpty(xmlNode, $"У тега \"{NodeName}\" отсутствуют атрибуты. Файл: {csproj}");

            var includeAttribute = xmlNode.Attributes[Constants.IncludeAttribute];
            ContractHelper.XmlAttributeIsNull(includeAttribute, $"У тега \"{NodeName}\" отсутствуют атрибут \"{Constants.IncludeAttribute}\". Файл: {csproj}");

            var referenceName = ReferenceHelper.GetReferenceName(includeAttribute.InnerText);
            var isSystemReference = Constants.SystemReferences.Contains(referenceName);

            if (isSystemReference)
            {
                ContractHelper.ThrowException(xmlNode.HasChildNodes, $"Для системной либы \"{referenceName}\" настройки должны быть по умолчанию. Файл: {csproj}");
            }
            else
            {
                // Searches only the project's own directory, not its subfolders.
                var isContains = PackageConfigManager.ContainsPackagesConfigFile(csproj, out var packageFile);
                ContractHelper.ThrowException(!isContains, $"Не найден файл \"{Constants.PackagesConfig}\" для {csproj}");

                // The package list merges the file's entries with Constants.BasePackages, so
                // System.Web.Mvc passes when Microsoft.AspNet.Mvc is listed.
                var packageManager = new PackageConfigManager(packageFile);
                ContractHelper.ThrowException(!packageManager.ContainsPackage(referenceName), $"Отсутствует пакет для либы {referenceName}.dll в файле {packageFile}");

                ContractHelper.ThrowException(!xmlNode.HasChildNodes, $"Не найден путь для либы {referenceName} в файле {csproj}");
                var hintPath = xmlNode.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.Name == Constants.HintPath);
                ContractHelper.XmlNodeIsNull(hintPath, $"Не найден путь для либы {referenceName} в файле {csproj}");

                var referencePath = ReferenceHelper.GetReferencePath(hintPath.InnerText, csproj);
                var packagePath = PackageFolder.GetPath();
                // Plain prefix test on full paths; PackageFolder.SetPath must have run first, or
                // GetPath is null and StartsWith throws.
                if (!referencePath.StartsWith(packagePath))
                {
                    throw new Exception($"Либа {referenceName} для проекта {csproj} должна находиться в папке {packagePath}");
                }
            }
        }
    }
}
