/*
 * Holds one record of non-metallic inclusion test requirements for an order line, as a plain class
 * of auto-properties with no logic, constructor or validation, so every value is exactly what the
 * caller or the mapping code assigned. The table and column names exist only as strings in the
 * Table and Persistent attributes, and each string equals its class or property name. DisplayName
 * supplies the Chinese label that property descriptors report, for example as a data-bound grid
 * header. ORD_NO, ORD_ITEM, KND and TEST_KND open the class, as they open the other three entities
 * in this namespace.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Mixes two property types. The grade fields NON_METAL_AGRD1 to AGRD4 and BGRD1 to BGRD4, plus
    /// NON_METAL_DS_GRD, NON_METAL_TIN_GRD and NON_METAL_ALLMAX, are non-nullable decimal, so a
    /// fresh instance reads 0 for each, and a grade of 0 cannot be told from one never set. Every
    /// other property is a string and starts as null. Nothing here derives NON_METAL_ALLMAX or the
    /// string AC, BD and CONDS sums from the individual grades, so keeping them consistent, along
    /// with their DSC_CD codes, is left to the code that fills them. UPD_DATE and UPD_TIME are
    /// text, so ordering by them depends on the caller's string format.
    /// </summary>
    [global::System.Serializable]
    [Table("QP_QLTY_MATR_HJ")]
    public class QP_QLTY_MATR_HJ
    {
        /// <summary>
        /// 订单号
        ///</summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO
        { get; set; }

        /// <summary>
        /// 订单序列号
        ///</summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM
        { get; set; }

        /// <summary>
        /// 分类
        ///</summary>
        [Persistent("KND")]
        [DisplayName("分类")]
        public string KND
        { get; set; }

        /// <summary>
        /// 试验种类
        ///</summary>
        [Persistent("TEST_KND")]
        [DisplayName("试验种类")]
        public string TEST_KND
        { get; set; }

        /// <summary>
        ///试验温度 
        ///</summary>
        [Persistent("TEST_TMP")]
        [DisplayName("试验温度")]
        public string TEST_TMP
        { get; set; }

        /// <summary>
        ///非金属夹杂试样热处理代码 
        ///</summary>
        [Persistent("NO_METAL_HTM_CD")]
        [DisplayName("非金属夹杂试样热处理代码")]
        public string NO_METAL_HTM_CD
        { get; set; }

        /// <summary>
        /// 非金属夹杂取样代码
        /// </summary>
        [Persistent("NON_METAL_SMP_CD")]
        [DisplayName("非金属夹杂取样代码")]
        public string NON_METAL_SMP_CD
        { get; set; }

        /// <summary>
        /// 非金属夹杂类型
        /// </summary>
        [Persistent("NON_METAL_TYP")]
        [DisplayName("非金属夹杂类型")]
        public string NON_METAL_TYP
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系代码1
        /// </summary>
        [Persistent("NON_METAL_ACD1")]
        [DisplayName("非金属夹杂粗系代码1")]
        public string NON_METAL_ACD1
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系级别1
        /// </summary>
        [Persistent("NON_METAL_AGRD1")]
        [DisplayName("非金属夹杂粗系级别1")]
        public decimal NON_METAL_AGRD1
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系代码2
        /// </summary>
        [Persistent("NON_METAL_ACD2")]
        [DisplayName("非金属夹杂粗系代码2")]
        public string NON_METAL_ACD2
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系级别2
        /// </summary>
        [Persistent("NON_METAL_AGRD2")]
        [DisplayName("非金属夹杂粗系级别2")]
        public decimal NON_METAL_AGRD2
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系代码3
        /// </summary>
        [Persistent("NON_METAL_ACD3")]
        [DisplayName("非金属夹杂粗系代码3")]
        public string NON_METAL_ACD3
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系级别3
        /// </summary>
        [Persistent("NON_METAL_AGRD3")]
        [DisplayName("非金属夹杂粗系级别3")]
        public decimal NON_METAL_AGRD3
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系代码4
        /// </summary>
        [Persistent("NON_METAL_ACD4")]
        [DisplayName("非金属夹杂粗系代码4")]
        public string NON_METAL_ACD4
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系级别4
        /// </summary>
        [Persistent("NON_METAL_AGRD4")]
        [DisplayName("非金属夹杂粗系级别4")]
        public decimal NON_METAL_AGRD4
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系代码1
        /// </summary>
        [Persistent("NON_METAL_BCD1")]
        [DisplayName("非金属夹杂細系代码1")]
        public string NON_METAL_BCD1
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系级别1
        /// </summary>
        [Persistent("NON_METAL_BGRD1")]
        [DisplayName("非金属夹杂細系级别1")]
        public decimal NON_METAL_BGRD1
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系代码2
        /// </summary>
        [Persistent("NON_METAL_BCD2")]
        [DisplayName("非金属夹杂細系代码2")]
        public string NON_METAL_BCD2
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系级别2
        /// </summary>
        [Persistent("NON_METAL_BGRD2")]
        [DisplayName("非金属夹杂細系级别2")]
        public decimal NON_METAL_BGRD2
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系代码3
        /// </summary>
        [Persistent("NON_METAL_BCD3")]
        [DisplayName("非金属夹杂細系代码3")]
        public string NON_METAL_BCD3
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系级别3
        /// </summary>
        [Persistent("NON_METAL_BGRD3")]
        [DisplayName("非金属夹杂細系级别3")]
        public decimal NON_METAL_BGRD3
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系代码4
        /// </summary>
        [Persistent("NON_METAL_BCD4")]
        [DisplayName("非金属夹杂細系代码4")]
        public string NON_METAL_BCD4
        { get; set; }

        /// <summary>
        /// 非金属夹杂細系级别4
        /// </summary>
        [Persistent("NON_METAL_BGRD4")]
        [DisplayName("非金属夹杂細系级别4")]
        public decimal NON_METAL_BGRD4
        { get; set; }

        /// <summary>
        /// 非金属夹杂判定代码
        /// </summary>
        [Persistent("NON_METAL_DSC_CD")]
        [DisplayName("非金属夹杂判定代码")]
        public string NON_METAL_DSC_CD
        { get; set; }

        /// <summary>
        /// 奥氏体(本质)晶粒度判定代码
        /// </summary>
        [Persistent("NON_METAL_DS_GRD")]
        [DisplayName("奥氏体(本质)晶粒度判定代码")]
        public decimal NON_METAL_DS_GRD
        { get; set; }

        /// <summary>
        /// TIN类夹杂物级别
        /// </summary>
        [Persistent("NON_METAL_TIN_GRD")]
        [DisplayName("TIN类夹杂物级别")]
        public decimal NON_METAL_TIN_GRD
        { get; set; }

        /// <summary>
        /// 更新日期
        ///</summary>
        [Persistent("UPD_DATE")]
        [DisplayName("更新日期")]
        public string UPD_DATE
        { get; set; }

        /// <summary>
        /// 更新时间
        ///</summary>
        [Persistent("UPD_TIME")]
        [DisplayName("更新时间")]
        public string UPD_TIME
        { get; set; }

        /// <summary>
        /// 热处理条件
        ///</summary>
        [Persistent("TEST_COND")]
        [DisplayName("热处理条件")]
        public string TEST_COND
        { get; set; }

        /// <summary>
        /// 热处理备注
        ///</summary>
        [Persistent("HTM_NOTE")]
        [DisplayName("热处理备注")]
        public string HTM_NOTE
        { get; set; }

        /// <summary>
        /// 加工备注
        ///</summary>
        [Persistent("SMP_MK_NOTE")]
        [DisplayName("加工备注")]
        public string SMP_MK_NOTE
        { get; set; }

        /// <summary>
        /// 试样加工规格
        ///</summary>
        [Persistent("SMP_SPEC")]
        [DisplayName("试样加工规格")]
        public string SMP_SPEC
        { get; set; }

        /// <summary>
        /// 试验方向
        ///</summary>
        [Persistent("TEST_DIR")]
        [DisplayName("试验方向")]
        public string TEST_DIR
        { get; set; }

        /// <summary>
        /// 试验加工位置
        ///</summary>
        [Persistent("SMP_MK_POSTION")]
        [DisplayName("试验加工位置")]
        public string SMP_MK_POSTION
        { get; set; }

        /// <summary>
        /// 检试验标准方法
        ///</summary>
        [Persistent("TEST_STAND")]
        [DisplayName("检试验标准方法")]
        public string TEST_STAND
        { get; set; }

        /// <summary>
        /// 检验方法
        ///</summary>
        [Persistent("TEST_METHOD")]
        [DisplayName("检验方法")]
        public string TEST_METHOD
        { get; set; }

        /// <summary>
        /// 频率种类（常规）
        ///</summary>
        [Persistent("SAMPFREQ")]
        [DisplayName("频率种类（常规）")]
        public string SAMPFREQ
        { get; set; }

        /// <summary>
        /// 频率数（常规）
        ///</summary>
        [Persistent("FREQNUM")]
        [DisplayName("频率数（常规）")]
        public string FREQNUM
        { get; set; }

        /// <summary>
        /// 是否复用（常规）
        ///</summary>
        [Persistent("REUSE")]
        [DisplayName("是否复用（常规）")]
        public string REUSE
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系+细系和
        ///</summary>
        [Persistent("NON_METAL_ALLMAX")]
        [DisplayName("非金属夹杂粗系+细系和")]
        public decimal NON_METAL_ALLMAX
        { get; set; }

        /// <summary>
        /// 非金属夹杂粗系+细系和判定代码
        ///</summary>
        [Persistent("NON_ALLMAX_DSC_CD")]
        [DisplayName("非金属夹杂粗系+细系和判定代码")]
        public string NON_ALLMAX_DSC_CD
        { get; set; }

        /// <summary>
        /// AC类之和
        ///</summary>
        [Persistent("AC_METAL_ALLMAX")]
        [DisplayName("AC类之和")]
        public string AC_METAL_ALLMAX
        { get; set; }

        /// <summary>
        /// AC类之和判定代码
        ///</summary>
        [Persistent("AC_ALLMAX_DSC_CD")]
        [DisplayName("AC类之和判定代码")]
        public string AC_ALLMAX_DSC_CD
        { get; set; }

        /// <summary>
        /// BD类之和
        ///</summary>
        [Persistent("BD_METAL_ALLMAX")]
        [DisplayName("BD类之和")]
        public string BD_METAL_ALLMAX
        { get; set; }

        /// <summary>
        /// BD类之和判定代码
        ///</summary>
        [Persistent("BD_ALLMAX_DSC_CD")]
        [DisplayName("BD类之和判定代码")]
        public string BD_ALLMAX_DSC_CD
        { get; set; }

        /// <summary>
        /// ABCDDS类之和
        ///</summary>
        [Persistent("CONDS_METAL_ALLMAX")]
        [DisplayName("ABCDDS类之和")]
        public string CONDS_METAL_ALLMAX
        { get; set; }

        /// <summary>
        /// ABCDDS类之和判定代码
        ///</summary>
        [Persistent("CONDS_ALLMAX_DSC_CD")]
        [DisplayName("ABCDDS类之和判定代码")]
        public string CONDS_ALLMAX_DSC_CD
        { get; set; }
    }
}
