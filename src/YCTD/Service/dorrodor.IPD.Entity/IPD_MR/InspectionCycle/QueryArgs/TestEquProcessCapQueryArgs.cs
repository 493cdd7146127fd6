using System;

namespace dorrodor.IPD.Entity.IPD_MR.InspectionCycle.QueryArgs
{
    /// <summary>
    /// Filter for TEST_EQU_PROCESS_CAP. The DateTime bounds cannot be null, so when they are unset
    /// they read as DateTime.MinValue. THICK_MIN and THICK_MAX are strings and are not checked as
    /// numbers here.
    /// </summary>
    public class TestEquProcessCapQueryArgs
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
        /// 试验类型
        /// </summary>
        public string TEST_TYPE { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        public string STEEL_GRADE { get; set; }

        /// <summary>
        /// 厚度最小值
        /// </summary>
        public string THICK_MIN { get; set; }
        /// <summary>
        /// 厚度最大值
        /// </summary>
        public string THICK_MAX { get; set; }
        /// <summary>
        /// 标准加工周期
        /// </summary>
        public string STANDARD_PROCESS_CYCLE { get; set; }
    }
}
