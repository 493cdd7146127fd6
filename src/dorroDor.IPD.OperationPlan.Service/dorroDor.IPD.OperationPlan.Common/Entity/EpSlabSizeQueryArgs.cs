using System;

namespace dorrodor.IPD.Entity
{
    /// <summary>
    /// 板坯规格的查询实体类
    /// </summary>
    public class EpSlabSizeQueryArgs
    {
        /// <summary>
        /// 工厂
        /// </summary>
        public string PLT { get; set; }
        /// <summary>
        /// 机组
        /// </summary>
        public string PRC_LINE { get; set; }
        /// <summary>
        /// 通钢厚度起始值
        /// </summary>
        public string THK_MIN { get; set; }
        /// <summary>
        /// 通钢厚度终止值
        /// </summary>
        public string THK_MAX { get; set; }
        /// <summary>
        /// 通钢宽度起始值
        /// </summary>
        public string WID_MIN { get; set; }
        /// <summary>
        /// 通钢宽度终止值
        /// </summary>
        public string WID_MAX { get; set; }
        /// <summary>
        /// 通钢长度起始值
        /// </summary>
        public string LEN_MIN { get; set; }
        /// <summary>
        /// 通钢长度终止值
        /// </summary>
        public string LEN_MAX { get; set; }
        /// <summary>
        /// 通钢重量起始值
        /// </summary>
        public string WGT_MIN { get; set; }
        /// <summary>
        /// 通钢重量终止值
        /// </summary>
        public string WGT_MAX { get; set; }
        /// <summary>
        /// 计划生产时间
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// 计划生产时间
        /// </summary>
        public DateTime END_TIME { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }
    }
}
