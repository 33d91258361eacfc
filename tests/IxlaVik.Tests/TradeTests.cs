using IxlaVik.Common;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xunit;

namespace IxlaVik.Tests
{
    [Collection("iris")]
    public class TradeTests
    {
        private const string Fees = "\"fees\":[{\"sumamt\":\"12.50\"},{\"sumamt\":\"7.25\"}]";

        private static JObject Call(string method, string inParam)
        {
            InsuBusiness insu = new InsuBusiness();
            return JObject.Parse((string)typeof(InsuBusiness).GetMethod(method).Invoke(insu, new object[] { inParam }));
        }

        [Theory]
        [InlineData("GetPatientInfo")]
        [InlineData("Register")]
        [InlineData("FeeUpload")]
        [InlineData("AgentFun")]
        public void A_trade_runs_the_interfaces_dll_and_returns_its_result_with_Inits_answer(string trade)
        {
            int logged = InitTests.LogText().Length;
            JObject answer = Call(trade, "{\"hospID\":\"1\",\"interfaceDr\":\"4\",\"patientID\":\"P01\"," + Fees + "}");

            Assert.Equal(0, (int)answer["errorCode"]);
            JToken patientInfo = answer["result"]["patientInfo"];
            Assert.Equal(trade, (string)patientInfo["trade"]);
            Assert.Equal("P01", (string)patientInfo["input"]["patientID"]);
            Assert.Equal(4, (int)patientInfo["interface"]["ID"]);
            Assert.Equal("502", (string)answer["result"]["interfaceInfo"]["result"]["insuRegionInterfaceDr"]);
            if (trade == "FeeUpload")
            {
                Assert.Equal(19.75m, (decimal)patientInfo["feeTotal"]);
            }
            Assert.Contains("交易名称：InvokeBusinessDLL." + trade, InitTests.LogText().Substring(logged));
        }

        [Fact]
        public void The_log_makes_a_missing_folder_given_without_a_backslash()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            new Log(folder, "trade.Log").Write("交易名称：Register");

            Assert.Equal("交易名称：Register" + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "trade.Log")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Settlement_returns_the_dlls_answer_as_it_is()
        {
            JObject answer = Call("Settlement", "{\"hospID\":\"1\",\"interfaceDr\":\"4\"," + Fees + "}");

            Assert.Equal(0, (int)answer["errorCode"]);
            Assert.Equal("Settlement", (string)answer["result"]["trade"]);
            Assert.Equal(2, (int)answer["result"]["feeCount"]);
            Assert.Equal(19.75m, (decimal)answer["result"]["feeTotal"]);
        }

        [Fact]
        public void PlatformDirectConnect_takes_the_given_interfaceinfo_or_looks_it_up()
        {
            JObject init = Call("Init", "{\"hospID\":\"1\",\"interfaceDr\":\"6\"}");
            JObject given = Call("PlatformDirectConnect", new JObject { ["interfaceinfo"] = init["result"], ["op"] = "query" }.ToString());
            Assert.Equal(0, (int)given["errorCode"]);
            Assert.Equal(6, (int)given["result"]["interface"]["ID"]);
            Assert.Equal("query", (string)given["result"]["input"]["op"]);

            JObject looked = Call("PlatformDirectConnect", "{\"hospID\":\"101\",\"interfaceDr\":\"7\"}");
            Assert.Equal(0, (int)looked["errorCode"]);
            Assert.Equal(7, (int)looked["result"]["interface"]["ID"]);
        }

        [Fact]
        public void A_dll_name_that_leaves_the_folder_is_refused()
        {
            JObject answer = Call("PlatformDirectConnect", "{\"interfaceinfo\":{\"ID\":1,\"DLLName\":\"..\\\\InsuStub.dll\"}}");

            Assert.Equal(-1, (int)answer["errorCode"]);
            Assert.Contains("DLL路径无效", (string)answer["errorMessage"]);
        }
    }
}
