/*
 * Rejects a description element that is blank or still holds either of the two default sample
 * texts.
 */
using System;
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Checker.Validators
{
    public class NuspecDescriptionValidator : INuspecValidator
    {
        private const string DefaultDescription = "NORSARIX3ModuleSample";
        private const string DefaultDescriptionWeb = "MyNORSARIX3WebModuleSample";
        public string NodeName => "description";

        public void Validate(XmlNode xmlNode)
        {
            // Spaces are stripped first, so an element of only spaces counts as empty.
            var data = xmlNode.InnerXml.Replace(" ", string.Empty);
            if (data == string.Empty)
            {
                throw new Exception($"Заполните тег \"{NodeName}\". Файл: {xmlNode.GetFileName()}");
            }

            // Substring test: a description containing a default text, even inside longer wording,
            // is rejected.
            if (data.Contains(DefaultDescription) ||
                data.Contains(DefaultDescriptionWeb))
            {
                throw new Exception($"Значение тега \"{NodeName}\" должен отличаться от значения по умолчанию. Файл: {xmlNode.GetFileName()}");
            }
        }
    }
}
