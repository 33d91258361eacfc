using System;

namespace IxlaVik.Variables
{
    /// <summary>
    /// One fee line; it is a struct, so editing a copy in a collection leaves the stored element
    /// unchanged.
    /// </summary>
    public struct Fees
    {
        /// <summary>
        /// HIS visit ID; it defaults to 0 when unset, so 0 cannot be told apart from a missing
        /// visit.
        /// </summary>
        public int adm_Dr;
        /// <summary>
        /// 医疗交易ID(医保中心返回)
        /// </summary>
        public string mdtrtID;
        /// <summary>
        /// 费用明细流水号(医保中心返回)
        /// </summary>
        public string feeDetlSn;
        public string orderNO;
        public string hisCode;
        public string hisName;
        public string insuCode;
        public string insuName;
        /// <summary>
        /// Amounts, count and price are kept as strings, so any arithmetic needs explicit parsing
        /// first.
        /// </summary>
        public string sumamt;
        /// <summary>
        /// 数量
        /// </summary>
        public string count;
        /// <summary>
        /// 单价
        /// </summary>
        public string price;
        /// <summary>
        /// 开单部门编号
        /// </summary>
        public string billDeptCode;
        /// <summary>
        /// 开单部门名称
        /// </summary>
        public string billDeptName;
        /// <summary>
        /// 开单医生编号
        /// </summary>
        public string billDrCode;
        /// <summary>
        /// 开单医生名称
        /// </summary>
        public string billDrName;
        /// <summary>
        /// 收费执行部门编号
        /// </summary>
        public string acceptDeptCode;
        /// <summary>
        /// 收费执行部门名称
        /// </summary>
        public string acceptDeptName;
        /// <summary>
        /// 医嘱医师代码
        /// </summary>
        public string orderDrCode;
        /// <summary>
        /// 医嘱医师名称
        /// </summary>
        public string orderDrName;
        /// <summary>
        /// 限制用药标志
        /// </summary>
        public string limitUseFlag;
        /// <summary>
        /// 发生时间
        /// </summary>
        public DateTime occurTime;
        /// <summary>
        /// 参保地医保区划
        /// </summary>
        public string insuplc_admdvs;
    }
}
