/*
 * Describes one row of the CP_REP_HIS table, the slab substitution history, as a plain data object
 * with no methods or logic of its own. The Table attribute names the table and each property's
 * Persistent attribute names its column, so the SOA.Persistent layer can read and write rows. The
 * Serializable and JsonObject attributes let the same object be serialized and sent as JSON. A row
 * pairs the order, order item and customer code from before a substitution with those from after
 * it. It also records the substitution type, method and force code, the slab weight and reason,
 * and the entry details. Every column is held as a string except UPD_BEF_WGT, which is an int. So
 * date fields such as INS_DATE and coded fields such as REP_TYP and LASTEST_FL are kept as text,
 * not parsed.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 板坯替代履历表
    /// </summary>
    [Serializable, Table("CP_REP_HIS"), JsonObject]
    public class CP_REP_HIS
    {
        /// <summary>
        /// 产品代码
        /// </summary>
        [Persistent("PROD_CD"), DisplayName("产品代码")]
        public string PROD_CD { get; set; }

        /// <summary>
        /// 物料号
        /// </summary>
        [Persistent("MAT_NO"), DisplayName("物料号")]
        public string MAT_NO { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE"), DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 替代代码(1:订单材->余材 2:余材->订单材 3:订单材-> 订单材)
        /// </summary>
        [Persistent("REP_TYP"), DisplayName("替代代码(1:订单材->余材 2:余材->订单材 3:订单材-> 订单材)")]
        public string REP_TYP { get; set; }

        /// <summary>
        /// 变更前订单号
        /// </summary>
        [Persistent("UPD_BEF_ORD"), DisplayName("变更前订单号")]
        public string UPD_BEF_ORD { get; set; }

        /// <summary>
        /// 变更前订单序列号
        /// </summary>
        [Persistent("UPD_BEF_ORD_ITEM"), DisplayName("变更前订单序列号")]
        public string UPD_BEF_ORD_ITEM { get; set; }

        /// <summary>
        /// 变更前客户代码
        /// </summary>
        [Persistent("UPD_BEF_CUST_CD"), DisplayName("变更前客户代码")]
        public string UPD_BEF_CUST_CD { get; set; }

        /// <summary>
        /// 变更后订单号
        /// </summary>
        [Persistent("UPD_AFT_ORD"), DisplayName("变更后订单号")]
        public string UPD_AFT_ORD { get; set; }

        /// <summary>
        /// 变更后订单序列号
        /// </summary>
        [Persistent("UPD_AFT_ORD_ITEM"), DisplayName("变更后订单序列号")]
        public string UPD_AFT_ORD_ITEM { get; set; }

        /// <summary>
        /// 变更后客户代码
        /// </summary>
        [Persistent("UPD_AFT_CUST_CD"), DisplayName("变更后客户代码")]
        public string UPD_AFT_CUST_CD { get; set; }

        /// <summary>
        /// 替代方法
        /// </summary>
        [Persistent("REP_KND"), DisplayName("替代方法")]
        public string REP_KND { get; set; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP"), DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 变更程序 ID
        /// </summary>
        [Persistent("UPD_PGMID"), DisplayName("变更程序 ID")]
        public string UPD_PGMID { get; set; }

        /// <summary>
        /// 强制替代代码
        /// </summary>
        [Persistent("FORCE_CD"), DisplayName("强制替代代码")]
        public string FORCE_CD { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Persistent("REP_REMARK"), DisplayName("备注")]
        public string REP_REMARK { get; set; }

        /// <summary>
        /// 存货重量
        /// </summary>
        [Persistent("UPD_BEF_WGT"), DisplayName("存货重量")]
        public int UPD_BEF_WGT { get; set; }

        /// <summary>
        /// 余材原因代码
        /// </summary>
        [Persistent("WOO_RSN"), DisplayName("余材原因代码")]
        public string WOO_RSN { get; set; }

        /// <summary>
        /// 余材原因备注/责任单位
        /// </summary>
        [Persistent("RSN_NAME"), DisplayName("余材原因备注/责任单位")]
        public string RSN_NAME { get; set; }

        /// <summary>
        /// 是否最后一笔
        /// </summary>
        [Persistent("LASTEST_FL"), DisplayName("是否最后一笔")]
        public string LASTEST_FL { get; set; }

        /// <summary>
        /// 替代时板坯堆放仓库
        /// </summary>
        [Persistent("UPD_CUR_INV"), DisplayName("替代时板坯堆放仓库")]
        public string UPD_CUR_INV { get; set; }

        /// <summary>
        /// Maps the PROC_CD column as a string. Unlike the fields above, it has no summary, and its
        /// DisplayName is given an empty string instead of a label.
        /// </summary>
        [Persistent("PROC_CD"), DisplayName("")]
        public string PROC_CD { get; set; }

        /// <summary>
        /// Maps the LOC column as a string. Like PROC_CD, its DisplayName is an empty string.
        /// </summary>
        [Persistent("LOC"), DisplayName("")]
        public string LOC { get; set; }
    }
}
