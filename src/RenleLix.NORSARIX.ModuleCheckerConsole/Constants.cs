/*
 * Shared names and tables for the checker. Every member is an expression-bodied property, so each
 * access builds a fresh value, and a caller that iterates one repeatedly should copy it once.
 * SystemReferences lists framework assembly names whose Reference elements must carry no child
 * elements. BasePackages maps well-known package ids to the assembly names each package provides,
 * all with an empty version, so one packages.config entry can satisfy several Reference names.
 */
using System.Collections.Generic;
using RenleLix.NORSARIX.ModuleCheckerConsole.Package;

namespace RenleLix.NORSARIX.ModuleCheckerConsole
{
    public static class Constants
    {
        /// <summary>
        /// Main requires exactly this many arguments: the root directory to scan.
        /// </summary>
        public static int ArgsCount => 1;
        /// <summary>
        /// Folder under the root; paths starting with it are not scanned, and non-system reference
        /// hint paths must resolve inside it.
        /// </summary>
        public static string PackageFolderName => "packages";
        public static string NorsarixDllStart => "RenleLix.NORSARIX.";
        /// <summary>
        /// Element name read from packages.config; each such element becomes one package record.
        /// </summary>
        public static string PackageNode => "package";
        /// <summary>
        /// Required on each package element; a blank id fails parsing, and the id is matched
        /// against BasePackages ids.
        /// </summary>
        public static string IdAttribute => "id";
        /// <summary>
        /// Also required and must not be blank, though a matched base package replaces it with an
        /// empty version.
        /// </summary>
        public static string VersionAttribute => "version";
        public static string IncludeAttribute => "Include";
        /// <summary>
        /// File name looked up in the project's own directory, not its subfolders.
        /// </summary>
        public static string PackagesConfig => "packages.config";
        /// <summary>
        /// Child element of Reference holding a relative path, resolved against the project's
        /// directory.
        /// </summary>
        public static string HintPath => "HintPath";

        /// <summary>
        /// Системные либы, для которых локально не нужно задавать путь
        /// </summary>
        public static IEnumerable<string> SystemReferences
            => new List<string>
            {
                "System.Web.Services",
                "System.Configuration",
                "System.Xml",
                "System.Web.Routing",
                "System.Web.Extensions",
                "System.Web",
                "System.Xml.Linq",
                "System.Data.DataSetExtensions",
                "System.Core",
                "System.ComponentModel.DataAnnotations",
                "System.Web.ApplicationServices",
                "System.Web.Entity",
                "System.Web.DynamicData",
                "System.Drawing",
                "System.Data",
                "System",
                "Microsoft.CSharp",
                "System.Web.Abstractions",
                "System.Data.Entity",
                "System.Configuration",
                "System.Xml.Linq",
                "System.Data.DataSetExtensions",
                "System.EnterpriseServices",
                "System.Runtime.Serialization",
                "System.ServiceModel",
                "System.ServiceModel.Web",
                "System.Transactions",
                "System.Activities"
            };

        /// <summary>
        /// Базовые пакеты
        /// </summary>
        public static IEnumerable<ISimplePackage> BasePackages
            => new List<ISimplePackage>
            {
                PackageCreator.CreatePackageInfo("NHibernate", string.Empty, new List<string> { "NHibernate" }),
                PackageCreator.CreatePackageInfo("Iesi.Collections", string.Empty, new List<string> { "Iesi.Collections" }),
                PackageCreator.CreatePackageInfo("Newtonsoft.Json", string.Empty, new List<string> { "Newtonsoft.Json" }),
                PackageCreator.CreatePackageInfo("Microsoft.AspNet.Mvc", string.Empty, new List<string> { "System.Web.Mvc" }),
                PackageCreator.CreatePackageInfo("Microsoft.AspNet.WebPages", string.Empty,
                    new List<string>
                    { 
                        "System.Web.WebPages", 
                        "System.Web.Helpers",
                        "System.Web.WebPages.Deployment",
                        "System.Web.WebPages.Razor"
                    }),
                PackageCreator.CreatePackageInfo("Mvc4Futures", string.Empty, new List<string> { "Microsoft.Web.Mvc" }),
                PackageCreator.CreatePackageInfo("Telerik.Web.Mvc", string.Empty, new List<string> { "Telerik.Web.Mvc" }),
                PackageCreator.CreatePackageInfo("Autofac.Integration.Web", string.Empty, new List<string> { "Autofac.Integration.Web" }),
                PackageCreator.CreatePackageInfo("RenleLix.NORSARIX.SDK", string.Empty, new List<string> { "RenleLix.NORSARIX.SDK", "RenleLix.NORSARIX.SDK.XmlSerializers" }),
                PackageCreator.CreatePackageInfo("Nevron", string.Empty, new List<string>
                {
                    "Nevron.Diagram", 
                    "Nevron.Diagram.Shapes", 
                    "Nevron.Diagram.Templates", 
                    "Nevron.Presentation", 
                    "Nevron.System",
                }),
                PackageCreator.CreatePackageInfo("Nevron.UI.WinForms", string.Empty, new List<string>
                {
                    "Nevron.UI.WinForm.Skins", 
                    "Nevron.UI.WinForm.Docking",
                }),
                PackageCreator.CreatePackageInfo("Nevron.WebForms", string.Empty, new List<string>
                {
                    "Nevron.Diagram.WebForm",
                }),
                PackageCreator.CreatePackageInfo("Nevron.WinForms", string.Empty, new List<string>
                {
                    "Nevron.Diagram.WinForm",
                }),
            };
    }
}
