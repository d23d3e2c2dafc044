using System;

namespace TypeHandleResolver
{
    internal static class TypeHandles
    {
        /// <summary>Resolves a type metadata token of this module to its type handle.</summary>
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return typeof(TypeHandles).Module.ResolveType(token).TypeHandle;
        }
    }
}
