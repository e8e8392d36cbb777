/*
 * Rule run on each element named NodeName; csproj gives the project path.
 */
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public interface ICsprojValidator
    {
        string NodeName { get; }
        void Validate(XmlNode xmlNode, string csproj);
    }
}
