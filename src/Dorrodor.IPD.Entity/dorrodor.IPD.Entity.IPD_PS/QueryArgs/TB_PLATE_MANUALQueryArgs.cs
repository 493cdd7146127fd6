using System;

namespace dorrodor.IPD.Entity.IPD_PS.QueryArgs
{
    /// <summary>
    /// IS_CUTTING is a string holding true or false, not a bool, so it is null when unset. Unset
    /// times default to DateTime.MinValue.
    /// </summary>
    public class TB_PLATE_MANUALQueryArgs
    {
        /// <summary>
        /// 厂内板坯号
        /// </summary>
        public string PLATE_NO { get; set; }
        /// <summary>
        /// 母板坯订单号
        /// </summary>
        public string ORD_NO { get; set; }
        /// <summary>
        /// 母板坯订单顺序
        /// </summary>
        public string ORD_ITEM { get; set; }
        /// <summary>
        /// 钢种代码
        /// </summary>
        public string PLT { get; set; }
        /// <summary>
        /// 定重切割标志(true,false)
        /// </summary>
        public string IS_CUTTING { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime END_TIME { get; set; }
    }
}
