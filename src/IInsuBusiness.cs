/*
 * Declares seven insurance operations; each takes one string parameter and returns a string, so
 * inputs and results travel as text.
 */
namespace IxlaVik
{
    interface IInsuBusiness
    {
        string Init(string InParam);//初始化
        string GetPatientInfo(string InParam);//获取患者信息
        string Register(string InParam);//就诊信息登记
        string FeeUpload(string InParam);//医药费用上传
        string Settlement(string InParam);//结算
        string AgentFun(string InParam);//医保代办
        string PlatformDirectConnect(string InParam);//平台直连
    }
}
