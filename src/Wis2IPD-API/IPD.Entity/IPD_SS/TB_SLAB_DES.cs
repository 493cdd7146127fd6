using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 板坯配置表 - Bean对象定义类 - TB_SLAB_DES
    /// </summary>
    [Serializable]
    [Table("TB_SLAB_DES")]
    public class TB_SLAB_DES
    {
        /// <summary>
        /// 板坯号
        /// </summary>
        [Persistent("SLAB_NO")]
        [DisplayName("板坯号")]
        public String SLAB_NO { get; set; }

        /// <summary>
        /// 分块顺序（母板）
        /// </summary>
        [Persistent("BLOCK_SEQ")]
        [DisplayName("分块顺序（母板）")]
        public String BLOCK_SEQ { get; set; }

        /// <summary>
        /// 顺序（子板）
        /// </summary>
        [Persistent("SEQ")]
        [DisplayName("顺序（子板）")]
        public String SEQ { get; set; }

        /// <summary>
        /// 当前进程代码
        /// </summary>
        [Persistent("PROC_CD")]
        [DisplayName("当前进程代码")]
        public String PROC_CD { get; set; }

        /// <summary>
        /// 前进程代码
        /// </summary>
        [Persistent("BEF_PROC_CD")]
        [DisplayName("前进程代码")]
        public String BEF_PROC_CD { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public String ORD_NO { get; set; }

        /// <summary>
        /// 订单序列号
        /// </summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public String ORD_ITEM { get; set; }

        /// <summary>
        /// 订单数量
        /// </summary>
        [Persistent("ORD_CNT")]
        [DisplayName("订单数量")]
        public int ORD_CNT { get; set; }

        /// <summary>
        /// 超量标记（*	头尾非计划）
        /// </summary>
        [Persistent("OVER_FL")]
        [DisplayName("超量标记（*  头尾非计划）")]
        public String OVER_FL { get; set; }

        /// <summary>
        /// 产品代码
        /// </summary>
        [Persistent("PROD_CD")]
        [DisplayName("产品代码")]
        public String PROD_CD { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public String STLGRD { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        [Persistent("THK")]
        [DisplayName("厚度")]
        public Decimal THK { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        [Persistent("WID")]
        [DisplayName("宽度")]
        public Decimal WID { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [Persistent("LEN")]
        [DisplayName("长度")]
        public Decimal LEN { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        [Persistent("WGT")]
        [DisplayName("重量")]
        public Decimal WGT { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Persistent("CNT")]
        [DisplayName("数量")]
        public int CNT { get; set; }

        /// <summary>
        /// 控轧代码
        /// </summary>
        [Persistent("CR_CD")]
        [DisplayName("控轧代码")]
        public String CR_CD { get; set; }

        /// <summary>
        /// UST代码
        /// </summary>
        [Persistent("UST_FL")]
        [DisplayName("UST代码")]
        public String UST_FL { get; set; }

        /// <summary>
        /// 切边代码
        /// </summary>
        [Persistent("TRIM_FL")]
        [DisplayName("切边代码")]
        public String TRIM_FL { get; set; }

        /// <summary>
        /// 取样代码
        /// </summary>
        [Persistent("SMP_FL")]
        [DisplayName("取样代码")]
        public String SMP_FL { get; set; }

        /// <summary>
        /// 取样部位
        /// </summary>
        [Persistent("SMP_LOC")]
        [DisplayName("取样部位")]
        public String SMP_LOC { get; set; }

        /// <summary>
        /// 取样长度
        /// </summary>
        [Persistent("SMP_LEN")]
        [DisplayName("取样长度")]
        public Decimal SMP_LEN { get; set; }

        /// <summary>
        /// 试样号
        /// </summary>
        [Persistent("SMP_NO")]
        [DisplayName("试样号")]
        public String SMP_NO { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public String INS_DATE { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时间")]
        public String INS_TIME { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        [Persistent("END_DATE")]
        [DisplayName("结束日期")]
        public String END_DATE { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [Persistent("END_TIME")]
        [DisplayName("结束时间")]
        public String END_TIME { get; set; }

        /// <summary>
        /// 变更程序ID
        /// </summary>
        [Persistent("UPD_PGMID")]
        [DisplayName("变更程序ID")]
        public String UPD_PGMID { get; set; }

        /// <summary>
        /// 物料状态
        /// </summary>
        [Persistent("REC_STS")]
        [DisplayName("物料状态")]
        public String REC_STS { get; set; }

        /// <summary>
        /// 试料长度
        /// </summary>
        [Persistent("DESIGN_SMP_LEN")]
        [DisplayName("试料长度")]
        public Decimal DESIGN_SMP_LEN { get; set; }

        /// <summary>
        /// 计划板坯切割顺序
        /// </summary>
        [Persistent("SLAB_CUT_SEQ")]
        [DisplayName("计划板坯切割顺序")]
        public String SLAB_CUT_SEQ { get; set; }

        /// <summary>
        /// 板坯长度
        /// </summary>
        [Persistent("SLAB_LEN")]
        [DisplayName("板坯长度")]
        public Decimal SLAB_LEN { get; set; }

        /// <summary>
        /// 板坯重量
        /// </summary>
        [Persistent("SLAB_WGT")]
        [DisplayName("板坯重量")]
        public Decimal SLAB_WGT { get; set; }

        /// <summary>
        /// 抛丸代码
        /// </summary>
        [Persistent("HTM_SHOT_BLAST")]
        [DisplayName("抛丸代码")]
        public String HTM_SHOT_BLAST { get; set; }

        /// <summary>
        /// 热处理方法1
        /// </summary>
        [Persistent("HTM_METH1")]
        [DisplayName("热处理方法1")]
        public String HTM_METH1 { get; set; }

        /// <summary>
        /// 热处理条件1
        /// </summary>
        [Persistent("HTM_COND1")]
        [DisplayName("热处理条件1")]
        public String HTM_COND1 { get; set; }

        /// <summary>
        /// 热处理方法2
        /// </summary>
        [Persistent("HTM_METH2")]
        [DisplayName("热处理方法2")]
        public String HTM_METH2 { get; set; }

        /// <summary>
        /// 热处理条件2
        /// </summary>
        [Persistent("HTM_COND2")]
        [DisplayName("热处理条件2")]
        public String HTM_COND2 { get; set; }

        /// <summary>
        /// 热处理方法3
        /// </summary>
        [Persistent("HTM_METH3")]
        [DisplayName("热处理方法3")]
        public String HTM_METH3 { get; set; }

        /// <summary>
        /// 热处理条件3
        /// </summary>
        [Persistent("HTM_COND3")]
        [DisplayName("热处理条件3")]
        public String HTM_COND3 { get; set; }
        /// <summary>
        /// 订单材、余材标志
        /// </summary>
        [Persistent("ORD_FL")]
        [DisplayName("订单材、余材代码")]
        public String ORD_FL { get; set; }

        /// <summary>
        /// 取样长度
        /// </summary>
        [Persistent("MID_SMP_LEN")]
        [DisplayName("取样长度")]
        public Decimal MID_SMP_LEN { get; set; }

        /// <summary>
        /// 配置形状
        /// </summary>
        [Persistent("POSITION_TYPE")]
        [DisplayName("配置形状")]
        public String POSITION_TYPE { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        [Persistent("POSITION_X")]
        [DisplayName("X坐标")]
        public int POSITION_X { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        [Persistent("POSITION_Y")]
        [DisplayName("Y坐标")]
        public int POSITION_Y { get; set; }

        /// <summary>
        /// PLT and ID are mapped like the other columns through Persistent. Unlike them, they have
        /// no XML summary, so their DisplayName is the only description.
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public String PLT { get; set; }

        /// <summary>
        /// Its display name marks this as the primary key. It is a String, so on a fresh instance
        /// it is null, while the int and Decimal columns above start at 0 and cannot be told apart
        /// from a stored 0.
        /// </summary>
        [Persistent("ID")]
        [DisplayName("主键")]
        public String ID { get; set; }
    }

    /// <summary>
    /// This class has no Table, Persistent or Serializable attributes, so it is not mapped to
    /// TB_SLAB_DES. It repeats every column of the entity and adds test status fields, a SUB_KND
    /// marker and date-range bounds. The int and Decimal members (ORD_CNT, THK, WID, LEN, WGT, CNT,
    /// the sample lengths, SLAB_LEN, SLAB_WGT, POSITION_X, POSITION_Y) are non-nullable. When a
    /// caller omits them they hold 0, so a 0 here cannot be read as "not supplied".
    /// </summary>
    public class TB_SLAB_DES_Args
    {
        /// <summary>
        /// 板坯号
        /// </summary>
        public String SLAB_NO { get; set; }

        /// <summary>
        /// 分块顺序（母板）
        /// </summary>
        public String BLOCK_SEQ { get; set; }

        /// <summary>
        /// 顺序（子板）
        /// </summary>
        public String SEQ { get; set; }

        /// <summary>
        /// 当前进程代码
        /// </summary>
        public String PROC_CD { get; set; }

        /// <summary>
        /// 前进程代码
        /// </summary>
        public String BEF_PROC_CD { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public String ORD_NO { get; set; }

        /// <summary>
        /// 订单序列号
        /// </summary>
        public String ORD_ITEM { get; set; }

        /// <summary>
        /// 订单数量
        /// </summary>
        public int ORD_CNT { get; set; }

        /// <summary>
        /// 超量标记（*	头尾非计划）
        /// </summary>
        public String OVER_FL { get; set; }

        /// <summary>
        /// 产品代码
        /// </summary>
        public String PROD_CD { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        public String STLGRD { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        public Decimal THK { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public Decimal WID { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public Decimal LEN { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public Decimal WGT { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int CNT { get; set; }

        /// <summary>
        /// 控轧代码
        /// </summary>
        public String CR_CD { get; set; }

        /// <summary>
        /// UST代码
        /// </summary>
        public String UST_FL { get; set; }

        /// <summary>
        /// 切边代码
        /// </summary>
        public String TRIM_FL { get; set; }

        /// <summary>
        /// 取样代码
        /// </summary>
        public String SMP_FL { get; set; }

        /// <summary>
        /// 取样部位
        /// </summary>
        public String SMP_LOC { get; set; }

        /// <summary>
        /// 取样长度
        /// </summary>
        public Decimal SMP_LEN { get; set; }

        /// <summary>
        /// 试样号
        /// </summary>
        public String SMP_NO { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        public String INS_DATE { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        public String INS_TIME { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        public String END_DATE { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public String END_TIME { get; set; }

        /// <summary>
        /// 变更程序ID
        /// </summary>
        public String UPD_PGMID { get; set; }

        /// <summary>
        /// 物料状态
        /// </summary>
        public String REC_STS { get; set; }

        /// <summary>
        /// 试料长度
        /// </summary>
        public Decimal DESIGN_SMP_LEN { get; set; }

        /// <summary>
        /// 计划板坯切割顺序
        /// </summary>
        public String SLAB_CUT_SEQ { get; set; }

        /// <summary>
        /// 板坯长度
        /// </summary>
        public Decimal SLAB_LEN { get; set; }

        /// <summary>
        /// 板坯重量
        /// </summary>
        public Decimal SLAB_WGT { get; set; }

        /// <summary>
        /// 抛丸代码
        /// </summary>
        public String HTM_SHOT_BLAST { get; set; }

        /// <summary>
        /// 热处理方法1
        /// </summary>
        public String HTM_METH1 { get; set; }

        /// <summary>
        /// 热处理条件1
        /// </summary>
        public String HTM_COND1 { get; set; }

        /// <summary>
        /// 热处理方法2
        /// </summary>
        public String HTM_METH2 { get; set; }

        /// <summary>
        /// 热处理条件2
        /// </summary>
        public String HTM_COND2 { get; set; }

        /// <summary>
        /// 热处理方法3
        /// </summary>
        public String HTM_METH3 { get; set; }

        /// <summary>
        /// 热处理条件3
        /// </summary>
        public String HTM_COND3 { get; set; }

        /// <summary>
        /// 订单材、余材标志
        /// </summary>
        public String ORD_FL { get; set; }

        /// <summary>
        /// 取样长度
        /// </summary>
        public Decimal MID_SMP_LEN { get; set; }

        /// <summary>
        /// 配置形状
        /// </summary>
        public String POSITION_TYPE { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        public int POSITION_X { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public int POSITION_Y { get; set; }

        /// <summary>
        /// Plain property with no mapping attribute, matching PLT on the entity by name only.
        /// </summary>
        public String PLT { get; set; }

        /// <summary>
        /// Plain property with no mapping attribute, matching ID on the entity by name only. It is
        /// null unless the caller sets it.
        /// </summary>
        public String ID { get; set; }

        /// <summary>
        /// 逻辑试验状态
        /// </summary>
        public String STATE { get; set; }

        /// <summary>
        /// 试验结果
        /// </summary>
        public String HAN_RSL { get; set; }

        /// <summary>
        /// 试验理由
        /// </summary>
        public String HAN_CON { get; set; }

        /// <summary>
        /// 试验时间
        /// </summary>
        public String HAN_DATE { get; set; }

        /// <summary>
        /// This range bound is a DateTime, while the entity stores INS_DATE and INS_TIME as
        /// separate strings. Any comparison between them needs a conversion. Being non-nullable, an
        /// omitted bound arrives as DateTime.MinValue, not null.
        /// </summary>
        public DateTime INS_DATE_MIN { get; set; }
        /// <summary>
        /// Same as INS_DATE_MIN: an omitted upper bound is DateTime.MinValue. Code that treats it
        /// as a real limit would therefore match nothing after that value.
        /// </summary>
        public DateTime INS_DATE_MAX { get; set; }

        //用于区分是母，还是子
        public String SUB_KND { get; set; }

        //结束时间
        public DateTime ENDTIME { get; set; }

        //开始时间
        public DateTime STARTTIME { get; set; }
    }
}
