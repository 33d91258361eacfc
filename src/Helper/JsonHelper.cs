using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace IxlaVik.Helper
{
	/// <summary>
	/// JSON 取值与出入参构造
	/// </summary>
	internal class JsonHelper
	{
		/// <summary>
		/// 按点分路径（如 result.data）取值，键名不区分大小写；不存在时返回空串，对象或数组返回其JSON文本
		/// </summary>
		public static string getDestValue(JObject jo, string path)
		{
			JToken token = jo;
			foreach (string key in path.Split('.'))
			{
				JObject parent = token as JObject;
				token = parent?.GetValue(key, StringComparison.OrdinalIgnoreCase);
				if (token == null)
				{
					return "";
				}
			}
			if (token.Type == JTokenType.Null)
			{
				return "";
			}
			return token is JValue value ? Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture) : token.ToString();
		}

		/// <summary>
		/// 构造异常返回值
		/// </summary>
		public static JObject setExceptionJson(int errorCode, string errorSource, string errorMessage)
		{
			return setIrisReturnValue(errorCode, errorSource + "：" + errorMessage, new JObject());
		}

		/// <summary>
		/// 构造返回值 {errorCode, errorMessage, result}
		/// </summary>
		public static JObject setIrisReturnValue(int errorCode, string errorMessage, JToken result)
		{
			JObject jo = new JObject();
			jo.Add("errorCode", errorCode);
			jo.Add("errorMessage", errorMessage);
			jo.Add("result", result);
			return jo;
		}

		/// <summary>
		/// 解析返回值：返回errorCode（缺失时为-1），并给出errorMessage
		/// </summary>
		public static int parseIrisRtnValue(JObject jo, out string errorMessage)
		{
			errorMessage = getDestValue(jo, "errorMessage");
			int errorCode;
			if (!int.TryParse(getDestValue(jo, "errorCode"), out errorCode))
			{
				return -1;
			}
			return errorCode;
		}

		/// <summary>
		/// 构造中间件入参 {serviceCode, data}
		/// </summary>
		public static JObject setIrisInpar(string serviceCode, JObject data)
		{
			JObject jo = new JObject();
			jo.Add("serviceCode", serviceCode);
			jo.Add("data", data);
			return jo;
		}

		/// <summary>
		/// 压缩为单行JSON（日志用）；不是JSON的字符串原样返回
		/// </summary>
		public static string Compress(string json)
		{
			try
			{
				return JToken.Parse(json).ToString(Formatting.None);
			}
			catch (JsonException)
			{
				return json;
			}
		}

		public static string Compress(JObject jo)
		{
			return jo.ToString(Formatting.None);
		}
	}
}
