using System;
using System.Linq;
using System.Reflection;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names of the model classes of this assembly, looked up by class name (QualificationAttachment*.cs).
    /// </summary>
    public class ClassesInfo
    {
        /// <summary>The class's full name and its assembly's name, as in "Namespace.Class, Assembly".</summary>
        public string _ClassNameWithAssemblyName { get; private set; }

        /// <summary>The model class of this assembly named className (in this namespace first).</summary>
        public static ClassesInfo GetClassInfo(string className)
        {
            Assembly assembly = typeof(ClassesInfo).Assembly;
            Type type = assembly.GetType(typeof(ClassesInfo).Namespace + "." + className)
                ?? assembly.GetTypes().FirstOrDefault(t => t.Name == className);
            if (type == null)
            {
                throw new ArgumentException("No class named " + className + " in " + assembly.GetName().Name, nameof(className));
            }
            return new ClassesInfo { _ClassNameWithAssemblyName = type.FullName + ", " + assembly.GetName().Name };
        }
    }
}
