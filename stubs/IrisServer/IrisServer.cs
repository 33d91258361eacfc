// 替身（stand-in）：保险中间件在此无法取得，本程序只是一个本机替身。
// It answers the JSON POSTs that IxlaVik's InvokeHelper.invokeInsuService sends
// ({serviceCode, data}, see JsonHelper.setIrisInpar) from the tables in IrisData.json,
// always with {errorCode, errorMessage, result}. Listens on 127.0.0.1 only.
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace IrisServer
{
    public class IrisServer
    {
        /// <summary>与 INSUConfigure.ini 中的端口一致</summary>
        public const int DefaultPort = 17880;

        private readonly JObject tables;

        private readonly HttpListener listener = new HttpListener();

        public IrisServer(string dataFile)
        {
            tables = JObject.Parse(File.ReadAllText(dataFile, Encoding.UTF8));
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IrisData.json");
            new IrisServer(dataFile).Start(port);
            Console.WriteLine("中间件替身已启动：http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                JObject answer;
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    answer = Answer(JObject.Parse(body));
                }
                catch (Exception e)
                {
                    answer = Reply(-1, "请求无法解析：" + e.Message, new JObject());
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private JObject Answer(JObject request)
        {
            JObject data = request["data"] as JObject ?? new JObject();
            switch ((string)request["serviceCode"])
            {
                case "01030001":
                    return Query((string)data["sqlStr"] ?? "");
                case "09010003":
                    string hospitalDr = (string)data["HospitalDr"];
                    string interfaceID = (string)data["InterfaceID"] ?? "";
                    JArray found = new JArray(Table("interfaces").Where(r => (string)r["HospitalDr"] == hospitalDr
                        && (interfaceID == "" || (string)r["ID"] == interfaceID)));
                    return Reply(0, "", new JObject { ["data"] = found });
                case "09010075":
                    JToken region = Table("regions").FirstOrDefault(r => (string)r["InsuRegionDr"] == (string)data["insuRegionDr"]);
                    if (region == null)
                    {
                        return Reply(-1, "未找到医保区域：" + data["insuRegionDr"], new JObject());
                    }
                    return Reply(0, "", new JObject { ["InsuRegionInterfaceDr"] = region["InsuRegionInterfaceDr"] });
                default:
                    return Reply(-1, "未知的服务编码：" + request["serviceCode"], new JObject());
            }
        }

        /// <summary>只执行 SELECT * FROM 表 WHERE 列 = 值</summary>
        private JObject Query(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s+WHERE\s+(\w+)\s*=\s*('([^']*)'|[\w.-]+)\s*;?\s*$", RegexOptions.IgnoreCase);
            JArray table = m.Success ? tables.GetValue(m.Groups[1].Value, StringComparison.OrdinalIgnoreCase) as JArray : null;
            string column = m.Groups[2].Value;
            if (table == null || !table.Children<JObject>().All(r => r.GetValue(column, StringComparison.OrdinalIgnoreCase) != null))
            {
                return Reply(-1, "无法执行的SQL：" + sql, new JObject());
            }
            string value = m.Groups[4].Success ? m.Groups[4].Value : m.Groups[3].Value;
            JArray rows = new JArray(table.Children<JObject>().Where(r => (string)r.GetValue(column, StringComparison.OrdinalIgnoreCase) == value));
            return Reply(0, "", new JObject { ["total"] = rows.Count, ["rows"] = rows });
        }

        private JArray Table(string name)
        {
            return (JArray)tables[name];
        }

        private static JObject Reply(int errorCode, string errorMessage, JObject result)
        {
            return new JObject { ["errorCode"] = errorCode, ["errorMessage"] = errorMessage, ["result"] = result };
        }
    }
}
