// 替身（stand-in）：医保业务DLL（与医保中心通讯）在此无法取得，本文件只是一个本机替身。
// IxlaVik loads it by the interface's DLLName and calls the method named after the trade; it answers
// from its input with {errorCode, errorMessage, result}: the trade, the interface it was handed in
// "interfaceinfo" (ID, DLLName) and the business fields; FeeUpload and Settlement also count and
// total the fee lines ("fees", their sumamt).
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace DordaVik
{
    public class InsuBusiness
    {
        public string GetPatientInfo(string InParam)
        {
            return Answer("GetPatientInfo", InParam, false);
        }

        public string Register(string InParam)
        {
            return Answer("Register", InParam, false);
        }

        public string FeeUpload(string InParam)
        {
            return Answer("FeeUpload", InParam, true);
        }

        public string Settlement(string InParam)
        {
            return Answer("Settlement", InParam, true);
        }

        public string AgentFun(string InParam)
        {
            return Answer("AgentFun", InParam, false);
        }

        public string PlatformDirectConnect(string InParam)
        {
            return Answer("PlatformDirectConnect", InParam, false);
        }

        private static string Answer(string trade, string inParam, bool countFees)
        {
            JObject input = JObject.Parse(inParam);
            JObject info = input.GetValue("interfaceinfo", StringComparison.OrdinalIgnoreCase) as JObject;
            if (info == null)
            {
                return Reply(-1, trade + "：入参缺少接口信息interfaceinfo", new JObject());
            }
            input.Remove(((JProperty)info.Parent).Name);
            JObject result = new JObject
            {
                ["trade"] = trade,
                ["interface"] = new JObject
                {
                    ["ID"] = info.GetValue("ID", StringComparison.OrdinalIgnoreCase),
                    ["DLLName"] = info.GetValue("DLLName", StringComparison.OrdinalIgnoreCase)
                },
                ["input"] = input
            };
            if (countFees)
            {
                JArray fees = input["fees"] as JArray ?? new JArray();
                result["feeCount"] = fees.Count;
                result["feeTotal"] = fees.Sum(fee => (decimal)fee["sumamt"]);
            }
            return Reply(0, "成功", result);
        }

        private static string Reply(int errorCode, string errorMessage, JObject result)
        {
            return new JObject { ["errorCode"] = errorCode, ["errorMessage"] = errorMessage, ["result"] = result }.ToString();
        }
    }
}
