using Newtonsoft.Json;
using SOA.Persistent;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// ProductLineDTO
    /// </summary>
    public class ProductionLineRequest
    {
        /// <summary>
        /// 产线
        /// </summary>
        public string PLT { get; set; }

        /// <summary>
        /// 判定线
        /// </summary>
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 适用项目 1 热判 2种类修正 3钢坯分配 4剩余板坯调整
        /// </summary>
        public string APLY_ITEM { get; set; }

        /// <summary>
        /// 厚度最小值
        /// </summary>
        public string PROD_THK_MIN { get; set; }

        /// <summary>
        /// 厚度最大值
        /// </summary>
        public string PROD_THK_MAX { get; set; }

        /// <summary>
        /// 最小宽度
        /// </summary>
        public string MINI { get; set; }

        /// <summary>
        /// 最大宽度
        /// </summary>
        public string MAXI { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        public string INS_TIME { get; set; }

        /// <summary>
        /// 录入人
        /// </summary>
        public string INS_EMP { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 修改时刻
        /// </summary>
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 高低端判定优先级
        /// </summary>
        public string IF_HOT { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        public string STLGRD { get; set; }

        /// <summary>
        /// 适用项目名称
        /// </summary>
        public string APLY_ITEM_NAME { get; set; }

        }

}
