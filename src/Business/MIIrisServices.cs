/*
 * Looks up hospital and interface records on an insurance platform service. Each method builds a
 * JObject of parameters, wraps it with JsonHelper.setIrisInpar under a fixed code, sends it
 * through InvokeHelper.invokeInsuService and reads the JSON reply. getPlatformHospitalDr reports
 * success through its return value and passes either the ID or an error text through one out
 * parameter. getspecifiedInterface chains a second region call unless the global MIVer is "1".
 */
using Newtonsoft.Json.Linq;
using IxlaVik.Helper;
using System;
using System.Linq;

namespace IxlaVik.Business
{
    class MIIrisServices
    {
        /// <summary>
        /// 获取平台医院信息
        /// </summary>
        /// <param name="hospID">省平台编码</param>
        /// <param name="hospDr">厂家编码 hospDr：接口-7  -1：失败</param>
        /// <returns>0：成功，其他：失败</returns>
        public int getPlatformHospitalDr(string hospID, out string hospDr)
        {
            // The query is assembled before hospID is checked, but it is sent only after the
            // digit-only check below passes; "12" gives "... HisHospital_Dr = 12".
            string ssql = "SELECT * FROM CB_HOSPITAL WHERE HisHospital_Dr = " + hospID;

            JObject jo = new JObject();
            JObject joret;
            string errMsg = "";
            // hospDr holds the ID on success and the error text on every failure, so callers must
            // check for 0 before using it.
            hospDr = "";
            if (string.IsNullOrEmpty(hospID) || !hospID.All(char.IsDigit))
            {
                hospDr = "医院编码无效！";
                return -1;
            }
            try
            {
                InvokeHelper ih = new InvokeHelper();
                jo.Add("sqlStr", ssql);
                JObject ji = JsonHelper.setIrisInpar("01030001", jo);
                joret = ih.invokeInsuService(ji.ToString(), "获取平台医院信息");
                // parseIrisRtnValue decides success; on failure the reply's errorMessage, not
                // errMsg, is passed out.
                if (JsonHelper.parseIrisRtnValue(joret, out errMsg) != 0)
                {
                    hospDr = joret["errorMessage"].ToString();
                    return -1;
                }
                // Only a total of exactly 1 reaches the row read; 0 and anything above 1 each
                // return -1 with their own message, and a non-numeric total makes int.Parse throw
                // into the catch.
                if (int.Parse(joret["result"]["total"].ToString()) == 0)
                {
                    hospDr = "平台未返回数据，请检查医保平台是否维护了医院信息！若维护了则检查是否跟HIS平台做了对照处理！";
                    return -1;

                }
                if (int.Parse(joret["result"]["total"].ToString()) != 1)
                {
                    hospDr = "平台返回多条数据，请检查医院信息！";
                    return -1;
                }
                JArray ja = JArray.FromObject(joret["result"]["rows"]);
                hospDr = ja[0]["hospitalID"].ToString();

                return 0;
            }
            catch (Exception e)
            {
                // Any exception, including a missing field, becomes -1 with its message appended.
                hospDr = "获取接口信息异常！" + e.Message;
                return -1;
            }
        }
        
        /// <summary>
        /// 获取接口信息
        /// </summary>
        /// <returns></returns>
        public JObject getInterface()
        {
            dynamic js = new JObject();
            js.HospitalDr = Variables.Global.inf.hospitalDr;
            // InterfaceID is sent empty, and the reply is returned as received, so callers must
            // check its errorCode themselves.
            js.InterfaceID = "";
            JObject j = JsonHelper.setIrisInpar("09010003", js);
            InvokeHelper ih = new InvokeHelper();
            return ih.invokeInsuService(j.ToString(), "获取接口信息");
        }

        /// <summary>
        /// 根据医院编码和接口编码获取指定的接口信息
        /// 不仅获取了接口信息，还获取了医保区域信息
        /// </summary>
        /// <param name="InterfaceDr"></param>
        /// <param name="HospDr"></param>
        /// <returns></returns>
        public JObject getspecifiedInterface(int HospDr,int InterfaceDr)
        {
            JObject jo = new JObject();
            JObject js = new JObject();
            string errMsg = "";
            try
            {
                InvokeHelper ih = new InvokeHelper();
                dynamic jobj = new JObject();
                jobj.HospitalDr = HospDr;
                jobj.InterfaceID = InterfaceDr;
                js = JsonHelper.setIrisInpar("09010003", jobj);
                JObject retjo = ih.invokeInsuService(js.ToString(), "获取指定接口信息");
                // On a failed first call the raw reply is returned, keeping the service's own
                // error fields.
                if (JsonHelper.parseIrisRtnValue(retjo, out errMsg) != 0) return retjo;
               
                // Only the first element of result.data is used; an empty array makes ja[0] throw,
                // which the catch turns into -100.
                JArray ja = JArray.FromObject(retjo["result"]["data"]);
                JToken jt = ja[0];
                if(jt == null)
                {
                    jo = JsonHelper.setExceptionJson(-100, "获取接口信息失败！", "返回值为空");
                }
                // A string element is reported as error -100 carrying that string; any other token
                // is converted to an object.
                if (jt.Type == JTokenType.String)
                {
                    jo = JsonHelper.setExceptionJson(-100, "获取接口信息失败！返回值为字符串", jt.ToString());
                }
                else
                {
                    JObject jtemp = JObject.FromObject(jt);
                    // With MIVer "1" the record is returned directly, without the region lookup or
                    // the insuRegionInterfaceDr field.
                    if (Variables.Global.curEvt.MIVer == "1")
                    {
                        jo = JsonHelper.setIrisReturnValue(0, "", jtemp);
                        return jo;
                    }
                    // The region request is keyed by the record's ID and InsuRegionDr values.
                    dynamic jreg = new JObject();
                    jreg.interfaceDr = JsonHelper.getDestValue(jtemp, "ID");
                    jreg.insuRegionDr = JsonHelper.getDestValue(jtemp, "InsuRegionDr");
                    JObject j2 = JsonHelper.setIrisInpar("09010075", jreg);
                    JObject joRegion = ih.invokeInsuService(j2.ToString(), "获取医保区域信息");
                    string interfaceStr = "";
                    string errMessage = "";
                    // A failed region lookup does not fail the method: insuRegionInterfaceDr is
                    // set to an empty string and errorCode stays 0.
                    if (JsonHelper.parseIrisRtnValue(joRegion, out errMessage) != 0)
                    {
                        interfaceStr = "";
                    }
                    else
                    {
                        interfaceStr = JsonHelper.getDestValue(joRegion, "result.InsuRegionInterfaceDr");
                    }
                    jtemp.Add("insuRegionInterfaceDr", interfaceStr);

                    jo.Add("errorCode", 0);
                    jo.Add("errorMessage", "");
                    jo.Add("result", jtemp);
                }
                return jo;
            }
            catch (Exception e)
            {
                jo = JsonHelper.setExceptionJson(-100, "获取接口信息异常！", e.Message);
                // js holds the first request, or an empty object if the failure came before it was
                // built, so a failure in the region call is logged with the first request.
                Variables.Global.writeLog("getspecifiedInterface", js.ToString(), jo.ToString());
                return jo;
            }
        }
    }
}
