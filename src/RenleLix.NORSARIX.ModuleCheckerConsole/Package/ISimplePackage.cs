/*
 * Package record: id, version and the assembly names it satisfies.
 */
using System.Collections.Generic;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Package
{
    public interface ISimplePackage
    {
        string Id { get; set; }
        string Version { get; set; }
        IEnumerable<string> References { get; set; }
    }
}
