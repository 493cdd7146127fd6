using System;

namespace dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs
{
    /// <summary>查询参数：探伤等级规格表</summary>
    public class InspGraSpeciQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>主键</summary>
        public string PK { get; set; }
        /// <summary>钢种</summary>
        public string STEEL_GRADE { get; set; }
        /// <summary>订单探伤要求</summary>
        public string ORDER_INSP_GRA { get; set; }
        /// <summary>探伤等级</summary>
        public string INSP_GRA { get; set; }
    }
}
