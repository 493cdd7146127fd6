/*
 * Holds one row of the tensile test table named by its Table attribute, with no logic of its own.
 * Every property is a public get/set pair whose Persistent name matches the property name and
 * whose DisplayName supplies a Chinese caption. The leading fields identify the order and test.
 * After them come repeated groups of lower bound, upper bound and judgement code for each measured
 * quantity. Nothing in the class checks the values or their ordering, so callers must apply any
 * bound and code rules themselves.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// 拉伸试验结果表
    /// </summary>
    [Serializable]
    [Table("QP_QLTY_MATR_HA")]
    public class QP_QLTY_MATR_HA
    {
        /// <summary>
        /// ORD_NO and ORD_ITEM together tie the row to an order line. Both are strings, so an unset
        /// value stays null rather than taking a default, unlike the int and decimal bounds below.
        /// </summary>
        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }
        
        
        [Persistent("ORD_ITEM"), DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }

        
        [Persistent("KND"), DisplayName("分类")]
        public string KND { get; set; }

        
        [Persistent("TEST_KND"), DisplayName("试验种类")]
        public string TEST_KND { get; set; }

     
        /// <summary>
        /// TEST_TMP is kept as text, and its unit lives separately in TENCIL_TMP_UNIT further down,
        /// so comparing temperatures means parsing this string and reading that unit together.
        /// </summary>
        [Persistent("TEST_TMP"), DisplayName("试验温度")]
        public string TEST_TMP { get; set; }

     
        [Persistent("TENCIL_SMP_CD"), DisplayName("拉伸试验取样代码")]
        public string TENCIL_SMP_CD { get; set; }


        [Persistent("TENCIL_HTM_CD"), DisplayName("拉伸试样热处理代码")]
        public string TENCIL_HTM_CD { get; set; }


        /// <summary>
        /// Per its caption, YP_TYPE_CD selects which kind of yield point the YP_MIN and YP_MAX pair
        /// refers to. That pair is int, so yield bounds hold whole numbers only.
        /// </summary>
        [Persistent("YP_TYPE_CD"), DisplayName("屈服点类型代码")]
        public string YP_TYPE_CD { get; set; }

    
        /// <summary>
        /// An int bound defaults to 0 when a row leaves it unset, so a 0 here cannot be told apart
        /// from an explicit zero limit. No code in the class requires YP_MIN to be at most YP_MAX.
        /// </summary>
        [Persistent("YP_MIN"), DisplayName("屈服点最小值")]
        public int YP_MIN { get; set; }

     
        [Persistent("YP_MAX"), DisplayName("屈服点最大值")]
        public int YP_MAX { get; set; }

     
        /// <summary>
        /// Each *_DSC_CD string holds the judgement code for the bound pair it sits beside. The
        /// same pattern recurs for tensile strength, elongation, reduction of area, the three
        /// specified-stress groups, yield ratio, the Z-direction values and the five added stress
        /// ratios.
        /// </summary>
        [Persistent("YP_DSC_CD"), DisplayName("屈服点判定代码")]
        public string YP_DSC_CD { get; set; }

       
        /// <summary>
        /// The tensile strength bounds share the int typing of the yield bounds, so the two pairs
        /// compare without conversion.
        /// </summary>
        [Persistent("TS_MIN"), DisplayName("抗拉强度最大值")]
        public int TS_MIN { get; set; }

       
        [Persistent("TS_MAX"), DisplayName("抗拉强度最小值")]
        public int TS_MAX { get; set; }

      
        [Persistent("TS_DSC_CD"), DisplayName("抗拉强度判定代码")]
        public string TS_DSC_CD { get; set; }

     
        /// <summary>
        /// EL_CD selects the elongation variant for EL_MIN and EL_MAX. Those bounds are decimal, so
        /// fractional values keep their digits, unlike the int RA_MIN and RA_MAX bounds below.
        /// </summary>
        [Persistent("EL_CD"), DisplayName("断面伸长率代码")]
        public string EL_CD { get; set; }

    
        [Persistent("EL_MIN"), DisplayName("断面伸长率最小值")]
        public decimal EL_MIN { get; set; }

     
        [Persistent("EL_MAX"), DisplayName("断面伸长率最大值")]
        public decimal EL_MAX { get; set; }

      
        [Persistent("EL_DSC_CD"), DisplayName("断面伸长率判定代码")]
        public string EL_DSC_CD { get; set; }

    
        /// <summary>
        /// RA_DIR records the direction for the reduction-of-area test only, separate from the
        /// general TEST_DIR field near the end of the class.
        /// </summary>
        [Persistent("RA_DIR"), DisplayName("面缩率试验方向")]
        public string RA_DIR { get; set; }

      
        [Persistent("RA_MIN"), DisplayName("面缩率最小值")]
        public int RA_MIN { get; set; }

      
        [Persistent("RA_MAX"), DisplayName("面缩率最大值")]
        public int RA_MAX { get; set; }


        [Persistent("RA_DSC_CD"), DisplayName("面缩率判定代码")]
        public string RA_DSC_CD { get; set; }


        /// <summary>
        /// The SNPP_EL, SG_EL and SP_EL groups each pair a code string with int MIN and MAX bounds
        /// and a judgement code. Only the SP_EL group adds its own sampling code, SP_EL_SMP_CD,
        /// ahead of the others.
        /// </summary>
        [Persistent("SNPP_EL_CD"), DisplayName("规定非比例伸长应力伸长率代码")]
        public string SNPP_EL_CD { get; set; }

      
        [Persistent("SNPP_EL_MIN"), DisplayName("规定非比例伸长应力最小值")]
        public int SNPP_EL_MIN { get; set; }

      
        [Persistent("SNPP_EL_MAX"), DisplayName("规定非比例伸长应力最大值")]
        public int SNPP_EL_MAX { get; set; }

   
        [Persistent("SNPP_EL_DSC_CD"), DisplayName("规定非比例伸长应力判定代码")]
        public string SNPP_EL_DSC_CD { get; set; }


        [Persistent("SG_EL_CD"), DisplayName("规定总伸长应力伸长率代码")]
        public string SG_EL_CD { get; set; }

      
        [Persistent("SG_EL_MIN"), DisplayName("规定总伸长应力最小值")]
        public int SG_EL_MIN { get; set; }

       
        [Persistent("SG_EL_MAX"), DisplayName("规定总伸长应力最大值")]
        public int SG_EL_MAX { get; set; }

       
        [Persistent("SG_EL_DSC_CD"), DisplayName("规定总伸长应力判定代码")]
        public string SG_EL_DSC_CD { get; set; }


        [Persistent("SP_EL_SMP_CD"), DisplayName("规定残余伸长应力取样代码")]
        public string SP_EL_SMP_CD { get; set; }


        [Persistent("SP_EL_CD"), DisplayName("规定残余伸长应力伸长率代码")]
        public string SP_EL_CD { get; set; }

      
        [Persistent("SP_EL_MIN"), DisplayName("规定残余伸长应力最小值")]
        public int SP_EL_MIN { get; set; }

       
        [Persistent("SP_EL_MAX"), DisplayName("规定残余伸长应力最大值")]
        public int SP_EL_MAX { get; set; }

       
        [Persistent("SP_EL_DSC_CD"), DisplayName("规定残余伸长应力判定代码")]
        public string SP_EL_DSC_CD { get; set; }

       
        /// <summary>
        /// Yield ratio bounds are decimal, so fractional values such as 0.85 fit. The rounding
        /// digit count that applies to them is held as text in YR_ROUND at the end of the class.
        /// </summary>
        [Persistent("YR_MIN"), DisplayName("屈强比最小值")]
        public decimal YR_MIN { get; set; }

       
        [Persistent("YR_MAX"), DisplayName("屈强比最大值")]
        public decimal YR_MAX { get; set; }

      
        [Persistent("YR_DSC_CD"), DisplayName("屈强比判定代码")]
        public string YR_DSC_CD { get; set; }

      
        /// <summary>
        /// The Z-direction reduction of area has two lower limits and no upper one. Per the
        /// captions, ZRA_MIN bounds each single value and ZRA_AVE_MIN bounds the mean. For example,
        /// with limits 15 and 25, values 20, 22 and 30 all clear the single limit, but their mean
        /// of 24 falls below the average limit.
        /// </summary>
        [Persistent("ZRA_MIN"), DisplayName("厚度方向断面收缩率单值下限")]
        public int ZRA_MIN { get; set; }


        [Persistent("ZRA_AVE_MIN"), DisplayName("厚度方向断面收缩率均值下限")]
        public int ZRA_AVE_MIN { get; set; }

        
        [Persistent("ZRA_DSC_CD"), DisplayName("厚度方向断面收缩率判定代码")]
        public string ZRA_DSC_CD { get; set; }


        /// <summary>
        /// UEL_DSC_CD comes before its UEL_MIN and UEL_MAX bounds rather than after them, and those
        /// bounds are decimal like the EL pair.
        /// </summary>
        [Persistent("UEL_DSC_CD"), DisplayName("均匀变形伸长率")]
        public string UEL_DSC_CD { get; set; }

        
        [Persistent("UEL_MIN"), DisplayName("均匀变形伸长下限")]
        public decimal UEL_MIN { get; set; }

        
        [Persistent("UEL_MAX"), DisplayName("均匀变形伸长上限")]
        public decimal UEL_MAX { get; set; }


        /// <summary>
        /// The ROUNDSTD caption lists A and C as its codes, but the property is a plain string, and
        /// nothing here rejects other values or null.
        /// </summary>
        [Persistent("ROUNDSTD"), DisplayName("拉伸修约标准    A-美标    C-国标")]
        public string ROUNDSTD { get; set; }


        [Persistent("TENCIL_SMP_WID"), DisplayName("拉伸试验取样宽度")]
        public string TENCIL_SMP_WID { get; set; }

       
        /// <summary>
        /// UPD_DATE and UPD_TIME store the entry moment as two separate strings. Ordering rows by
        /// time therefore needs both, in whatever text form the writer used.
        /// </summary>
        [Persistent("UPD_DATE"), DisplayName("录入日期")]
        public string UPD_DATE { get; set; }

       
        [Persistent("UPD_TIME"), DisplayName("录入时间")]
        public string UPD_TIME { get; set; }

       
        [Persistent("TEST_COND"), DisplayName("热处理条件")]
        public string TEST_COND { get; set; }

       
        [Persistent("TEST_STAND"), DisplayName("检试验标准方法")]
        public string TEST_STAND { get; set; }

       
        [Persistent("TEST_DIR"), DisplayName("试验方向")]
        public string TEST_DIR { get; set; }

       
        /// <summary>
        /// SMP_MK_POSTION, SMP_SPEC_TYPE, SMP_SPEC and SMP_TYPE describe specimen preparation as
        /// free text. Per its caption, SMP_SPEC_TYPE distinguishes bar and plate shapes.
        /// </summary>
        [Persistent("SMP_MK_POSTION"), DisplayName("试验加工位置")]
        public string SMP_MK_POSTION { get; set; }


        [Persistent("SMP_SPEC_TYPE"), DisplayName("试样加工形状（棒样、板样）")]
        public string SMP_SPEC_TYPE { get; set; }

      
        [Persistent("SMP_SPEC"), DisplayName("试样加工规格")]
        public string SMP_SPEC { get; set; }


        [Persistent("SMP_TYPE"), DisplayName("试样类型")]
        public string SMP_TYPE { get; set; }

      
        [Persistent("HTM_NOTE"), DisplayName("热处理备注")]
        public string HTM_NOTE { get; set; }

       
        [Persistent("SMP_MK_NOTE"), DisplayName("加工备注")]
        public string SMP_MK_NOTE { get; set; }

      
        [Persistent("EL_GL"), DisplayName("标距")]
        public string EL_GL { get; set; }

        
        [Persistent("TEST_METHOD"), DisplayName("试验方法")]
        public string TEST_METHOD { get; set; }

     
        [Persistent("SURF_ROUGHNESS"), DisplayName("粗糙度")]
        public string SURF_ROUGHNESS { get; set; }

 
        /// <summary>
        /// SAMPFREQ and FREQNUM give the sampling frequency kind and count. FREQNUM is a string, so
        /// a numeric count has to be parsed.
        /// </summary>
        [Persistent("SAMPFREQ"), DisplayName("频率种类（常规）")]
        public string SAMPFREQ { get; set; }

      
        [Persistent("FREQNUM"), DisplayName("频率数（常规）")]
        public string FREQNUM { get; set; }

     
        /// <summary>
        /// From here on, numeric limits such as ZTS_MIN, ZTS_MAX and the added stress ratio bounds
        /// are strings rather than int or decimal. An unset limit therefore stays null instead of
        /// becoming 0, and callers must parse before comparing.
        /// </summary>
        [Persistent("ZTS_MIN"), DisplayName("Z向常温抗拉强度最小值（常规）")]
        public string ZTS_MIN { get; set; }

      
        [Persistent("ZTS_MAX"), DisplayName("Z向常温抗拉强度最大值（常规）")]
        public string ZTS_MAX { get; set; }


        [Persistent("ZTS_DSC_CD"), DisplayName("Z向常温抗拉强度判定代码（常规）")]
        public string ZTS_DSC_CD { get; set; }


        [Persistent("TENCIL_TMP_UNIT"), DisplayName("试样温度单位（常规）")]
        public string TENCIL_TMP_UNIT { get; set; }


        /// <summary>
        /// Five numbered groups follow, with suffixes 1 to 5. Each group has the same six
        /// properties: lower bound, upper bound, judgement code, condition code, code name and a
        /// position formula. Properties that share a suffix belong together, so a further group
        /// needs all six with the new suffix.
        /// </summary>
        [Persistent("A_STRESS_RT_MIN1"), DisplayName("追加应力比下限1（常规）")]
        public string A_STRESS_RT_MIN1 { get; set; }


        [Persistent("A_STRESS_RT_MAX1"), DisplayName("追加应力比上限1（常规）")]
        public string A_STRESS_RT_MAX1 { get; set; }


        [Persistent("A_STRESS_RT_DSC_CD1"), DisplayName("追加应力比判定代码1（常规）")]
        public string A_STRESS_RT_DSC_CD1 { get; set; }

    
        [Persistent("A_STRESS_RT_CON1"), DisplayName("追加应力比条件代码1（常规）")]
        public string A_STRESS_RT_CON1 { get; set; }

      
        [Persistent("A_STRESS_NAME1"), DisplayName("追加应力比代码名称1（常规）")]
        public string A_STRESS_NAME1 { get; set; }

      
        /// <summary>
        /// A_STRESS_RT_FM1 holds a formula as text, and nothing in this class evaluates it. The
        /// same holds for the FM properties of the other groups.
        /// </summary>
        [Persistent("A_STRESS_RT_FM1"), DisplayName("追加位置公式1（常规）")]
        public string A_STRESS_RT_FM1 { get; set; }


        [Persistent("A_STRESS_RT_MIN2"), DisplayName("追加应力比下限2（常规）")]
        public string A_STRESS_RT_MIN2 { get; set; }


        [Persistent("A_STRESS_RT_MAX2"), DisplayName("追加应力比上限2（常规）")]
        public string A_STRESS_RT_MAX2 { get; set; }


        [Persistent("A_STRESS_RT_DSC_CD2"), DisplayName("追加应力比判定代码2（常规）")]
        public string A_STRESS_RT_DSC_CD2 { get; set; }


        [Persistent("A_STRESS_RT_CON2"), DisplayName("追加应力比条件代码2（常规）")]
        public string A_STRESS_RT_CON2 { get; set; }


        [Persistent("A_STRESS_NAME2"), DisplayName("追加应力比代码名称2（常规）")]
        public string A_STRESS_NAME2 { get; set; }


        [Persistent("A_STRESS_RT_FM2"), DisplayName("追加位置公式2（常规）")]
        public string A_STRESS_RT_FM2 { get; set; }


        [Persistent("A_STRESS_RT_MIN3"), DisplayName("追加应力比下限3（常规）")]
        public string A_STRESS_RT_MIN3 { get; set; }

  
        [Persistent("A_STRESS_RT_MAX3"), DisplayName("追加应力比上限3（常规）")]
        public string A_STRESS_RT_MAX3 { get; set; }


        [Persistent("A_STRESS_RT_DSC_CD3"), DisplayName("追加应力比判定代码3（常规）")]
        public string A_STRESS_RT_DSC_CD3 { get; set; }

   
        [Persistent("A_STRESS_RT_CON3"), DisplayName("追加应力比条件代码3（常规）")]
        public string A_STRESS_RT_CON3 { get; set; }


        [Persistent("A_STRESS_NAME3"), DisplayName("追加应力比代码名称3（常规）")]
        public string A_STRESS_NAME3 { get; set; }


        [Persistent("A_STRESS_RT_FM3"), DisplayName("追加位置公式3（常规）")]
        public string A_STRESS_RT_FM3 { get; set; }

        [Persistent("A_STRESS_RT_MIN4"), DisplayName("追加应力比下限4（常规）")]
        public string A_STRESS_RT_MIN4 { get; set; }

       
        [Persistent("A_STRESS_RT_MAX4"), DisplayName("追加应力比上限4（常规）")]
        public string A_STRESS_RT_MAX4 { get; set; }

        [Persistent("A_STRESS_RT_DSC_CD4"), DisplayName("追加应力比判定代码4（常规）")]
        public string A_STRESS_RT_DSC_CD4 { get; set; }

       
        [Persistent("A_STRESS_RT_CON4"), DisplayName("追加应力比条件代码4（常规）")]
        public string A_STRESS_RT_CON4 { get; set; }

      
        [Persistent("A_STRESS_NAME4"), DisplayName("追加应力比代码名称4（常规）")]
        public string A_STRESS_NAME4 { get; set; }

    
        [Persistent("A_STRESS_RT_FM4"), DisplayName("追加位置公式4（常规）")]
        public string A_STRESS_RT_FM4 { get; set; }

        [Persistent("A_STRESS_RT_MIN5"), DisplayName("追加应力比下限5（常规）")]
        public string A_STRESS_RT_MIN5 { get; set; }

     
        [Persistent("A_STRESS_RT_MAX5"), DisplayName("追加应力比上限5（常规）")]
        public string A_STRESS_RT_MAX5 { get; set; }

   
        [Persistent("A_STRESS_RT_DSC_CD5"), DisplayName("追加应力比判定代码5（常规）")]
        public string A_STRESS_RT_DSC_CD5 { get; set; }

      
        [Persistent("A_STRESS_RT_CON5"), DisplayName("追加应力比条件代码5（常规）")]
        public string A_STRESS_RT_CON5 { get; set; }

    
        [Persistent("A_STRESS_NAME5"), DisplayName("追加应力比代码名称5（常规）")]
        public string A_STRESS_NAME5 { get; set; }

   
        [Persistent("A_STRESS_RT_FM5"), DisplayName("追加位置公式5（常规）")]
        public string A_STRESS_RT_FM5 { get; set; }

    
        /// <summary>
        /// REUSE is a string flag with no values enforced here. The bend test record carries the
        /// same column.
        /// </summary>
        [Persistent("REUSE"), DisplayName("是否复用（常规）")]
        public string REUSE { get; set; }

     
        /// <summary>
        /// RMA_MIN is a string lower bound with no matching maximum; it is paired only with
        /// RMA_DSC_CD.
        /// </summary>
        [Persistent("RMA_MIN"), DisplayName("强延积最小值")]
        public string RMA_MIN { get; set; }

    
        [Persistent("RMA_DSC_CD"), DisplayName("强延积判定代码")]
        public string RMA_DSC_CD { get; set; }

 
        /// <summary>
        /// Per its caption, YR_ROUND is the rounding digit count for the yield ratio. It is stored
        /// as a string, so it must be parsed before use with the decimal YR_MIN and YR_MAX.
        /// </summary>
        [Persistent("YR_ROUND"), DisplayName("屈强比修约位数")]
        public string YR_ROUND { get; set; }
    }
}
