/*
 * Bundles environment values (path, MAC, IP, URL and message identifiers) as strings, alongside a
 * Newtonsoft.Json array and a version string.
 */
namespace IxlaVik.Variables
{
    public struct currentEnvironment
    {
        public string path;
        public string mac;
        public string ip;
        public string signno;
        public string msgid;
        public string URL;
        public Newtonsoft.Json.Linq.JArray jaSession;//返回数据中获取的session数组
        public string MIVer;//医保版本
    }
}
