/*
 * Reads configuration from INSUConfigure.ini, records the current runtime environment in Global,
 * and lets the operator pick an interface entry. getCurrentEnvironmentInfo must run before either
 * config reader, because the ini path is built from Global.curEvt.path. getInsuConfingue also sets
 * Global.curEvt.MIVer, which decides whether showInterfaceChooseForm adds insuRegionInterfaceDr.
 * showInterfaceChooseForm takes its entries from the middleware through mis. It returns either the
 * chosen entry plus the current user, or an error object with code -100, and it logs every result.
 */
using Newtonsoft.Json.Linq;
using IxlaVik.Common;
using IxlaVik.Forms;
using IxlaVik.Helper;
using IxlaVik.Variables;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace IxlaVik.Business
{
    class ShellBusiness
    {
        /// <summary>
        /// Service instance whose getInterface call supplies the list of interface entries for
        /// showInterfaceChooseForm.
        /// </summary>
        MIIrisServices mis = new MIIrisServices();
        /// <summary>
        /// 取得his配置信息
        /// </summary>
        /// <param name="con"></param>
        public void getHisConfingue(out IrisConfigue con)
        {

            // The directory comes from Global.curEvt.path, so getCurrentEnvironmentInfo must
            // already have run; otherwise the file name has no directory.
            IniFile ini = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");

            con.ip = ini.ReadValue("HIS", "ip");
            con.url = ini.ReadValue("HIS", "url");
            con.authorization = ini.ReadValue("HIS", "authorization");

        }
        /// <summary>
        /// 取得省医保配置信息
        /// </summary>
        /// <param name="con"></param>
        public void getInsuConfingue(out IrisConfigue con)
        {

            IniFile ini = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");

            con.ip = ini.ReadValue("INSU", "ip");
            con.url = ini.ReadValue("INSU", "url");
            con.authorization = ini.ReadValue("INSU", "authorization");
            // MIVer is kept globally rather than in con, so showInterfaceChooseForm can later
            // check whether it equals "2".
            Global.curEvt.MIVer = ini.ReadValue("Ver", "MIVer");
        }
        /// <summary>
        /// 取得DLL名称信息
        /// </summary>
        /// <param name="dll"></param>
        public void getDLLInfo(out DllInfo dll)
        {
            // Fixed values; nothing is read from the ini file here.
            dll = new DllInfo();
            dll.nameSpace = "DordaVik";
            dll.className = "InsuBusiness";
        }
        /// <summary>
        /// 取得DLL名称信息
        /// </summary>
        /// <param name="dll"></param>
        public void getDLLInfo(JObject joIn)
        {
            // Copies the DLLName member of the input into Global.dll.name; a missing key makes the
            // indexer return null, and ToString then throws.
            Global.dll.name = joIn["DLLName"].ToString();
        }
        public void getCurrentEnvironmentInfo()
        {
            // The directory of the running assembly becomes the base for the ini path used by both
            // config readers.
            Global.curEvt.path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            ComputerInfo ci = new ComputerInfo();
            Global.curEvt.mac = ci.GetMAC();
            Global.curEvt.ip = ci.GetIP();
        }
        public JObject showInterfaceChooseForm()
        {
            dynamic joOut = new JObject();
            try
            {
                //从中间件获取接口数据
                dynamic jo = mis.getInterface();
                // The response's result.data must be JSON array text; if it cannot be parsed, the
                // catch block turns that into a -100 error.
                JArray ja = JArray.Parse(JsonHelper.getDestValue(jo, "result.data"));
                //加载客户端界面显示
                if (ja.Count == 1)
                {
                    // With exactly one entry, no dialog is shown and that entry is returned
                    // directly.
                    jo.errorCode = 0;
                    jo.errorMessage = "";
                    dynamic joData = new JObject();
                    joData.HospitalNO = ja[0]["HospitalNO"];
                    joData.DLLName = ja[0]["DLLName"];
                    joData.CenterURL = ja[0]["CenterURL"];
                    joData.CenterURL2 = ja[0]["CenterURL2"];
                    joData.AreaCode = ja[0]["AreaCode"];
                    joData.HospitalDr = ja[0]["HospitalDr"];
                    joData.HospitalName = ja[0]["HospitalName"];
                    joData.InterfaceID = ja[0]["InterfaceID"];
                    joData.ID = ja[0]["ID"];
                    // The operator ID and name come from Global.user, not from the interface
                    // entry.
                    joData.operatorNO = Global.user.ID;
                    joData.operatorName = Global.user.name;
                    if (Global.curEvt.MIVer == "2")
                    {
                        joData.insuRegionInterfaceDr = ja[0]["InsuRegionDr"];
                    }
                    joOut = JsonHelper.setIrisReturnValue(0, "", joData);
                }
                else
                {
                    // Zero entries or two or more entries both open the chooser, which receives
                    // the full array.
                    InterfaceChooser dc = new InterfaceChooser(ja);
                    if (dc.ShowDialog() == DialogResult.OK)
                    {
                        // An empty ID counts as no usable selection, even though the dialog
                        // returned OK.
                        if (dc.drSelectedInterface["ID"] != "")
                        {
                            jo.errorCode = 0;
                            jo.errorMessage = "";
                            dynamic joData = new JObject();
                            joData.HospitalNO = dc.drSelectedInterface["HospitalNO"];
                            joData.DLLName = dc.drSelectedInterface["DLLName"];
                            joData.CenterURL = dc.drSelectedInterface["CenterURL"];
                            joData.CenterURL2 = dc.drSelectedInterface["CenterURL2"];
                            joData.AreaCode = dc.drSelectedInterface["AreaCode"];
                            joData.HospitalDr = dc.drSelectedInterface["HospitalDr"];
                            joData.HospitalName = dc.drSelectedInterface["HospitalName"];
                            joData.InterfaceID = dc.drSelectedInterface["InterfaceID"];
                            joData.ID = dc.drSelectedInterface["ID"];
                            joData.operatorNO = Global.user.ID;
                            joData.operatorName = Global.user.name;
                            if (Global.curEvt.MIVer == "2")
                            {
                                joData.insuRegionInterfaceDr = dc.drSelectedInterface["InsuRegionDr"];
                            }
                            joOut = JsonHelper.setIrisReturnValue(0, "", joData);
                        }
                        else
                        {
                            joOut = JsonHelper.setExceptionJson(-100, "接口选择界面", "返回的接口为空，请联系管理员！");
                        }
                    }
                    else
                    {
                        // Any dialog result other than OK is reported as the cashier cancelling.
                        joOut = JsonHelper.setExceptionJson(-100, "接口选择界面", "收款员取消选择！");
                    }
                }

                return joOut;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed fetch or a failed parse, is returned as a -100
                // error rather than rethrown.
                joOut = JsonHelper.setExceptionJson(-100, "接口选择界面", ex.Message);
                return joOut;
            }
            finally
            {
                // Runs on every path, so the success result, the cancel result and the exception
                // result are all logged under Global.inf.hospitalDr.
                Global.writeLog("showInterfaceChooseForm", Global.inf.hospitalDr.ToString(), joOut.ToString());
            }
        }
    }
}
