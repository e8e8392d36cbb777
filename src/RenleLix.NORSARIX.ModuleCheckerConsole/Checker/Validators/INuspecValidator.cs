/*
 * Rule run on every .nuspec element named NodeName; throws to fail.
 */
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public interface INuspecValidator
    {
        string NodeName { get; }
        void Validate(XmlNode xmlNode);
    }
}
