using System;

namespace dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs
{
    /// <summary>查询参数：精整货位管理规格表</summary>
    public class GoodsPosManageSpeciQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>工厂代码</summary>
        public string PLT { get; set; }
        /// <summary>功能区</summary>
        public string DOMAIN { get; set; }
        /// <summary>货位</summary>
        public string WAGON_POS { get; set; }
    }
}
