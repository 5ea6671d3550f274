/*
 * Maps JSON type names to and from bare class names, and binds only types listed in KnownTypes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quatabex.Core
{
    // used with TypesNameHandling.All (Auto didn't work)
    public class KnownTypesBinder : ISerializationBinder
    {
        public IList<Type> KnownTypes { get; set; }

        public Type BindToType(string assemblyName, string typeName)
        {
            // Ignores the assembly name and returns null when no known type matches. It throws if
            // two known types share the name, and KnownTypes must be set before use.
            return KnownTypes.SingleOrDefault(t => t.Name == typeName);
        }

        public void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = null;
            // Writes no assembly name, so the JSON carries only the short class name.
            typeName = serializedType.Name;
        }
    }
}
