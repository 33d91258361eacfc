/*
 * Holds insurance card details as plain strings; Patients carries one in its card field.
 */
namespace IxlaVik.Variables
{
    public struct Card
    {
        public string type;
        public string SN;
        public string password;
        public string level;
        public string NO;
        public string basinfo;
        public string chkinfo;
    }
}
