using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 个钢种宽度余量标准查询对象 -Q
    /// </summary>
    public class EpPlatewidStdQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // DateTime cannot be null, so an unset start is DateTime.MinValue.
            get; set;
        }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime END_TIME
        {
            get; set;
        }
        /// <summary>
        /// 机组地区
        /// </summary>
        public string PLT
        {
            get; set;
        }
        /// <summary>
        /// 产品码
        /// </summary>
        public string PROD_CD
        {
            get; set;
        }
        /// <summary>
        /// 切边满足
        /// </summary>
        public string TRIM_FL
        {
            // TRIM_FL is held as text, and no set of allowed values is enforced here.
            get; set;
        }
        /// <summary>
        /// 厚度下限
        /// </summary>
        public string THK_MIN
        {
            get; set;
        }
        /// <summary>
        /// 厚度上限
        /// </summary>
        public string THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 宽度下限
        /// </summary>
        public string WID_MIN
        {
            get; set;
        }
        /// <summary>
        /// 宽度上限
        /// </summary>
        public string WID_MAX
        {
            get; set;
        }
        /// <summary>
        /// 余量范围1开始值
        /// </summary>
        public string START_WID_MARGIN
        {
            // Three margin ranges follow, each as its own START/END pair. None of them is
            // required, and an unset end stays null.
            get; set;
        }
        /// <summary>
        /// 余量范围1结束值
        /// </summary>
        public string END_WID_MARGIN
        {
            get; set;
        }
        /// <summary>
        /// 余量范围2开始值
        /// </summary>
        public string START_WID_MARGIN_2
        {
            // Range 2 is independent of range 1, and this class does not stop them from
            // overlapping.
            get; set;
        }
        /// <summary>
        /// 余量范围2结束值
        /// </summary>
        public string END_WID_MARGIN_2
        {
            get; set;
        }
        /// <summary>
        /// 余量范围3开始值
        /// </summary>
        public string START_WID_MARGIN_3
        {
            // Range 3 follows the same rule as ranges 1 and 2, with no check against either.
            get; set;
        }
        /// <summary>
        /// 余量范围3结束值
        /// </summary>
        public string END_WID_MARGIN_3
        {
            get; set;
        }
        /// <summary>
        /// STLGRD
        /// </summary>
        public string STLGRD
        {
            get; set;
        }
        /// <summary>
        /// SFKP
        /// </summary>
        public string SFKP
        {
            get; set;
        }
    }
}
