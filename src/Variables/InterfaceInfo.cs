namespace IxlaVik.Variables
{
    /// <summary>
    /// Per-interface settings; the AK and SK fields hold key material, so values of this struct
    /// should be kept out of logs.
    /// </summary>
    public struct InterfaceInfo
    {
        /// <summary>
        /// Integer IDs default to 0 in a struct, so an unset hospital or interface reads as 0.
        /// </summary>
        public int interfaceDr;
        public string InsuRegionInterfaceDr;
        /// <summary>
        /// 接口标识
        /// </summary>
        public string interfaceID;
        /// <summary>
        /// 接口名称
        /// </summary>
        public string interfaceName;
        /// <summary>
        /// his_院区ID
        /// </summary>
        public int hisHospitalDr;
        /// <summary>
        /// 医院ID
        /// </summary>
        public int hospitalDr;
        /// <summary>
        /// 医院名称
        /// </summary>
        public string hospitalName;
        /// <summary>
        /// 医院编号
        /// </summary>
        public string hospitalNO;
        /// <summary>
        /// 前置中心URL
        /// </summary>
        public string centerURL;
        /// <summary>
        /// 读卡URL
        /// </summary>
        public string cardURL;
        /// <summary>
        /// 电子凭证URL
        /// </summary>
        public string ecURL;
        /// <summary>
        /// 统筹区行政区划代码
        /// </summary>
        public string areaCode;
        /// <summary>
        /// 接口程序DLL名称
        /// </summary>
        public string dllName;
        /// <summary>
        /// 医保接口版本
        /// </summary>
        public string version;
        /// <summary>
        /// 签名类型 1 sha265 2 sm3 3 sm2
        /// </summary>
        public string signatureType;
        /// <summary>
        /// 接收方系统代码
        /// </summary>
        public string recivedSystem;//接收方系统代码
        /// <summary>
        /// 安全认证证书密钥
        /// </summary>
        public string AK;
        /// <summary>
        /// 数据加密密钥
        /// </summary>
        public string SK;
        /// <summary>
        /// 离线终端机器号
        /// </summary>
        public string dev_no;
        /// <summary>
        /// 离线终端机密钥信息
        /// </summary>
        public string dev_safe_info;
        /// <summary>
        /// CA证书公钥
        /// </summary>
        public string cainfo;
    }
}
