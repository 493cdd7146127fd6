using System;

namespace dorrodor.IPD.Entity.IPD_PS.QueryArgs
{
    /// <summary>
    /// FL_KND, FL_CD and FL_LEV are strings and null when unset. The times default to
    /// DateTime.MinValue.
    /// </summary>
    public class TbUstFlQueryArgs
    {
        /// <summary>
        /// 查询时间节点起始时间
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// 查询时间节点结束时间
        /// </summary>
        public DateTime END_TIME { get; set; }
        /// <summary>
        /// 废料种类
        /// </summary>
        public string FL_KND { get; set; }
        /// <summary>
        /// 废料描述代码
        /// </summary>
        public string FL_CD { get; set; }
        /// <summary>
        /// 跳级下料标识
        /// </summary>
        public string FL_LEV { get; set; }
    }
}
