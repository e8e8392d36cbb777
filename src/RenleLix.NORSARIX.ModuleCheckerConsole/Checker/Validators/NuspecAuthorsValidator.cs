/*
 * Rejects an authors element that is blank or still contains the default author text.
 */
using System;
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public class NuspecAuthorsValidator : INuspecValidator
    {
        private const string DefaultAuthor = "MyCompany";
        public string NodeName => "authors";

        public void Validate(XmlNode xmlNode)
        {
            // Only spaces are stripped before both tests, so "My Company" also matches the
            // default, while tabs and newlines still count as content.
            var data = xmlNode.InnerXml.Replace(" ", string.Empty);
            if (data == string.Empty)
            {
                throw new Exception($"Заполните тег \"{NodeName}\". Файл: {xmlNode.GetFileName()}");
            }

            if (data.Contains(DefaultAuthor))
            {
                throw new Exception($"Значение тега \"{NodeName}\" должен отличаться от значения по умолчанию. Файл: {xmlNode.GetFileName()}");
            }
        }
    }
}
