/*
 * Groups an IP address, a URL and an authorization value as plain strings.
 */
namespace IxlaVik.Variables
{
    public struct IrisConfigue
    {
        public string ip;
        public string url;
        public string authorization;
    }
}
