// Stand-in for PosCommons' network and plug-in helpers: RestClient does a real HTTP GET;
// DllInvoke loads an assembly by file name and calls a method of a class by name.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace PosCommons.NetWork
{
    public class RestClient
    {
        /// <summary>The body of a GET to url.</summary>
        public static string getProduct(string url)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(url);
        }
    }
}

namespace PosCommons.Moudule.DLL
{
    public class DllInvoke
    {
        /// <summary>
        /// Loads dllName from the program's folder and calls className.methodName with args; an
        /// instance method is called on a new instance. False when any step fails.
        /// </summary>
        public static bool Invoke(string dllName, string className, string methodName, object[] args, out object result)
        {
            result = null;
            try
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dllName));
                Type type = assembly.GetType(className, true);
                MethodInfo method = type.GetMethod(methodName);
                result = method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), args);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
