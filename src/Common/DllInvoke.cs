using System;
using System.IO;
using System.Reflection;

namespace IxlaVik.Common
{
    /// <summary>
    /// 动态调用托管DLL
    /// </summary>
    internal class DllInvoke
    {
        /// <summary>
        /// 加载path处的程序集，创建nameSpace.className的实例，并以args调用methodName
        /// </summary>
        public static object ManagedInvoke(string path, string nameSpace, string className, string methodName, object[] args)
        {
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(path));
            Type type = assembly.GetType(nameSpace + "." + className, true);
            object instance = Activator.CreateInstance(type);
            return type.GetMethod(methodName).Invoke(instance, args);
        }
    }
}
