/*
 * Guards that turn a failed condition into an exception carrying the given message, so the
 * checkers' catch blocks can collect the text.
 */
using System;
using System.Xml;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Helpers
{
    public static class ContractHelper
    {
        public static void StringIsNullOrWhiteSpace(string text, string exception)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new Exception(exception);
            }
        }

        public static void XmlNodeAttributeCollectionIsEmpty(XmlNode xmlNode, string exception)
        {
            // Node types without attributes return null Attributes, so both null and an empty
            // collection fail.
            if (xmlNode.Attributes == null || xmlNode.Attributes.Count == 0)
            {
                throw new Exception(exception);
            }
        }

        public static void XmlAttributeIsNull(XmlAttribute xmlAttribute, string exception)
        {
            if (xmlAttribute == null)
            {
                // Null is reported as NullReferenceException; the checkers' catch-all collects it
                // like any other.
                throw new NullReferenceException(exception);
            }
        }

        public static void XmlNodeIsNull(XmlNode xmlNode, string exception)
        {
            if (xmlNode == null)
            {
                throw new NullReferenceException(exception);
            }
        }

        /// <summary>
        /// Throws when need is true; callers pass the negated success condition.
        /// </summary>
        public static void ThrowException(bool need, string exception)
        {
            if (need)
            {
                throw new Exception(exception);
            }
        }
    }
}
