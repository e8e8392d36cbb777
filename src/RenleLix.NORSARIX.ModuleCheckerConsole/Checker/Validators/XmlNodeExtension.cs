/*
 * Gives a node's document file name, taken from the last segment of its BaseURI, for error
 * messages.
 */
using System.IO;
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public static class XmlNodeExtension
    {
        public static string GetFileName(this XmlNode xmlNode)
        {
            return Path.GetFileName(xmlNode.BaseURI);
        }
    }
}
