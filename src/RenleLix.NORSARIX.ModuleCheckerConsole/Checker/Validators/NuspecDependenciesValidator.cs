/*
 * Fails when a dependencies element has no child nodes, as with <dependencies />; one child of any
 * kind is enough.
 */
using System;
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public class NuspecDependenciesValidator : INuspecValidator
    {
        public string NodeName => "dependencies";

        public void Validate(XmlNode xmlNode)
        {
            if (!xmlNode.HasChildNodes)
            {
                throw new Exception($"Заполните тег \"{NodeName}\". Файл: {xmlNode.GetFileName()}");
            }
        }
    }
}
