namespace IxlaVik.Variables
{
    /// <summary>
    /// Operator performing the transaction; every field is a string and is null until assigned.
    /// </summary>
    public struct User
    {
        /// <summary>
        /// 操作人员编号
        /// </summary>
        public string ID;
        /// <summary>
        /// 操作人员姓名
        /// </summary>
        public string name;
        /// <summary>
        /// 操作人员类型 01 本人 02 家庭成员代办 . . .
        /// </summary>
        public string type;
        /// <summary>
        /// 科室编号
        /// </summary>
        public string officeID;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string officeName;
        /// <summary>
        /// 部门编号
        /// </summary>
        public string deptID;
        /// <summary>
        /// 部门名称
        /// </summary>
        public string deptName;
    }

}
