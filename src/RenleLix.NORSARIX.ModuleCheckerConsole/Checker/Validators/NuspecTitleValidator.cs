/*
 * Rejects a title element that is blank or still contains one of the default module names.
 */
using System;
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public class NuspecTitleValidator : INuspecValidator
    {
        private const string DefaultName = "MyNORSARIX3Module";
        private const string DefaultNameWeb = "MyNORSARIX3WebModule";
        public string NodeName => "title";

        public void Validate(XmlNode xmlNode)
        {
            // Empty after stripping spaces means the title is missing.
            var data = xmlNode.InnerXml.Replace(" ", string.Empty);
            if (data == string.Empty)
            {
                throw new Exception($"Заполните тег \"{NodeName}\". Файл: {xmlNode.GetFileName()}");
            }

            // Case-sensitive substring checks after spaces are removed, so a title that merely
            // extends a default name still fails.
            if (data.Contains(DefaultName) || 
                data.Contains(DefaultNameWeb))
            {
                throw new Exception($"Значение тега \"{NodeName}\" должен отличаться от значения по умолчанию. Файл: {xmlNode.GetFileName()}");
            }
        }
    }
}
