using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 定尺标准轧制长度查询对象-Q
    /// </summary>
    public class EpAsrollLenStdQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // This is the start of the time window. When unset it is DateTime.MinValue.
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
        /// 生产机组
        /// </summary>
        public string PRC_LINE
        {
            get; set;
        }
        /// <summary>
        /// 钢种厚度最小值
        /// </summary>
        public string THK_MIN
        {
            // The thickness, length and width bounds below are all strings, so a missing bound
            // stays null.
            get; set;
        }
        /// <summary>
        /// 钢种厚度最大值
        /// </summary>
        public string THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 轧制长度最小值
        /// </summary>
        public string ASROLL_LEN_MIN
        {
            // The length min and max are not compared here, so a min above max passes through
            // unchanged.
            get; set;
        }
        /// <summary>
        /// 轧制长度最大值
        /// </summary>
        public string ASROLL_LEN_MAX
        {
            get; set;
        }

        /// <summary>
        /// 钢种
        /// </summary>
        public string STLGRD
        {
            get; set;
        }

        /// <summary>
        /// 最小轧制宽度
        /// </summary>
        public string ASROLL_WID_MIN
        {
            // The width bounds follow the same rule as the length bounds.
            get; set;
        }

        /// <summary>
        /// 最大轧制宽度
        /// </summary>
        public string ASROLL_WID_MAX
        {
            get; set;
        }
    }
}
