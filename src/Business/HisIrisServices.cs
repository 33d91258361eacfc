namespace IxlaVik.Business
{
    /// <summary>
    /// HIS中间件服务；InsuBusiness 只创建它，尚无成员被调用。
    /// </summary>
    class HisIrisServices
    {
    }
}
