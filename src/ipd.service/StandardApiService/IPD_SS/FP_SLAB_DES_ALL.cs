/*
 * Holds one slab routing record as a flat set of properties: the slab's identity, its current and
 * previous process, the order it is assigned to, its dimensions and weight, processing and
 * sampling flags, heat treatment, layout position, handling result and yield figures. Each
 * property pairs a Persistent attribute, whose string matches the property name, with a
 * DisplayName label. The class is marked for both runtime and Newtonsoft JSON serialization. Its
 * one structural feature is the self-referencing children list, which lets these records nest into
 * a tree of any depth.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
using System.Collections.Generic;
namespace dorrodor.IPD.Service.IPD_SS
{
	/// <summary>
	/// With JsonObject in its default opt-out mode, every public property below is written to and
	/// read from JSON, including the nested children list.
	/// </summary>
	[Serializable]
    [Table("FP_SLAB_DES_ALL")]
    [JsonObject]
    /// <summary>
    /// 板坯路由
    /// </summary>
    public class FP_SLAB_DES_ALL
	{
        [Persistent("KEY")]
        [DisplayName("分层主键")]
        public string KEY { get; set; }
        /// <summary>
        /// children stays null until assigned, so code that walks the tree must check for null
        /// before iterating. Each nested item is the same type and may hold its own children. It
        /// shows the same label as KEY.
        /// </summary>
        [Persistent("children")]
        [DisplayName("分层主键")]
        public List<FP_SLAB_DES_ALL> children { get; set; }
        [Persistent("SLAB_NO")]
        [DisplayName("板坯号")]
        public string SLAB_NO { get; set; }
        /// <summary>
        /// BLOCK_SEQ (mother plate block order) and SEQ (child plate order) are strings, so sorting
        /// them compares text: "10" sorts before "9".
        /// </summary>
        [Persistent("BLOCK_SEQ")]
        [DisplayName("分块顺序（母板）")]
        public string BLOCK_SEQ { get; set; }
        [Persistent("SEQ")]
        [DisplayName("顺序（子板）")]
        public string SEQ { get; set; }
        [Persistent("PROC_CD")]
        [DisplayName("当前进程代码")]
        public string PROC_CD { get; set; }
        [Persistent("BEF_PROC_CD")]
        [DisplayName("前进程代码")]
        public string BEF_PROC_CD { get; set; }
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { get; set; }
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }
        /// <summary>
        /// ORD_CNT and CNT are int, so they read 0 when a row or JSON object leaves them out, and a
        /// real zero cannot be told apart from a missing value.
        /// </summary>
        [Persistent("ORD_CNT")]
        [DisplayName("订单数量")]
        public int ORD_CNT { get; set; }
        [Persistent("OVER_FL")]
        [DisplayName("超量标记（*  头尾非计划）")]
        public string OVER_FL { get; set; }
        [Persistent("PROD_CD")]
        [DisplayName("产品代码")]
        public string PROD_CD { get; set; }
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }
        /// <summary>
        /// THK, WID, LEN, WGT and the other decimal measures below also default to 0 when unset,
        /// never null.
        /// </summary>
        [Persistent("THK")]
        [DisplayName("厚度")]
        public decimal THK { get; set; }
        [Persistent("WID")]
        [DisplayName("宽度")]
        public decimal WID { get; set; }
        [Persistent("LEN")]
        [DisplayName("长度")]
        public decimal LEN { get; set; }
        [Persistent("WGT")]
        [DisplayName("重量")]
        public decimal WGT { get; set; }
        [Persistent("CNT")]
        [DisplayName("数量")]
        public int CNT { get; set; }
        [Persistent("CR_CD")]
        [DisplayName("控轧代码")]
        public string CR_CD { get; set; }
        [Persistent("UST_FL")]
        [DisplayName("UST代码")]
        public string UST_FL { get; set; }
        [Persistent("TRIM_FL")]
        [DisplayName("切边代码")]
        public string TRIM_FL { get; set; }
        [Persistent("SMP_FL")]
        [DisplayName("取样代码")]
        public string SMP_FL { get; set; }
        [Persistent("SMP_LOC")]
        [DisplayName("取样部位")]
        public string SMP_LOC { get; set; }
        [Persistent("SMP_LEN")]
        [DisplayName("取样长度")]
        public decimal SMP_LEN { get; set; }
        [Persistent("SMP_NO")]
        [DisplayName("试样号")]
        public string SMP_NO { get; set; }
        /// <summary>
        /// Dates and times are kept as separate strings, as in INS_DATE/INS_TIME and
        /// END_DATE/END_TIME. Comparing them only works as text, so both parts need a fixed format
        /// for ordering to hold.
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }
        [Persistent("INS_TIME")]
        [DisplayName("录入时间")]
        public string INS_TIME { get; set; }
        [Persistent("END_DATE")]
        [DisplayName("结束日期")]
        public string END_DATE { get; set; }
        [Persistent("END_TIME")]
        [DisplayName("结束时间")]
        public string END_TIME { get; set; }
        [Persistent("UPD_PGMID")]
        [DisplayName("变更程序ID")]
        public string UPD_PGMID { get; set; }
        [Persistent("REC_STS")]
        [DisplayName("物料状态")]
        public string REC_STS { get; set; }
        [Persistent("DESIGN_SMP_LEN")]
        [DisplayName("试料长度")]
        public decimal DESIGN_SMP_LEN { get; set; }
        [Persistent("SLAB_CUT_SEQ")]
        [DisplayName("计划板坯切割顺序")]
        public string SLAB_CUT_SEQ { get; set; }
        [Persistent("SLAB_LEN")]
        [DisplayName("板坯长度")]
        public decimal SLAB_LEN { get; set; }
        [Persistent("SLAB_WGT")]
        [DisplayName("板坯重量")]
        public decimal SLAB_WGT { get; set; }
        [Persistent("HTM_SHOT_BLAST")]
        [DisplayName("抛丸代码")]
        public string HTM_SHOT_BLAST { get; set; }
        /// <summary>
        /// Heat treatment comes in three numbered pairs, and each METHn goes with the CONDn of the
        /// same number.
        /// </summary>
        [Persistent("HTM_METH1")]
        [DisplayName("热处理方法1")]
        public string HTM_METH1 { get; set; }
        [Persistent("HTM_COND1")]
        [DisplayName("热处理条件1")]
        public string HTM_COND1 { get; set; }
        [Persistent("HTM_METH2")]
        [DisplayName("热处理方法2")]
        public string HTM_METH2 { get; set; }
        [Persistent("HTM_COND2")]
        [DisplayName("热处理条件2")]
        public string HTM_COND2 { get; set; }
        [Persistent("HTM_METH3")]
        [DisplayName("热处理方法3")]
        public string HTM_METH3 { get; set; }
        [Persistent("HTM_COND3")]
        [DisplayName("热处理条件3")]
        public string HTM_COND3 { get; set; }
        [Persistent("ORD_FL")]
        [DisplayName("订单材、余材代码")]
        public string ORD_FL { get; set; }
        /// <summary>
        /// DESIGN_SMP_LEN, SMP_LEN, MID_SMP_LEN and SAMP_LEN are four separate sampling lengths.
        /// SMP_LEN and MID_SMP_LEN show the same label, so a display built from DisplayName cannot
        /// tell them apart.
        /// </summary>
        [Persistent("MID_SMP_LEN")]
        [DisplayName("取样长度")]
        public decimal MID_SMP_LEN { get; set; }
        [Persistent("POSITION_TYPE")]
        [DisplayName("配置形状")]
        public string POSITION_TYPE { get; set; }
        /// <summary>
        /// POSITION_X and POSITION_Y are integers, unlike the decimal dimensions, and read 0 when
        /// unset.
        /// </summary>
        [Persistent("POSITION_X")]
        [DisplayName("X坐标")]
        public int POSITION_X { get; set; }
        [Persistent("POSITION_Y")]
        [DisplayName("Y坐标")]
        public int POSITION_Y { get; set; }
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }
        [Persistent("ID")]
        [DisplayName("主键")]
        public string ID { get; set; }
        [Persistent("HAN_RSL")]
        [DisplayName("处理状态")]
        public string HAN_RSL { get; set; }
        [Persistent("HAN_CON")]
        [DisplayName("处理内容")]
        public string HAN_CON { get; set; }
        [Persistent("HAN_DATE")]
        [DisplayName("处理时间")]
        public string HAN_DATE { get; set; }
        /// <summary>
        /// THK_RATIO, WID_RATIO, YIELD and UTILIZATION are stored values; nothing in this class
        /// derives them from the dimensions or the cut allowances that follow.
        /// </summary>
        [Persistent("THK_RATIO")]
        [DisplayName("压缩比")]
        public decimal THK_RATIO { get; set; }
        [Persistent("WID_RATIO")]
        [DisplayName("宽展比")]
        public decimal WID_RATIO { get; set; }
        [Persistent("HEAD_LEN")]
        [DisplayName("切头")]
        public decimal HEAD_LEN { get; set; }
        [Persistent("TAIL_LEN")]
        [DisplayName("切尾")]
        public decimal TAIL_LEN { get; set; }
        [Persistent("WID_MRGIN")]
        [DisplayName("切边")]
        public decimal WID_MRGIN { get; set; }
        [Persistent("SAMP_LEN")]
        [DisplayName("取样")]
        public decimal SAMP_LEN { get; set; }
        [Persistent("CUT_LOSS")]
        [DisplayName("切损")]
        public decimal CUT_LOSS { get; set; }
        [Persistent("YIELD")]
        [DisplayName("成材率")]
        public decimal YIELD { get; set; }
        [Persistent("UTILIZATION")]
        [DisplayName("利用率")]
        public decimal UTILIZATION { get; set; }
        [Persistent("SUB_TIME")]
        [DisplayName("替代时间")]
        public string SUB_TIME { get; set; }
        /// <summary>
        /// ORG_WGT carries the same label as SLAB_WGT, so only the column names tell the two
        /// weights apart.
        /// </summary>
        [Persistent("ORG_WGT")]
        [DisplayName("板坯重量")]
        public decimal ORG_WGT { get; set; }
       
    }
}
