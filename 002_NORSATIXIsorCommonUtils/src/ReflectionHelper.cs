using System.Reflection;

namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// Invokes a public method by name through reflection and passes exactly one argument.
    /// </summary>
    public class ReflectionHelper
    {
        /// <summary>
        /// Can be used to call a class method dynamically by Reflection
        /// </summary>
        /// <param name="assemblyString">assembly string</param>
        /// <param name="className">class name</param>
        /// <param name="functionName">method to call from the class</param>
        /// <param name="param1">parameter "object" type</param>
        public static object GetObjectByReflection(string assemblyString, string className, string functionName, object param1)
        {
            // Returns null when any name is missing, instead of throwing.
            if (string.IsNullOrEmpty(assemblyString) || string.IsNullOrEmpty(className) || string.IsNullOrEmpty(functionName))
            {
                return null;
            }

            Assembly funnelAssembly = Assembly.Load(assemblyString);
            AssemblyName funnelAssemblyName = funnelAssembly.GetName();
            // The module name and the type's namespace are both taken from the assembly's simple
            // name plus ".dll", so the class must sit in the namespace that matches the assembly
            // name.
            Module funnelModule = funnelAssembly.GetModule(funnelAssemblyName.Name + ".dll");
            System.Type funnelType = funnelModule.GetType(funnelAssemblyName.Name + "." + className);
            // GetMethod by name alone throws AmbiguousMatchException if the method has overloads.
            MethodInfo funnelMethodInfo = funnelType.GetMethod(functionName);

            object[] Params = new object[1] { param1 };
            // The type itself is passed as the target, which is ignored for static methods. The
            // method must accept a single parameter.
            object ret = funnelMethodInfo.Invoke(funnelType, Params);
            return ret;
        }
    }
}
