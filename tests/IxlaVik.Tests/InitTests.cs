using IxlaVik.Business;
using IxlaVik.Variables;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Text;
using Xunit;

namespace IxlaVik.Tests
{
    [Collection("iris")]
    public class InitTests
    {
        internal static string LogText()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + "_Shell.Log");
            return File.Exists(log) ? File.ReadAllText(log, Encoding.UTF8) : "";
        }

        /// <summary>What Init sets up before MIIrisServices is called: the path, the ini, the version.</summary>
        private static MIIrisServices Services(string miVer)
        {
            new InsuBusiness();
            new ShellBusiness().getInsuConfingue(out Global.insuConfig);
            Global.curEvt.MIVer = miVer;
            return new MIIrisServices();
        }

        [Fact]
        public void Init_returns_the_interface_with_its_region_and_the_urls_and_logs_the_trade_and_a_refusal()
        {
            int logged = LogText().Length;
            JObject answer = JObject.Parse(new InsuBusiness().Init("{\"hospID\":\"1\",\"interfaceDr\":\"3\"}"));

            Assert.Equal(0, (int)answer["errorCode"]);
            Assert.Equal("乙市职工医保", (string)answer["result"]["InterfaceName"]);
            Assert.Equal("502", (string)answer["result"]["insuRegionInterfaceDr"]);
            Assert.Equal("http://127.0.0.1:17880/his", (string)answer["hisIrisUrl"]);
            Assert.Equal("http://127.0.0.1:17880/insu", (string)answer["insuIrisUrl"]);
            Assert.Equal("InsuStub.dll", Global.dll.name);
            Assert.Contains("交易名称：Init", LogText().Substring(logged));

            logged = LogText().Length;
            JObject refused = JObject.Parse(new InsuBusiness().Init("{\"hospID\":\"9\",\"interfaceDr\":\"3\"}"));
            Assert.Equal(-1, (int)refused["errorCode"]);
            Assert.Contains("交易出参：\t" + refused, LogText().Substring(logged));
        }

        [Fact]
        public void Init_takes_the_interface_from_insuAdmObj_or_the_hospitals_only_one()
        {
            JObject fromAdm = JObject.Parse(new InsuBusiness().Init("{\"hospID\":1,\"insuAdmObj\":{\"interfaceDr\":5}}"));
            Assert.Equal(0, (int)fromAdm["errorCode"]);
            Assert.Equal("5", (string)fromAdm["result"]["ID"]);

            JObject only = JObject.Parse(new InsuBusiness().Init("{\"hospID\":\"2\"}"));
            Assert.Equal(0, (int)only["errorCode"]);
            Assert.Equal("11", (string)only["result"]["ID"]);
        }

        [Theory]
        [InlineData("abc", "医院编码无效")]
        [InlineData("9", "平台未返回数据")]
        [InlineData("3", "平台返回多条数据")]
        public void getPlatformHospitalDr_refuses_invalid_unmapped_and_ambiguous_hospitals(string hospID, string message)
        {
            string hospDr;
            Assert.Equal(-1, Services("2").getPlatformHospitalDr(hospID, out hospDr));
            Assert.Contains(message, hospDr);
        }

        [Fact]
        public void getspecifiedInterface_looks_up_the_region_only_for_MIVer_2()
        {
            JObject v1 = Services("1").getspecifiedInterface(101, 3);
            Assert.Equal(0, (int)v1["errorCode"]);
            Assert.Null(v1["result"]["insuRegionInterfaceDr"]);

            JObject unknownRegion = Services("2").getspecifiedInterface(101, 10);
            Assert.Equal(0, (int)unknownRegion["errorCode"]);
            Assert.Equal("", (string)unknownRegion["result"]["insuRegionInterfaceDr"]);
        }

        [Fact]
        public void Init_gives_minus_100_for_an_interface_the_hospital_has_not()
        {
            JObject answer = JObject.Parse(new InsuBusiness().Init("{\"hospID\":\"1\",\"interfaceDr\":\"11\"}"));
            Assert.Equal(-100, (int)answer["errorCode"]);
        }

        [Fact]
        public void The_shipped_ini_keeps_HIS_INSU_and_version_apart()
        {
            new InsuBusiness();
            ShellBusiness shell = new ShellBusiness();
            IrisConfigue his, insu;
            shell.getHisConfingue(out his);
            shell.getInsuConfingue(out insu);

            Assert.Equal("http://127.0.0.1:17880", his.ip);
            Assert.Equal("his", his.url);
            Assert.Equal("insu", insu.url);
            Assert.Equal("2", Global.curEvt.MIVer);
        }
    }
}
