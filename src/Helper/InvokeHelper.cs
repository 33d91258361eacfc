using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxlaVik.Common;
using IxlaVik.Variables;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;


namespace IxlaVik.Helper
{
	internal class InvokeHelper
	{
		private string serviceURL;

		private string authorization;

		public JObject InvokeBusinessDLL(string methodName, string inParam)
		{
			string result = string.Empty;
			try
			{
				object obj = DllInvoke.ManagedInvoke(getBusinessDLLPath(Global.curEvt.path, Global.dll.name), Global.dll.nameSpace, "InsuBusiness", methodName, new object[1]
				{
					inParam
				});
				result = obj.ToString();
				return JObject.Parse(result);
			}
			catch (Exception ex)
			{
				result = "InvokeBusinessDLL:" + result + "\r\n" + ex.Message;
				return JsonHelper.setExceptionJson(-1, "businessDLLInvoke:", result);
			}
			finally
			{
				Global.writeLog("InvokeBusinessDLL." + methodName, inParam, result);
			}
		}

		private static string getBusinessDLLPath(string baseDir, string dllName)
		{
			string dllPath = baseDir + "\\" + dllName;
			string baseFull = Path.GetFullPath(baseDir + "\\");
			if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				baseFull += Path.DirectorySeparatorChar;
			}
			string fullPath = Path.GetFullPath(dllPath);
			if (string.IsNullOrEmpty(dllName) || !fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseFull.Length)
			{
				throw new ArgumentException("DLL路径无效：" + dllName);
			}
			return dllPath;
		}

		public JObject invokeIrisService(string data, string serviceDesc)
		{
			string s = "";
			string text = "";
			JObject @object = new JObject();
			try
			{
				text = serviceURL;

				ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
				ServicePointManager.SecurityProtocol = (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
				HttpWebRequest obj = (HttpWebRequest)WebRequest.Create(text);
				byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(data);
				obj.Method = "POST";
				obj.ContentLength = bytes.Length;
				obj.ContentType = "application/json";
				obj.Headers.Add("Authorization", authorization);
				obj.MaximumAutomaticRedirections = 1;
				obj.AllowAutoRedirect = true;
				Stream requestStream = obj.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				HttpWebResponse obj2 = (HttpWebResponse)obj.GetResponse();
				StreamReader streamReader = new StreamReader(obj2.GetResponseStream(), Encoding.UTF8);
				s = streamReader.ReadToEnd();
				streamReader.Close();
				obj2.Close();
				@object = JObject.Parse(s);
				return @object;
			}
			catch (Exception ex)
			{
				@object = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				return @object;
			}
		}

		public JObject invokeHISService(string data, string serviceDesc)
		{
			JObject jObject = new JObject();
			try
			{
				serviceURL = $"{Global.hisConfig.ip}/{Global.hisConfig.url}";
				authorization = Global.hisConfig.authorization;
				return jObject = invokeIrisService(data, serviceDesc);
			}
			catch (Exception ex)
			{
				return jObject = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
			}
			finally
			{
				Global.writeLog(serviceDesc + "(" + serviceURL + ")", JsonHelper.Compress(data), JsonHelper.Compress(jObject));
			}
		}

		public JObject invokeInsuService(string data, string serviceDesc)
		{
			string text = "";
			JObject jObject = new JObject();
			try
			{
				serviceURL = $"{Global.insuConfig.ip}/{Global.insuConfig.url}";
				authorization = Global.insuConfig.authorization;
				jObject = invokeIrisService(data, serviceDesc);
				text = JsonConvert.SerializeObject(jObject);
				return jObject;
			}
			catch (Exception ex)
			{
				jObject = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				text = JsonConvert.SerializeObject(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog(serviceDesc + "(" + serviceURL + ")", JsonHelper.Compress(data), text);
			}
		}
	}
}
