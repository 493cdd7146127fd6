/*
 * Models one row of the TB_INVENTORY_ANALYSIS table as a wide, flat record per plate. It gathers
 * the evaluation result, insert and update audit stamps, measured and ordered dimensions with
 * their tolerances, and order and customer data. It also holds finishing and marking operations,
 * inspection and certificate status, and substitution counts. The SOA.Persistent Table and
 * Persistent attributes bind the class and each property to the table and its columns. Unlike the
 * other two entity classes, it carries no JsonObject attribute, so its JSON shape follows the
 * serializer's defaults. Every value is a string, and no member holds logic.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Every property is a string auto-property that begins as null. Numeric columns such as THK,
    /// WID, LEN, WGT, LOAD_WGT, CUT_CNT, HALF_NUM and the tolerance bounds must therefore be parsed
    /// before any arithmetic or range check. Compared as text, "10.5" sorts before "9.0", so a 10.5
    /// thickness would wrongly pass under a 9.0 limit. Date and time are split across separate
    /// strings, such as INS_DATE with INS_TIME and UPD_DATE with UPD_TIME, so building one moment
    /// needs both. For PRICE_GRD, a non-spot check must also accept null, which an unset property
    /// holds.
    /// </summary>
    [Serializable]
    [Table("TB_INVENTORY_ANALYSIS")]
    public  class TB_INVENTORY_ANALYSIS
    {
        /// <summary>
        /// 1970.1.1 8:00:00 至当前时间的毫秒数
        /// </summary>
        [Persistent("TIMESTAMP")]
        [DisplayName("1970.1.1 8:00:00 至当前时间的毫秒数")]
        public string TIMESTAMP { set; get; }

        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO")]
        [DisplayName("钢板号")]
        public string PLATE_NO { set; get; }

        /// <summary>
        /// 评估结果
        /// </summary>
        [Persistent("INVENTORY_TYPE")]
        [DisplayName("评估结果")]
        public string INVENTORY_TYPE { set; get; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { set; get; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { set; get; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { set; get; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("更新日期")]
        public string UPD_DATE { set; get; }

        /// <summary>
        /// 更新时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("更新时刻")]
        public string UPD_TIME { set; get; }

        /// <summary>
        /// 更新人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("更新人员")]
        public string UPD_EMP { set; get; }

        /// <summary>
        /// 厚度公差最小值
        /// </summary>
        [Persistent("THK_TOL_MIN")]
        [DisplayName("厚度公差最小值")]
        public string THK_TOL_MIN { set; get; }

        /// <summary>
        /// 厚度公差最大值
        /// </summary>
        [Persistent("THK_TOL_MAX")]
        [DisplayName("厚度公差最大值")]
        public string THK_TOL_MAX { set; get; }

        /// <summary>
        /// 生产厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("生产厂")]
        public string PLT { set; get; }

        /// <summary>
        /// 进程状态
        /// </summary>
        [Persistent("PROC_CD")]
        [DisplayName("进程状态")]
        public string PROC_CD { set; get; }

        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { set; get; }

        /// <summary>
        /// 厚度
        /// </summary>
        [Persistent("THK")]
        [DisplayName("厚度")]
        public string THK { set; get; }

        /// <summary>
        /// 宽度
        /// </summary>
        [Persistent("WID")]
        [DisplayName("宽度")]
        public string WID { set; get; }

        /// <summary>
        /// 长度
        /// </summary>
        [Persistent("LEN")]
        [DisplayName("长度")]
        public string LEN { set; get; }

        /// <summary>
        /// 重量
        /// </summary>
        [Persistent("WGT")]
        [DisplayName("重量")]
        public string WGT { set; get; }

        /// <summary>
        /// 订单材/余材
        /// </summary>
        [Persistent("ORD_FL")]
        [DisplayName("订单材/余材")]
        public string ORD_FL { set; get; }

        /// <summary>
        /// 余材原因代码
        /// </summary>
        [Persistent("WOO_RSN")]
        [DisplayName("余材原因代码")]
        public string WOO_RSN { set; get; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { set; get; }

        /// <summary>
        /// 订单序列号
        /// </summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM { set; get; }

        /// <summary>
        /// 原始订单号
        /// </summary>
        [Persistent("ORG_ORD_NO")]
        [DisplayName("原始订单号")]
        public string ORG_ORD_NO { set; get; }

        /// <summary>
        /// 原始订单序列号
        /// </summary>
        [Persistent("ORG_ORD_ITEM")]
        [DisplayName("原始订单序列号")]
        public string ORG_ORD_ITEM { set; get; }

        /// <summary>
        /// 订单用途
        /// </summary>
        [Persistent("ENDUSE_CD")]
        [DisplayName("订单用途")]
        public string ENDUSE_CD { set; get; }

        /// <summary>
        /// 客户交货日期
        /// </summary>
        [Persistent("DEL_TO_DATE")]
        [DisplayName("客户交货日期")]
        public string DEL_TO_DATE { set; get; }

        /// <summary>
        /// 生产日期
        /// </summary>
        [Persistent("PROD_DATE")]
        [DisplayName("生产日期")]
        public string PROD_DATE { set; get; }

        /// <summary>
        /// 垛位号
        /// </summary>
        [Persistent("LOC")]
        [DisplayName("垛位号")]
        public string LOC { set; get; }

        /// <summary>
        /// 试样代码
        /// </summary>
        [Persistent("SMP_FL")]
        [DisplayName("试样代码")]
        public string SMP_FL { set; get; }

        /// <summary>
        /// 产品等级
        /// </summary>
        [Persistent("PROD_GRD")]
        [DisplayName("产品等级")]
        public string PROD_GRD { set; get; }

        /// <summary>
        /// 表面等级
        /// </summary>
        [Persistent("SURF_GRD")]
        [DisplayName("表面等级")]
        public string SURF_GRD { set; get; }

        /// <summary>
        /// 标准号
        /// </summary>
        [Persistent("APLY_STDSPEC")]
        [DisplayName("标准号")]
        public string APLY_STDSPEC { set; get; }

        /// <summary>
        /// 出库日期
        /// </summary>
        [Persistent("OUT_PLT_DATE")]
        [DisplayName("出库日期")]
        public string OUT_PLT_DATE { set; get; }

        /// <summary>
        /// 轧批号
        /// </summary>
        [Persistent("OUT_SHEET_NO")]
        [DisplayName("轧批号")]
        public string OUT_SHEET_NO { set; get; }

        /// <summary>
        /// 是否已打印质保书
        /// </summary>
        [Persistent("CERT_RPT_FL")]
        [DisplayName("是否已打印质保书")]
        public string CERT_RPT_FL { set; get; }

        /// <summary>
        /// 取消发货指示日期
        /// </summary>
        [Persistent("SHP_IST_CAN_DATE")]
        [DisplayName("取消发货指示日期")]
        public string SHP_IST_CAN_DATE { set; get; }

        /// <summary>
        /// 控制号
        /// </summary>
        [Persistent("CR_CD")]
        [DisplayName("控制号")]
        public string CR_CD { set; get; }

        /// <summary>
        /// 切边代码
        /// </summary>
        [Persistent("TRIM_FL")]
        [DisplayName("切边代码")]
        public string TRIM_FL { set; get; }

        /// <summary>
        /// 订单厚度
        /// </summary>
        [Persistent("ORD_THK")]
        [DisplayName("订单厚度")]
        public string ORD_THK { set; get; }

        /// <summary>
        /// 订单宽度
        /// </summary>
        [Persistent("ORD_WID")]
        [DisplayName("订单宽度")]
        public string ORD_WID { set; get; }

        /// <summary>
        /// 订单长度
        /// </summary>
        [Persistent("ORD_LEN")]
        [DisplayName("订单长度")]
        public string ORD_LEN { set; get; }

        /// <summary>
        /// 客户
        /// </summary>
        [Persistent("CUST_CD")]
        [DisplayName("客户")]
        public string CUST_CD { set; get; }

        /// <summary>
        /// 定尺代码
        /// </summary>
        [Persistent("SIZE_KND")]
        [DisplayName("定尺代码")]
        public string SIZE_KND { set; get; }

        /// <summary>
        /// 寄仓时间
        /// </summary>
        [Persistent("BAOXIN_IF_DATE")]
        [DisplayName("寄仓时间")]
        public string BAOXIN_IF_DATE { set; get; }

        /// <summary>
        /// 客户特殊要求
        /// </summary>
        [Persistent("CUST_SPEC_NO")]
        [DisplayName("客户特殊要求")]
        public string CUST_SPEC_NO { set; get; }

        /// <summary>
        /// 过磅重量
        /// </summary>
        [Persistent("LOAD_WGT")]
        [DisplayName("过磅重量")]
        public string LOAD_WGT { set; get; }

        /// <summary>
        /// 2 现货、1 或者空 非现货
        /// </summary>
        [Persistent("PRICE_GRD")]
        [DisplayName("2 现货、1 或者空 非现货")]
        public string PRICE_GRD { set; get; }

        /// <summary>
        /// 设定日期
        /// </summary>
        [Persistent("PRICE_GRD_DATE")]
        [DisplayName("设定日期")]
        public string PRICE_GRD_DATE { set; get; }

        /// <summary>
        /// 是否标印
        /// </summary>
        [Persistent("MARKING_FL")]
        [DisplayName("是否标印")]
        public string MARKING_FL { set; get; }

        /// <summary>
        /// 修磨指示
        /// </summary>
        [Persistent("GRID_FL")]
        [DisplayName("修磨指示")]
        public string GRID_FL { set; get; }

        /// <summary>
        /// 修磨实绩
        /// </summary>
        [Persistent("GRID_RSLT")]
        [DisplayName("修磨实绩")]
        public string GRID_RSLT { set; get; }

        /// <summary>
        /// 切割次数
        /// </summary>
        [Persistent("CUT_CNT")]
        [DisplayName("切割次数")]
        public string CUT_CNT { set; get; }

        /// <summary>
        /// 轧制日期
        /// </summary>
        [Persistent("MILL_END_DATE")]
        [DisplayName("轧制日期")]
        public string MILL_END_DATE { set; get; }

        /// <summary>
        /// 钢板喷涂
        /// </summary>
        [Persistent("STEEL_SPRAY")]
        [DisplayName("钢板喷涂")]
        public string STEEL_SPRAY { set; get; }

        /// <summary>
        /// 钢板抛丸
        /// </summary>
        [Persistent("STEEL_SHOTBLAST")]
        [DisplayName("钢板抛丸")]
        public string STEEL_SHOTBLAST { set; get; }

        /// <summary>
        /// 钢板打包
        /// </summary>
        [Persistent("STEEL_PACK")]
        [DisplayName("钢板打包")]
        public string STEEL_PACK { set; get; }

        /// <summary>
        /// 重点合同
        /// </summary>
        [Persistent("IMP_CONT")]
        [DisplayName("重点合同")]
        public string IMP_CONT { set; get; }

        /// <summary>
        /// 试样备注
        /// </summary>
        [Persistent("SAMPLE_MEMO")]
        [DisplayName("试样备注")]
        public string SAMPLE_MEMO { set; get; }

        /// <summary>
        /// 尺寸备注
        /// </summary>
        [Persistent("SIZE_MEMO")]
        [DisplayName("尺寸备注")]
        public string SIZE_MEMO { set; get; }

        /// <summary>
        /// 打包备注
        /// </summary>
        [Persistent("PACK_MEMO")]
        [DisplayName("打包备注")]
        public string PACK_MEMO { set; get; }

        /// <summary>
        /// 表面客户要求
        /// </summary>
        [Persistent("SURFACE_REQUESTS")]
        [DisplayName("表面客户要求")]
        public string SURFACE_REQUESTS { set; get; }

        /// <summary>
        /// 客户分类
        /// </summary>
        [Persistent("CUST_CLASS")]
        [DisplayName("客户分类")]
        public string CUST_CLASS { set; get; }

        /// <summary>
        /// 客户分级
        /// </summary>
        [Persistent("CUST_LEVEL")]
        [DisplayName("客户分级")]
        public string CUST_LEVEL { set; get; }

        /// <summary>
        /// 加喷内容
        /// </summary>
        [Persistent("VESSEL_NO")]
        [DisplayName("加喷内容")]
        public string VESSEL_NO { set; get; }

        /// <summary>
        /// 侧喷加喷
        /// </summary>
        [Persistent("SIDEMARK")]
        [DisplayName("侧喷加喷")]
        public string SIDEMARK { set; get; }

        /// <summary>
        /// 冲印加喷
        /// </summary>
        [Persistent("SEALMEMO")]
        [DisplayName("冲印加喷")]
        public string SEALMEMO { set; get; }

        /// <summary>
        /// 特殊作业要求
        /// </summary>
        [Persistent("SPECIAL_OPR_REQ")]
        [DisplayName("特殊作业要求")]
        public string SPECIAL_OPR_REQ { set; get; }

        /// <summary>
        /// 下限
        /// </summary>
        [Persistent("CAL_FLOOR")]
        [DisplayName("下限")]
        public string CAL_FLOOR { set; get; }

        /// <summary>
        /// 试样号
        /// </summary>
        [Persistent("TEST_PIECE_NUMBER")]
        [DisplayName("试样号")]
        public string TEST_PIECE_NUMBER { set; get; }

        /// <summary>
        /// 综判时间
        /// </summary>
        [Persistent("AGGREGATE_TIME")]
        [DisplayName("综判时间")]
        public string AGGREGATE_TIME { set; get; }

        /// <summary>
        /// 入库日期
        /// </summary>
        [Persistent("WAREHOUSE_TIME")]
        [DisplayName("入库日期")]
        public string WAREHOUSE_TIME { set; get; }

        /// <summary>
        /// 仓库
        /// </summary>
        [Persistent("WAREHOUSE")]
        [DisplayName("仓库")]
        public string WAREHOUSE { set; get; }

        /// <summary>
        /// 喷印
        /// </summary>
        [Persistent("JET_PRINTING")]
        [DisplayName("喷印")]
        public string JET_PRINTING { set; get; }

        /// <summary>
        /// 标识次数
        /// </summary>
        [Persistent("PAINTNUM")]
        [DisplayName("标识次数")]
        public string PAINTNUM { set; get; }

        /// <summary>
        /// 冲印
        /// </summary>
        [Persistent("PROCESSING")]
        [DisplayName("冲印")]
        public string PROCESSING { set; get; }

        /// <summary>
        /// 侧喷
        /// </summary>
        [Persistent("LATERAL_JET")]
        [DisplayName("侧喷")]
        public string LATERAL_JET { set; get; }

        /// <summary>
        /// 切割
        /// </summary>
        [Persistent("CUTTING")]
        [DisplayName("切割")]
        public string CUTTING { set; get; }

        /// <summary>
        /// 矫直
        /// </summary>
        [Persistent("STRAIGHTENING")]
        [DisplayName("矫直")]
        public string STRAIGHTENING { set; get; }

        /// <summary>
        /// 抛丸
        /// </summary>
        [Persistent("SHOT")]
        [DisplayName("抛丸")]
        public string SHOT { set; get; }

        /// <summary>
        /// 热处理
        /// </summary>
        [Persistent("HEAT_TREATMENT")]
        [DisplayName("热处理")]
        public string HEAT_TREATMENT { set; get; }

        /// <summary>
        /// 订单规格
        /// </summary>
        [Persistent("SPECIFICATION")]
        [DisplayName("订单规格")]
        public string SPECIFICATION { set; get; }

        /// <summary>
        /// 委托单号
        /// </summary>
        [Persistent("SMP_SEND_NO")]
        [DisplayName("委托单号")]
        public string SMP_SEND_NO { set; get; }

        /// <summary>
        /// 责任单位
        /// </summary>
        [Persistent("WOO_RSN_CHG_GRD_DEP")]
        [DisplayName("责任单位")]
        public string WOO_RSN_CHG_GRD_DEP { set; get; }

        /// <summary>
        /// 是否保性能
        /// </summary>
        [Persistent("IS_PERFORMANCE")]
        [DisplayName("是否保性能")]
        public string IS_PERFORMANCE { set; get; }

        /// <summary>
        /// 设定人员
        /// </summary>
        [Persistent("IS_PERSONNEL")]
        [DisplayName("设定人员")]
        public string IS_PERSONNEL { set; get; }

        /// <summary>
        /// 认证标识
        /// </summary>
        [Persistent("R_IDENT")]
        [DisplayName("认证标识")]
        public string R_IDENT { set; get; }

        /// <summary>
        /// 订单备注
        /// </summary>
        [Persistent("BEIZHU_MEMO")]
        [DisplayName("订单备注")]
        public string BEIZHU_MEMO { set; get; }

        /// <summary>
        /// 尺寸是否合格
        /// </summary>
        [Persistent("INSP_WGT_GRD")]
        [DisplayName("尺寸是否合格")]
        public string INSP_WGT_GRD { set; get; }

        /// <summary>
        /// 订单投入日期
        /// </summary>
        [Persistent("RELEASE_DATE")]
        [DisplayName("订单投入日期")]
        public string RELEASE_DATE { set; get; }

        /// <summary>
        /// 是否紧急订单
        /// </summary>
        [Persistent("URGNT_FL")]
        [DisplayName("是否紧急订单")]
        public string URGNT_FL { set; get; }

        /// <summary>
        /// 订单轧制工厂
        /// </summary>
        [Persistent("CFM_MILL_PLT")]
        [DisplayName("订单轧制工厂")]
        public string CFM_MILL_PLT { set; get; }

        /// <summary>
        /// 长度公差上限
        /// </summary>
        [Persistent("LEN_UP")]
        [DisplayName("长度公差上限")]
        public string LEN_UP { set; get; }

        /// <summary>
        /// 长度公差下限
        /// </summary>
        [Persistent("LEN_DOWN")]
        [DisplayName("长度公差下限")]
        public string LEN_DOWN { set; get; }

        /// <summary>
        /// 钢板不平度1
        /// </summary>
        [Persistent("FLT_UNIT_MAX")]
        [DisplayName("钢板不平度1")]
        public string FLT_UNIT_MAX { set; get; }

        /// <summary>
        /// 测量长度1
        /// </summary>
        [Persistent("FLT_LEN")]
        [DisplayName("测量长度1")]
        public string FLT_LEN { set; get; }

        /// <summary>
        /// 钢板不平度2
        /// </summary>
        [Persistent("FLT_UNIT_MAX2")]
        [DisplayName("钢板不平度2")]
        public string FLT_UNIT_MAX2 { set; get; }

        /// <summary>
        /// 测量长度2
        /// </summary>
        [Persistent("FLT_LEN2")]
        [DisplayName("测量长度2")]
        public string FLT_LEN2 { set; get; }

        /// <summary>
        /// 宽度公差上限
        /// </summary>
        [Persistent("WID_UP")]
        [DisplayName("宽度公差上限")]
        public string WID_UP { set; get; }

        /// <summary>
        /// 宽度公差下限
        /// </summary>
        [Persistent("WID_DOWN")]
        [DisplayName("宽度公差下限")]
        public string WID_DOWN { set; get; }

        /// <summary>
        /// 钢板性能
        /// </summary>
        [Persistent("GP_PERFORMANCE")]
        [DisplayName("钢板性能")]
        public string GP_PERFORMANCE { set; get; }

        /// <summary>
        /// 移垛时间
        /// </summary>
        [Persistent("GPYD_UPD_DATE")]
        [DisplayName("移垛时间")]
        public string GPYD_UPD_DATE { set; get; }

        /// <summary>
        /// 移跺人员
        /// </summary>
        [Persistent("GPYD_UPD_EMP_CD")]
        [DisplayName("移跺人员")]
        public string GPYD_UPD_EMP_CD { set; get; }

        /// <summary>
        /// 最后表判人员
        /// </summary>
        [Persistent("EMP_CD1")]
        [DisplayName("最后表判人员")]
        public string EMP_CD1 { set; get; }

        /// <summary>
        /// 质保书编号
        /// </summary>
        [Persistent("CERT_RPT_NO")]
        [DisplayName("质保书编号")]
        public string CERT_RPT_NO { set; get; }

        /// <summary>
        /// 半年内可替代次数
        /// </summary>
        [Persistent("HALF_NUM")]
        [DisplayName("半年内可替代次数")]
        public string HALF_NUM { set; get; }

        /// <summary>
        /// 分类
        /// </summary>
        [Persistent("TYPE")]
        [DisplayName("分类")]
        public string TYPE { set; get; }

        /// <summary>
        /// 序号
        /// </summary>
        [Persistent("NO")]
        [DisplayName("序号")]
        public string NO { set; get; }

        /// <summary>
        /// 可替代订单
        /// </summary>
        [Persistent("ORD_NUMBER")]
        [DisplayName("可替代订单")]
        public string ORD_NUMBER { set; get; }
    }
}
