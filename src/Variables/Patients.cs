namespace IxlaVik.Variables
{
    /// <summary>
    /// Patient state passed between workflow steps; the centre-returned IDs are empty until the
    /// matching step fills them.
    /// </summary>
    public struct Patients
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
        /// 姓名
        /// </summary>
        public string name;
        /// <summary>
        /// 性别 1男 2女
        /// </summary>
        public string gend;
        /// <summary>
        /// 民族 1汉族 2蒙族
        /// </summary>
        public string naty;
        /// <summary>
        /// 年龄
        /// </summary>
        public string age;
        /// <summary>
        /// 出生日期  yyyy-mm-dd
        /// </summary>
        public string brdy;
        /// <summary>
        /// 人员编号
        /// </summary>
        public string psn_no;
        /// <summary>
        /// 险种 1城镇职工医保 2城镇居民医保 3生育保险 . . .
        /// </summary>
        public string insuType;
        /// <summary>
        /// 医疗类别 5000100普通门诊 。。。
        /// </summary>
        public string medType;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDNO;
        /// <summary>
        /// 证件号码
        /// </summary>
        public string certNO;
        /// <summary>
        /// 证件类型
        /// </summary>
        public string certType;
        /// <summary>
        /// 医疗证号码
        /// </summary>
        public string mdtrtcertNO;
        /// <summary>
        /// 医疗证类型
        /// </summary>
        public string mdtrtcertType;
        /// <summary>
        /// 入院诊断编码
        /// </summary>
        public string admDiagCode;
        /// <summary>
        /// 入院诊断名称
        /// </summary>
        public string admDiagName;
        /// <summary>
        /// 出院诊断编码
        /// </summary>
        public string discDiagCode;
        /// <summary>
        /// 出院诊断名称
        /// </summary>
        public string discDiagName;
        /// <summary>
        /// 参保地医保区划
        /// </summary>
        public string insuplc_admdvs;
        /// <summary>
        /// 医保卡信息
        /// </summary>
        public Card card;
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
        /// 参保时间
        /// </summary>
        public string psn_insu_date;
        /// <summary>
        /// 是否有慢病 0否 1是
        /// </summary>
        public string cvlserv_flag;
        /// <summary>
        /// 账户余额
        /// </summary>
        public string balc;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string emp_name;
        /// <summary>
        /// 人员类型
        /// </summary>
        public string psn_type;
        /// <summary>
        /// 参保状态
        /// </summary>
        public string psn_insu_stas;
        /// <summary>
        /// 暂停参保日期
        /// </summary>
        public string paus_insu_date;
        /// <summary>
        /// 就诊类型 1门诊收费处方 2门诊收费明细 4门诊挂号 5住院登记 6住院预结算 7住院结算 8住院费用上传 9诊间结算
        /// </summary>
        public int admType;
        /// <summary>
        /// 是否使用商保
        /// </summary>
        public bool isCommercialInsurance;
        /// <summary>
        /// 特殊人群类型 1 老红军 2抗美援朝 。。。
        /// </summary>
        public string specAttribute;
    }
}
