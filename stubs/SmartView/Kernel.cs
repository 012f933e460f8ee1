// Stand-in for the SmartView runtime's Kernel: only the types and members the screen script uses.
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Graphics.Objects.ScriptObjects;

namespace Kernel.Logic
{
    //事件的发送者
    public interface ILogicalUnit
    {
    }

    public interface IDocumentLogic
    {
        IGDocumentWrapper Document { set; }
    }
}

namespace Kernel.Script
{
    public delegate void ScreenTagChangingHandler(string screenTag);

    public delegate void ScreenTagChangedHandler(string screenTag);
}

namespace Kernel.Data
{
    public class ScriptTagWrapper
    {
        //变量路径, 如 /Tank1/Level
        public string _Name;
    }
}

namespace Kernel.Tag
{
    public static class ScreenTagItem
    {
        //运行时变量的当前值, 如 Level 或 Motor.Speed
        public static Dictionary<string, object> Values = new Dictionary<string, object>();

        public static object NormalizeRuntimeCall(string expr)
        {
            object value;
            Values.TryGetValue(expr, out value);
            return value;
        }
    }
}

namespace Kernel.AppClient
{
    public static class RunServiceClientHelper
    {
        public static void RunServiceClient(string name)
        {
            Console.WriteLine("Service client run: " + name);
        }
    }
}

namespace Kernel.Device
{
}

namespace Kernel.Path
{
}

namespace Kernel.Web
{
}

namespace PHIFunctionLibrary.Libs
{
    public static class SVApplications
    {
        //启动PATH上的程序
        public static void Run(string fileName)
        {
            Process.Start(fileName);
        }
    }
}
