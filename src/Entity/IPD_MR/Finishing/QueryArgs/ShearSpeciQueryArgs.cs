using System;

namespace dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs
{
    /// <summary>查询参数：剪切规格表</summary>
    public class ShearSpeciQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>钢种</summary>
        public string STEEL_GRADE { get; set; }
        /// <summary>剪切种类</summary>
        public string SHEAR_CLASS { get; set; }
        /// <summary>剪切量</summary>
        public string SHEAR_QUANTI { get; set; }
        /// <summary>备注</summary>
        public string REMARK { get; set; }
        /// <summary>剪切线</summary>
        public string SHEAR_LINE { get; set; }
    }
}
