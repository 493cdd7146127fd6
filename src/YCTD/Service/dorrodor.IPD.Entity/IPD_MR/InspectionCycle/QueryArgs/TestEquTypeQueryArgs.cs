using System;

namespace dorrodor.IPD.Entity.IPD_MR.InspectionCycle.QueryArgs
{
    /// <summary>
    /// Filter for TEST_EQU_TYPE that carries each code together with its name field. START_TIME and
    /// END_TIME are non-nullable, so when unset they read as DateTime.MinValue and never as null.
    /// </summary>
    public class TestEquTypeQueryArgs
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime END_TIME { get; set; }       

        /// <summary>
        /// 设备型号
        /// </summary>
        public string EQU_MODEL { get; set; }

        /// <summary>
        /// 设备型号名称
        /// </summary>
        public string EQU_MODEL_NAME { get; set; }

        /// <summary>
        /// 处理大类
        /// </summary>
        public string DEAL_TYPE { get; set; }

        /// <summary>
        /// 处理大类名称
        /// </summary>
        public string DEAL_TYPE_NAME { get; set; }

        /// <summary>
        /// 试验详细类别
        /// </summary>
        public string TEST_DETAIL_CATE { get; set; }
        /// <summary>
        /// 试验详细类别名称
        /// </summary>
        public string TEST_DETAIL_CATE_NAME { get; set; }
    }
}
