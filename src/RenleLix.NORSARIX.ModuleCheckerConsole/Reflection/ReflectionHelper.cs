/*
 * Finds every non-interface type in the app domain's loaded assemblies that is assignable to T and
 * creates each through its parameterless constructor; this is how checkers and validators are
 * discovered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenleLix.NORSARIX.ModuleCheckerConsole.Reflection
{
    public static class ReflectionHelper
    {
        public static T CreateInstance<T>(Type type)
        {
            return (T)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Получить экземпляры всех классов, реализующих тип
        /// </summary>
        public static IEnumerable<T> GetImplementations<T>()
        {
            var containerType = typeof(T);
            var types = AppDomain.CurrentDomain
                .GetAssemblies()
                .SelectMany(s => s.GetTypes())
                .Where(p => containerType.IsAssignableFrom(p)
                            && !p.IsInterface);

            // Deferred: each enumeration rescans the assemblies and creates fresh instances.
            return types.Select(CreateInstance<T>);
        }
    }
}
