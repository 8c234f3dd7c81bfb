/*
 * Defines a parameterless attribute that carries no data and can be applied only to methods.
 */
using NuGet.Versioning;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Shared.Client.Proxies
{
    [AttributeUsage(AttributeTargets.Method)]
    internal class HubClientProxyAttribute : Attribute
    {
        public HubClientProxyAttribute()
        {
            
        }
    }
}
