/*
 * Calls out from the shell in two ways: it loads a business DLL and invokes one of its methods by
 * name through DllInvoke, or it POSTs JSON over HTTP to the HIS or insurance service configured in
 * Global. Every public path returns a JObject, and failures become exception JSON with code -1
 * from JsonHelper.setExceptionJson rather than propagating. invokeHISService and invokeInsuService
 * set the serviceURL and authorization fields before delegating to invokeIrisService, which reads
 * them. Those fields therefore carry state between calls on the same instance.
 */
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
		/// <summary>
		/// Set by invokeHISService or invokeInsuService before each request; a direct call to
		/// invokeIrisService uses whatever the last of them left here.
		/// </summary>
		private string serviceURL;

		private string authorization;

		/// <summary>
		/// Loads the DLL at Global.curEvt.path plus Global.dll.name and calls the named method on
		/// class InsuBusiness in namespace Global.dll.nameSpace, with inParam as its only argument;
		/// the returned text must parse as a JSON object. A null return makes ToString throw, and
		/// unparsable text stays in result, so the error reply and the log carry both the raw text
		/// and the exception message.
		/// </summary>
		public JObject InvokeBusinessDLL(string methodName, string inParam)
		{
			string result = string.Empty;
			try
			{
				object ret = DllInvoke.ManagedInvoke(getBusinessDLLPath(Global.curEvt.path, Global.dll.name), Global.dll.nameSpace, "InsuBusiness", methodName, new object[]
				{
					inParam
				});
				result = ret.ToString();
				return JObject.Parse(result);
			}
			catch (Exception ex)
			{
				result = "InvokeBusinessDLL:" + result + "\r\n" + ex.Message;
				return JsonHelper.setExceptionJson(-1, "businessDLLInvoke:", result);
			}
			finally
			{
				// Runs on success and failure alike, logging the raw returned text or the error
				// text.
				Global.writeLog("InvokeBusinessDLL." + methodName, inParam, result);
			}
		}

		/// <summary>
		/// The resolved path must lie strictly inside baseDir. Example: baseDir "C:\app" with
		/// "..\x.dll" resolves to "C:\x.dll", which lacks the "C:\app\" prefix and throws; an empty
		/// name resolves to the base itself and also throws. The unresolved dllPath is what gets
		/// returned.
		/// </summary>
		private static string getBusinessDLLPath(string baseDir, string dllName)
		{
			string dllPath = baseDir + "\\" + dllName;
			string baseFull = Path.GetFullPath(baseDir + "\\");
			// Ending the prefix with a separator stops a sibling folder such as "C:\app2" from
			// matching "C:\app".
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

		/// <summary>
		/// Sends data as a UTF-8 JSON POST to serviceURL with the stored Authorization header, then
		/// parses the reply body as a JSON object. Any failure is returned as -1 exception JSON
		/// tagged with serviceDesc; this includes an HTTP error status, which makes GetResponse
		/// throw, and a reply that is not an object. It writes no log itself; its callers do.
		/// </summary>
		public JObject invokeIrisService(string data, string serviceDesc)
		{
			string responseText = "";
			JObject jo = new JObject();
			try
			{
				// ServicePointManager settings are process-wide, so these apply to every later
				// HTTP request in the process, not just this one.
				ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceURL);
				byte[] bytes = Encoding.UTF8.GetBytes(data);
				request.Method = "POST";
				request.ContentLength = bytes.Length;
				request.ContentType = "application/json";
				request.Headers.Add("Authorization", authorization);
				request.MaximumAutomaticRedirections = 1;
				request.AllowAutoRedirect = true;
				Stream requestStream = request.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
				responseText = streamReader.ReadToEnd();
				streamReader.Close();
				response.Close();
				jo = JObject.Parse(responseText);
				return jo;
			}
			catch (Exception ex)
			{
				jo = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				return jo;
			}
		}

		/// <summary>
		/// Points the shared fields at Global.hisConfig, then logs the compacted request and reply
		/// however the call ends.
		/// </summary>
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

		/// <summary>
		/// Works like invokeHISService but uses Global.insuConfig, and logs the reply as serialized
		/// JSON rather than through JsonHelper.Compress.
		/// </summary>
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
