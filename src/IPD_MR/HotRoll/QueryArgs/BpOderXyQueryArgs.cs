namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 板坯个宽最少扣减实物查询对象 座套式修磨辊期望单位量查询对象
    /// </summary>
    public class BpOderXyQueryArgs
    {
        /// <summary>
        /// 合同号
        /// </summary>
        public string ORDER_NO
        {
            // This class has no time window, unlike the other query classes. Every field is a
            // string and is null when not set.
            get; set;
        }

        /// <summary>
        /// 合同项次
        /// </summary>
        public string ORDER_ITEM
        {
            get; set;
        }
        /// <summary>
        /// 轧辊辊径5
        /// </summary>
        public string ORD_XY5
        {
            get; set;
        }
        /// <summary>
        /// 轧辊辊径6
        /// </summary>
        public string ORD_XY6
        {
            get; set;
        }
    }
}
