/*
 * Checks one .nuspec file the same way as the project checker. Every discovered INuspecValidator
 * runs on each element named by its NodeName, messages from failing nodes are gathered, and one
 * exception listing them one per line is thrown at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators;
using RenleLix.NORSARIX.ModuleCheckerConsole.Reflection;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker
{
    public class NuspecFileChecker : IFileChecker
    {
        public string Extension => ".nuspec";

        public void CheckFile(string file)
        {
            var xmlDocument = new XmlDocument();
            // Disables external DTD and entity resolution during Load.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(file);

            var validators = ReflectionHelper.GetImplementations<INuspecValidator>();
            var errorList = new List<string>();
            foreach (var validator in validators)
            {
                var nodes = xmlDocument.GetElementsByTagName(validator.NodeName).Cast<XmlNode>().ToList();
                nodes.ForEach(node =>
                {
                    try
                    {
                        // No path is passed; validators read the file name from the node's
                        // BaseURI.
                        validator.Validate(node);
                    }
                    catch (Exception e)
                    {
                        errorList.Add(e.Message);
                    }
                });
            }

            if (errorList.Count > 0)
            {
                throw new Exception(string.Join(Environment.NewLine, errorList));
            }
        }
    }
}
