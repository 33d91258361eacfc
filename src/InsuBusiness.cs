using Newtonsoft.Json.Linq;
using IxlaVik.Business;
using IxlaVik.Helper;
using IxlaVik.Variables;
using System;


namespace IxlaVik
{
	public class InsuBusiness : IInsuBusiness
	{
		private string errorCode = "0";

		private string errorMessage = "成功";

		private string result = "{}";

		private string Test = "000000";

		private InvokeHelper invoker = new InvokeHelper();

		private HisIrisServices hIS = new HisIrisServices();

		private MIIrisServices mIS = new MIIrisServices();

		private ShellBusiness sBus = new ShellBusiness();

		public InsuBusiness()
		{
			sBus.getCurrentEnvironmentInfo();
		}

		public string Init(string InParam)
		{
			JObject jObject = new JObject();
			try
			{
				sBus.getHisConfingue(out Global.hisConfig);
				sBus.getInsuConfingue(out Global.insuConfig);
				sBus.getDLLInfo(out Global.dll);
				JObject jObject2 = JObject.Parse(InParam);
				string destValue = JsonHelper.getDestValue(jObject2, "hospID");
				Global.inf.hisHospitalDr = Global.inf.hospitalDr = Convert.ToInt32(destValue);
				string retVar = "";
				if (Global.curEvt.MIVer == "2")
				{
					if (mIS.getPlatformHospitalDr(destValue, out retVar) != 0)
					{
						jObject = JsonHelper.setExceptionJson(-1, "Init(getPlatformHospitalDr)异常", retVar);
						return jObject.ToString();
					}
					if (retVar == "")
					{
						jObject = JsonHelper.setExceptionJson(-1, "Init", "医院ID不能为空！");
						return jObject.ToString();
					}
					Global.inf.hospitalDr = Convert.ToInt32(retVar);
				}
				else
				{
					retVar = destValue;
				}
				string destValue2 = JsonHelper.getDestValue(jObject2, "interfaceDr");
				if (destValue2 == "")
				{
					destValue2 = JsonHelper.getDestValue(jObject2, "insuAdmObj.interfaceDr");
				}
				if (destValue2 == "")
				{
					ShellBusiness shellBusiness = new ShellBusiness();
					JObject jObject3 = shellBusiness.showInterfaceChooseForm();
					if (jObject3["errorCode"].ToString() != "0")
					{
						jObject = JsonHelper.setExceptionJson(-100, "showInterfaceChooseForm", jObject3["errorMessage"].ToString());
						return jObject.ToString();
					}
					JObject jObject4 = JObject.FromObject(jObject3["result"]);
					sBus.getDLLInfo(jObject4);
					jObject = (JObject)jObject3.DeepClone();
				}
				else
				{
					jObject = mIS.getspecifiedInterface(int.Parse(retVar), int.Parse(destValue2));
					if (JsonHelper.parseIrisRtnValue(jObject, out errorMessage) != 0)
					{
						return jObject.ToString();
					}
					JObject jObject5 = JObject.FromObject(jObject["result"]);
					sBus.getDLLInfo(jObject5);
				}
				jObject.Add("hisIrisUrl", Global.hisConfig.ip + "/" + Global.hisConfig.url);
				jObject.Add("insuIrisUrl", Global.insuConfig.ip + "/" + Global.insuConfig.url);
				return jObject.ToString();
			}
			catch (Exception ex)
			{
				jObject = JsonHelper.setExceptionJson(-1, "Init", ex.Message);
				return jObject.ToString();
			}
			finally
			{
				Global.writeLog("Init", InParam, jObject.ToString());
			}
		}

		public string GetPatientInfo(string InParam)
		{
			return Transact("GetPatientInfo", InParam);
		}

		public string Register(string InParam)
		{
			return Transact("Register", InParam);
		}

		public string FeeUpload(string InParam)
		{
			return Transact("FeeUpload", InParam);
		}

		public string Settlement(string InParam)
		{
			return Transact("Settlement", InParam);
		}

		public string AgentFun(string InParam)
		{
			return Transact("AgentFun", InParam);
		}

