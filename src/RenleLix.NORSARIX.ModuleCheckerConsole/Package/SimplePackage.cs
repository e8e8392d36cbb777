/*
 * Mutable package record; the parameterless constructor starts References as an empty list, and
 * the id/version constructor chains to it.
 */
using System.Collections.Generic;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Package
{
    public class SimplePackage : ISimplePackage
    {
        public SimplePackage()
        {
            References = new List<string>();
        }

        public SimplePackage(string id, string version) : this()
        {
            Id = id;
            Version = version;
        }

        public string Id { get; set; }
        public string Version { get; set; }
        public IEnumerable<string> References { get;  set; }
    }
}
