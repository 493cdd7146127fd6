/*
 * Maps rows of the TB_ONLY_TYPE table. Each row holds a steel grade, its grade group, a
 * description and a plant, plus entry audit columns and lower and upper bounds for order width and
 * thickness. The class sits in the IPD_SS namespace and shares these eleven columns with
 * TB_OUT_CFG, which adds three more; it has no update columns. All values are strings bound to
 * columns by SOA.Persistent.Persistent, the numeric bounds included.
 */
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 返判专用牌号配置表
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("TB_ONLY_TYPE")]
    [Newtonsoft.Json.JsonObject]
    public class TB_ONLY_TYPE
    {
        /// <summary>
        /// 钢种
        /// </summary>
        [SOA.Persistent.Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD
        {
            // The grade is stored as text exactly as given. No key attribute is set, so this class
            // does not express whether a grade is unique within a plant.
            get;
            set;
        }

        /// <summary>
        /// 钢种组
        /// </summary>
        [SOA.Persistent.Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP
        {
            get;
            set;
        }
        /// <summary>
        /// 描述
        /// </summary> 
        [SOA.Persistent.Persistent("STEEL_GRD_DETAIL")]
        [DisplayName("钢种描述")]
        public string STEEL_GRD_DETAIL
        {
            get;
            set;
        }

        /// <summary>
        /// 工厂
        /// </summary>
        [SOA.Persistent.Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT
        {
            get;
            set;
        }

        /// <summary>
        /// 录入人员
        /// </summary>
        [SOA.Persistent.Persistent("INS_EMP")]
        [DisplayName("录入时间")]
        public string INS_EMP
        {
            get;
            set;
        }

        /// <summary>
        /// 录入日期
        /// </summary>
        [SOA.Persistent.Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE
        {
            get;
            set;
        }

        /// <summary>
        /// 录入时间
        /// </summary>
        [SOA.Persistent.Persistent("INS_TIME")]
        [DisplayName("录入时间")]
        public string INS_TIME
        {
            get;
            set;
        }

        /// <summary>
        /// 订单宽度下线
        /// </summary>
        [SOA.Persistent.Persistent("ORD_WID_MIN")]
        [DisplayName("订单宽度下限")]
        public string ORD_WID_MIN
        {
            // Width bounds are text, so a caller comparing a width against them must parse both
            // ends first; compared as strings, "900" sorts after "1200".
            get;
            set;
        }
        /// <summary>
        /// 订单宽度上线
        /// </summary>
        [SOA.Persistent.Persistent("ORD_WID_MAX")]
        [DisplayName("订单宽度上限")]
        public string ORD_WID_MAX
        {
            get;
            set;
        }
        /// <summary>
        /// 订单厚度下线
        /// </summary>
        [SOA.Persistent.Persistent("ORD_THK_MIN")]
        [DisplayName("订单厚度下限")]
        public string ORD_THK_MIN
        {
            // Thickness bounds follow the same rule as the width pair: they are strings and need
            // parsing before any range check.
            get;
            set;
        }
        /// <summary>
        /// 订单厚度上线
        /// </summary>
        [SOA.Persistent.Persistent("ORD_THK_MAX")]
        [DisplayName("订单厚度上限")]
        public string ORD_THK_MAX
        {
            get;
            set;
        }
    }
}
