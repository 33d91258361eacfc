/*
 * Groups a class name, a namespace and a name as three plain string fields.
 */
namespace IxlaVik.Variables
{
    public struct DllInfo
    {
        public string className;
        public string name;
        public string nameSpace;
    }
}
