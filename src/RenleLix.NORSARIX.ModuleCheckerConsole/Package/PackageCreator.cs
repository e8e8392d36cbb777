/*
 * Factory for package records; by default a package's only reference is its own id.
 */
using System;
using System.Collections.Generic;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Package
{
    public static class PackageCreator
    {
        public static ISimplePackage CreatePackageInfo(string id, string version)
        {
            var package = new SimplePackage(id, version);
            package.References = new List<string> { id };
            return package;
        }

        public static ISimplePackage CreatePackageInfo(string id, string version, IEnumerable<string> references)
        {
            if (references == null)
                throw new Exception("references is null");

            // Reuses the id/version overload, then replaces the one-element default list with the
            // supplied references.
            var package = CreatePackageInfo(id, version);
            package.References = references;
            return package;
        }
    }
}
