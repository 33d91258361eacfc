using System;

namespace IxlaVik.Variables
{
    /// <summary>
    /// Settlement result; as a struct, each copy is independent of the others.
    /// </summary>
    public struct Settlements
    {
        /// <summary>
        /// HIS就诊ID
        /// </summary>
        public int adm_Dr;
        /// <summary>
        /// 医疗交易ID(医保中心返回)
        /// </summary>
        public string mdtrtID;
        /// <summary>
        /// 结算ID(医保中心返回)
        /// </summary>
        public string settlID;
        /// <summary>
        /// 单据ID(医保中心返回)
        /// </summary>
        public string billID;
        /// <summary>
        /// 记账流水ID(医保中心返回)
        /// </summary>
        public string recordID;
        /// <summary>
        /// 清算类别
        /// </summary>
        public string clearingType;
        /// <summary>
        /// 清算方式
        /// </summary>
        public string clearingWay;
        /// <summary>
        /// 清算经办机构
        /// </summary>
        public string clearingOrgan;
        /// <summary>
        /// 发生时间
        /// </summary>
        DateTime occurTime;
        /// <summary>
        /// 住院次数
        /// </summary>
        public int hospitalizationsTimes;
        /// <summary>
        /// 住院天数
        /// </summary>
        public int hospitalizationsDays;
        /// <summary>
        /// 入院时间yyyy-MM-dd hh:mm:ss
        /// </summary>
        public string hisAdmTime;
        /// <summary>
        /// 出院时间yyyy-MM-dd hh:mm:ss
        /// </summary>
        public string hisDischargeTime;
    }
}
