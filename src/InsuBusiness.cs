/*
 * Implements the IInsuBusiness entry points, which take and return JSON strings. Init loads HIS,
 * insurance and DLL configuration into Global, resolves the hospital and the insurance interface,
 * and on success adds both service URLs to its reply. The trade methods all go through Transact,
 * which reruns Init on every call, attaches the interface result as interfaceinfo and forwards the
 * request to the same-named method of the business DLL through InvokeHelper. PlatformDirectConnect
 * skips Init and resolves the DLL name itself. Every public method turns exceptions into exception
 * JSON and writes a log entry in finally.
 */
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

		/// <summary>
		/// Used as the out target of JsonHelper.parseIrisRtnValue in Init and
		/// PlatformDirectConnect, so it holds the last error text seen there.
		/// </summary>
		private string errorMessage = "成功";

		private string result = "{}";

		private string Test = "000000";

		private InvokeHelper invoker = new InvokeHelper();

		private HisIrisServices his = new HisIrisServices();

		private MIIrisServices mis = new MIIrisServices();

		private ShellBusiness sBus = new ShellBusiness();

		/// <summary>
		/// Environment information is gathered here, before Init or any trade runs on this
		/// instance.
		/// </summary>
		public InsuBusiness()
		{
			sBus.getCurrentEnvironmentInfo();
		}

		public string Init(string InParam)
		{
			JObject joOut = new JObject();
			try
			{
				sBus.getHisConfingue(out Global.hisConfig);
				sBus.getInsuConfingue(out Global.insuConfig);
				sBus.getDLLInfo(out Global.dll);
				JObject joIn = JObject.Parse(InParam);
				string hospID = JsonHelper.getDestValue(joIn, "hospID");
				// Both hospital ids start as the HIS value. A non-numeric hospID throws here and
				// is reported as -1 from the catch.
				Global.inf.hisHospitalDr = Global.inf.hospitalDr = Convert.ToInt32(hospID);
				string retVar = "";
				// Under MIVer "2" the HIS hospital id is mapped to a platform id, which replaces
				// hospitalDr and is carried in retVar into getspecifiedInterface; otherwise the
				// HIS id is used directly.
				if (Global.curEvt.MIVer == "2")
				{
					if (mis.getPlatformHospitalDr(hospID, out retVar) != 0)
					{
						joOut = JsonHelper.setExceptionJson(-1, "Init(getPlatformHospitalDr)异常", retVar);
						return joOut.ToString();
					}
					if (retVar == "")
					{
						joOut = JsonHelper.setExceptionJson(-1, "Init", "医院ID不能为空！");
						return joOut.ToString();
					}
					Global.inf.hospitalDr = Convert.ToInt32(retVar);
				}
				else
				{
					retVar = hospID;
				}
				string interfaceDr = JsonHelper.getDestValue(joIn, "interfaceDr");
				// The interface id may come at top level or inside insuAdmObj; when both are
				// empty, the user picks an interface from a form.
				if (interfaceDr == "")
				{
					interfaceDr = JsonHelper.getDestValue(joIn, "insuAdmObj.interfaceDr");
				}
				if (interfaceDr == "")
				{
					JObject joChosen = new ShellBusiness().showInterfaceChooseForm();
					if (joChosen["errorCode"].ToString() != "0")
					{
						// A non-zero errorCode from the form ends Init with -100 and the form's
						// own message.
						joOut = JsonHelper.setExceptionJson(-100, "showInterfaceChooseForm", joChosen["errorMessage"].ToString());
						return joOut.ToString();
					}
					sBus.getDLLInfo(JObject.FromObject(joChosen["result"]));
					// The chooser's whole reply becomes the output, so its result, the chosen
					// interface, is what Transact later passes on as interfaceinfo.
					joOut = (JObject)joChosen.DeepClone();
				}
				else
				{
					joOut = mis.getspecifiedInterface(int.Parse(retVar), int.Parse(interfaceDr));
					if (JsonHelper.parseIrisRtnValue(joOut, out errorMessage) != 0)
					{
						// The platform's own error reply is returned unchanged.
						return joOut.ToString();
					}
					sBus.getDLLInfo(JObject.FromObject(joOut["result"]));
				}
				// JObject.Add throws if the reply already has this key, and the catch then reports
				// -1.
				joOut.Add("hisIrisUrl", Global.hisConfig.ip + "/" + Global.hisConfig.url);
				joOut.Add("insuIrisUrl", Global.insuConfig.ip + "/" + Global.insuConfig.url);
				return joOut.ToString();
			}
			catch (Exception ex)
			{
				joOut = JsonHelper.setExceptionJson(-1, "Init", ex.Message);
				return joOut.ToString();
			}
			finally
			{
				// Logs even on early returns; under Transact this writes a separate Init entry
				// before the trade's own entry.
				Global.writeLog("Init", InParam, joOut.ToString());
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

		/// <summary>
		/// Does not call Init: it reloads only the HIS and insurance configs and sets Global.dll
		/// directly, with the namespace fixed to "DordaVik". Interface details come from the
		/// caller's interfaceinfo string. Without that string they are fetched by hospID and
		/// interfaceDr, with no platform id mapping, and added to the input.
		/// </summary>
		public string PlatformDirectConnect(string InParam)
		{
			string result = string.Empty;
			JObject joOut = new JObject();
			JObject joIn = new JObject();
			try
			{
				sBus.getHisConfingue(out Global.hisConfig);
				sBus.getInsuConfingue(out Global.insuConfig);
				joIn = JObject.Parse(InParam);
				string interfaceInfo = JsonHelper.getDestValue(joIn, "interfaceinfo");
				JObject joInterface = interfaceInfo != "" ? JObject.Parse(interfaceInfo) : null;
				if (joInterface != null)
				{
					Global.dll.name = JsonHelper.getDestValue(joInterface, "dLLName");
					Global.dll.nameSpace = "DordaVik";
				}
				else
				{
					string hospID = JsonHelper.getDestValue(joIn, "hospID");
					string interfaceDr = JsonHelper.getDestValue(joIn, "interfaceDr");
					joInterface = mis.getspecifiedInterface(int.Parse(hospID), int.Parse(interfaceDr));
					if (JsonHelper.parseIrisRtnValue(joInterface, out errorMessage) != 0)
					{
						joOut = JsonHelper.setExceptionJson(-100, "PlatformDirectConnect", errorMessage);
						result = joOut.ToString();
						return result;
					}
					Global.dll.name = JsonHelper.getDestValue(joInterface, "result.DLLName");
					Global.dll.nameSpace = "DordaVik";
					joIn.Add("interfaceinfo", JObject.Parse(JsonHelper.getDestValue(joInterface, "result")));
				}
				InvokeHelper invokeHelper = new InvokeHelper();
				joOut = invokeHelper.InvokeBusinessDLL("PlatformDirectConnect", joIn.ToString());
				result = joOut.ToString();
				return result;
			}
			catch (Exception ex)
			{
				joOut = JsonHelper.setExceptionJson(-100, "PlatformDirectConnect", ex.Message);
				result = joOut.ToString();
				return result;
			}
			finally
			{
				Global.writeLog("PlatformDirectConnect", InParam, result);
			}
		}

		/// <summary>
		/// Runs one trade; inParam must be a JSON object. Init is rerun on every call, so
		/// configuration and the interface choice are refreshed for each trade.
		/// </summary>
		private string Transact(string transName, string inParam)
		{
			string result = string.Empty;
			string errMsg = "";
			string businessType = "";
			JObject joOut = new JObject();
			JObject joIn = new JObject();
			try
			{
				joIn = JObject.Parse(inParam);
				businessType = JsonHelper.getDestValue(joIn, "businessType");
				// A businessType starting with "M6" changes the static Global.curEvt.path, which
				// decides both where the business DLL is loaded from and where logs go. The change
				// stays in place for later calls in the process.
				if (businessType.StartsWith("M6"))
				{
					Global.curEvt.path = "D:\\HttpServerAPI\\bin";
				}
				JObject joInit = JObject.Parse(Init(inParam));
				if (JsonHelper.parseIrisRtnValue(joInit, out errMsg) != 0)
				{
					result = JsonHelper.setExceptionJson(-100, "初始化失败", errMsg).ToString();
					return result;
				}
				JObject joTrade = (JObject)joIn.DeepClone();
				// Add throws if inParam already has an interfaceinfo key, which ends in the catch
				// as -100.
				joTrade.Add("interfaceinfo", JObject.FromObject(joInit["result"]));
				InvokeHelper invokeHelper = new InvokeHelper();
				JObject joRet = invokeHelper.InvokeBusinessDLL(transName, joTrade.ToString());
				// A missing errorCode makes this line throw into the catch; any code other than
				// "0" returns the DLL reply as it is.
				if (joRet["errorCode"].ToString() != "0")
				{
					result = joRet.ToString();
					return result;
				}
				joOut = new JObject();
				dynamic joResult = new JObject();
				// Settlement replies pass through untouched; other trades are wrapped. Example: a
				// DLL result {"name":"A"} becomes
				// {"result":{"patientInfo":{"name":"A"},"interfaceInfo":<whole Init
				// reply>},"errorCode":0,"errorMessage":""}.
				if (transName == "Settlement")
				{
					joOut = joRet;
				}
				else
				{
					joResult.patientInfo = joRet["result"];
					joResult.interfaceInfo = joInit;
					joOut.Add("result", JObject.FromObject(joResult));
					joOut.Add("errorCode", 0);
					joOut.Add("errorMessage", "");
				}
				return result = joOut.ToString();
			}
			catch (Exception ex)
			{
				joOut = JsonHelper.setExceptionJson(-100, transName, ex.Message);
				result = joOut.ToString();
				return result;
			}
			finally
			{
				Global.writeLog(transName, inParam, result);
			}
		}
	}
}
