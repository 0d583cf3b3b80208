using System;
using System.IO;
using System.Reflection;

namespace Sage.Activation
{
    /// <summary>
    /// Names a component: a type in an assembly file of a folder.
    /// </summary>
    public class ComponentActivationInfo
    {
        public ComponentActivationInfo(string assemblyName, string typeName, string path)
        {
            AssemblyName = assemblyName;
            TypeName = typeName;
            Path = path;
        }

        public string AssemblyName { get; private set; }

        public string TypeName { get; private set; }

        public string Path { get; private set; }
    }

    /// <summary>
    /// Creates components the product loads by name rather than by reference.
    /// </summary>
    public static class ComponentFactory
    {
        /// <summary>
        /// Loads the component's assembly file from its folder and creates its type with the parameterless constructor.
        /// </summary>
        public static T CreateComponent<T>(ComponentActivationInfo info)
        {
            Assembly assembly = Assembly.LoadFrom(System.IO.Path.Combine(info.Path, info.AssemblyName));
            return (T)Activator.CreateInstance(assembly.GetType(info.TypeName, true));
        }
    }
}
