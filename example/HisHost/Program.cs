using System;
using System.Reflection;

namespace HisHost
{
    /// <summary>
    /// 示例宿主（代替HIS）：HisHost 方法名 JSON —— 创建一个 IxlaVik.InsuBusiness，调用该方法并打印返回的JSON。
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("用法：HisHost <Init|GetPatientInfo|Register|FeeUpload|Settlement|AgentFun|PlatformDirectConnect> <json>");
                return 2;
            }
            IxlaVik.InsuBusiness insu = new IxlaVik.InsuBusiness();
            MethodInfo method = typeof(IxlaVik.InsuBusiness).GetMethod(args[0], new[] { typeof(string) });
            if (method == null)
            {
                Console.Error.WriteLine("没有该方法：" + args[0]);
                return 2;
            }
            Console.WriteLine(method.Invoke(insu, new object[] { args[1] }));
            return 0;
        }
    }
}
