/*
 * Holds one row of the bend test table named by its Table attribute, built the same way as the
 * tensile record: plain get/set properties, each with a matching Persistent name and a DisplayName
 * caption, and no logic. Many column names repeat the tensile record's, from ORD_NO, ORD_ITEM,
 * KND, TEST_KND and TEST_TMP to SAMPFREQ, FREQNUM and REUSE. Added to these are fields for the
 * single bend test, the repeated bend test and a weld value with its code.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// 冷弯试验结果表
    /// </summary>
    [Serializable]
    [Table("QP_QLTY_MATR_HB")]
    public class QP_QLTY_MATR_HB
    {

        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }   
         
        [Persistent("ORD_ITEM"), DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }
         
        [Persistent("KND"), DisplayName("分类")]
        public string KND { get; set; }
         
        [Persistent("TEST_KND"), DisplayName("试验种类")]
        public string TEST_KND { get; set; }

     
        [Persistent("TEST_TMP"), DisplayName("试验温度")]
        public string TEST_TMP { get; set; }

        [Persistent("BEND_SMP_CD"), DisplayName("冷弯试验取样代码")]
        public string BEND_SMP_CD { get; set; }

     
        /// <summary>
        /// BEND_DIA is decimal, so fractional diameters fit. The same number reads differently
        /// under each unit code listed in BEND_DIA_UNIT's caption, so the two must be read
        /// together.
        /// </summary>
        [Persistent("BEND_DIA"), DisplayName("冷弯试验弯心直径")]
        public decimal BEND_DIA { get; set; }
 
        /// <summary>
        /// BEND_ANGLE and RPT_BEND_TMS are int and default to 0 when unset, so a zero angle or zero
        /// bend count cannot be told apart from a missing one.
        /// </summary>
        [Persistent("BEND_ANGLE"), DisplayName("冷弯试验弯曲角度")]
        public int BEND_ANGLE { get; set; }

        [Persistent("BEND_DSC_CD"), DisplayName("冷弯试验判定代码")]
        public string BEND_DSC_CD { get; set; }

        [Persistent("RPT_BEND_SMP_CD"), DisplayName("反复弯曲试验取样代码")]
        public string RPT_BEND_SMP_CD { get; set; }

      
        [Persistent("RPT_BEND_TMS"), DisplayName("反复弯曲试验弯曲次数")]
        public int RPT_BEND_TMS { get; set; }

        [Persistent("RPT_BEND_DSC_CD"), DisplayName("反复弯曲试验判定代码")]
        public string RPT_BEND_DSC_CD { get; set; }

        /// <summary>
        /// Per its caption, BEND_HTM_CD is a single heat treatment code shared by the single bend
        /// and repeated bend specimens; neither test has its own.
        /// </summary>
        [Persistent("BEND_HTM_CD"), DisplayName("冷弯试样热处理代码(BEND,RPT_BEND)")]
        public string BEND_HTM_CD { get; set; }
         
        [Persistent("UPD_DATE"), DisplayName("录入日期")]
        public string UPD_DATE { get; set; }
         
        [Persistent("UPD_TIME"), DisplayName("录入时间")]
        public string UPD_TIME { get; set; }
         
        [Persistent("TEST_COND"), DisplayName("热处理条件")]
        public string TEST_COND { get; set; }
         
        /// <summary>
        /// The caption's list of units includes an empty one, so an empty string is itself one of
        /// the listed unit codes.
        /// </summary>
        [Persistent("BEND_DIA_UNIT"), DisplayName("弯心直径单位（a、D、d、mm、‘’）")]
        public string BEND_DIA_UNIT { get; set; }
         
        [Persistent("HTM_NOTE"), DisplayName("热处理备注")]
        public string HTM_NOTE { get; set; }

        [Persistent("SMP_MK_NOTE"), DisplayName("加工备注")]
        public string SMP_MK_NOTE { get; set; }

        [Persistent("SMP_SPEC"), DisplayName("试样加工规格")]
        public string SMP_SPEC { get; set; }

        [Persistent("TEST_DIR"), DisplayName("试验方向")]
        public string TEST_DIR { get; set; }

        [Persistent("SMP_MK_POSTION"), DisplayName("试验加工位置")]
        public string SMP_MK_POSTION { get; set; }

        [Persistent("TEST_STAND"), DisplayName("检试验标准方法")]
        public string TEST_STAND { get; set; }

        
        [Persistent("SAMPFREQ"), DisplayName("频率种类（常规）")]
        public string SAMPFREQ { get; set; }

        [Persistent("FREQNUM"), DisplayName("频率数（常规）")]
        public string FREQNUM { get; set; }

        /// <summary>
        /// HAN_STATUS holds the weld value as text and HAN_STATUS_DSC_CD holds its judgement code,
        /// following the same value-plus-code pattern as the bend fields above.
        /// </summary>
        [Persistent("HAN_STATUS"), DisplayName("焊缝值")]
        public string HAN_STATUS { get; set; }

        [Persistent("HAN_STATUS_DSC_CD"), DisplayName("焊缝弯曲判定代码")]
        public string HAN_STATUS_DSC_CD { get; set; }

 
        [Persistent("REUSE"), DisplayName("是否复用（常规）")]
        public string REUSE { get; set; }
    }
}