		public string PlatformDirectConnect(string InParam)
		{
			string result = string.Empty;
			JObject jObject = new JObject();
			JObject jObject2 = new JObject();
			try
			{
				sBus.getHisConfingue(out Global.hisConfig);
				sBus.getInsuConfingue(out Global.insuConfig);
				jObject2 = JObject.Parse(InParam);
				string value = JsonHelper.getDestValue(jObject2, "interfaceinfo");
				JObject jObject3 = (!(value == "")) ? JObject.Parse(value) : null;
				if (jObject3 != null)
				{
					Global.dll.name = JsonHelper.getDestValue(jObject3, "dLLName");
					Global.dll.nameSpace = "DordaVik";
				}
				else
				{
					string destValue = JsonHelper.getDestValue(jObject2, "hospID");
					string destValue2 = JsonHelper.getDestValue(jObject2, "interfaceDr");
					jObject3 = mIS.getspecifiedInterface(int.Parse(destValue), int.Parse(destValue2));
					if (JsonHelper.parseIrisRtnValue(jObject3, out errorMessage) != 0)
					{
						jObject = JsonHelper.setExceptionJson(-100, "PlatformDirectConnect", errorMessage);
						result = jObject.ToString();
						return result;
					}
					Global.dll.name = JsonHelper.getDestValue(jObject3, "result.DLLName");
					Global.dll.nameSpace = "DordaVik";
					jObject2.Add("interfaceinfo", JObject.Parse(JsonHelper.getDestValue(jObject3, "result")));
				}
				InvokeHelper invokeHelper = new InvokeHelper();
				jObject = invokeHelper.InvokeBusinessDLL("PlatformDirectConnect", jObject2.ToString());
				result = jObject.ToString();
				return result;
			}
			catch (Exception ex)
			{
				jObject = JsonHelper.setExceptionJson(-100, "PlatformDirectConnect", ex.Message);
				result = jObject.ToString();
				return result;
			}
			finally
			{
				Global.writeLog("PlatformDirectConnect", InParam, result);
			}
		}

		private string Transact(string transName, string inParam)
		{
			string result = string.Empty;
			string retVar = "";
			string destValue = "";
			JObject jObject = new JObject();
			JObject jObject2 = new JObject();
			try
			{
				jObject2 = JObject.Parse(inParam);
				destValue = JsonHelper.getDestValue(jObject2, "businessType");
				if (destValue.StartsWith("M6"))
				{
					Global.curEvt.path = "D:\\HttpServerAPI\\bin";
				}
				string text = Init(inParam);
				JObject jObject3 = JObject.Parse(text);
				if (JsonHelper.parseIrisRtnValue(jObject3, out retVar) != 0)
				{
					result = JsonHelper.setExceptionJson(-100, "初始化失败", retVar).ToString();
					return result;
				}
				JObject o = JObject.FromObject(jObject3["result"]);
				JObject jObject4 = JObject.FromObject(((JObject)jObject2.DeepClone()));
				jObject4.Add("interfaceinfo", o);
				InvokeHelper invokeHelper = new InvokeHelper();
				JObject jObject5 = invokeHelper.InvokeBusinessDLL(transName, jObject4.ToString());
				if (jObject5["errorCode"].ToString() != "0")
				{
					result = jObject5.ToString();
					return result;
				}
				jObject = new JObject();
				dynamic jObject6 = new JObject();
				if (transName == "Settlement")
				{
					jObject = jObject5;
				}
				else
				{
					jObject6.patientInfo = jObject5["result"];
					jObject6.interfaceInfo = jObject3;
					jObject.Add("result", JObject.FromObject(jObject6));
					jObject.Add("errorCode", 0);
					jObject.Add("errorMessage", "");
				}
				return result = jObject.ToString();
			}
			catch (Exception ex)
			{
				jObject = JsonHelper.setExceptionJson(-100, transName, ex.Message);
				result = jObject.ToString();
				return result;
			}
			finally
			{
				Global.writeLog(transName, inParam, result);
			}
		}
	}
}
