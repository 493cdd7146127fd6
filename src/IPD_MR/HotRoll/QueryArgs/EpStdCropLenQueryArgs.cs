using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 定尺标准轧制长度N规则查询对象
    /// </summary>
    public class EpStdCropLenQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // An unset start time is DateTime.MinValue because DateTime is a value type.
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
        /// 钢种
        /// </summary>
        public string STLGRD
        {
            get; set;
        }
        /// <summary>
        /// 钢种厚度最小值
        /// </summary>
        public string THK_MIN
        {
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
        /// 定尺长度
        /// </summary>
        public string BASIC_LEN
        {
            // BASIC_LEN and UNIT_LEN are strings. Any arithmetic on them needs parsing, and an
            // unset value is null, not zero.
            get; set;
        }
        /// <summary>
        /// 定尺长度级差
        /// </summary>
        public string UNIT_LEN
        {
            get; set;
        }
        /// <summary>
        /// 定尺比例N
        /// </summary>
        public string UNIT_RATIO
        {
            // UNIT_RATIO is text, and there is no range check on it here.
            get; set;
        }
        /// <summary>
        /// 按定尺判定尺寸精度满足
        /// </summary>
        public string SIZE_FL
        {
            get; set;
        }
        /// <summary>
        /// 最小轧制宽度
        /// </summary>
        public string ASROLL_WID_MIN
        {
            get; set;
        }
        /// <summary>
        /// 最大轧制宽度
        /// </summary>
        public string ASROLL_WID_MAX
        {
            get; set;
        }
        /// <summary>
        /// 宽度比率下限
        /// </summary>
        public string WID_RATIO_MIN
        {
            // WID_RATIO_MIN and WID_RATIO_MAX are not compared, so a min above max is kept as
            // given.
            get; set;
        }
        /// <summary>
        /// 宽度比率上限
        /// </summary>
        public string WID_RATIO_MAX
        {
            get; set;
        }
        /// <summary>
        /// 板坯厚度
        /// </summary>
        public string SLAB_THK
        {
            // SLAB_THK is a single value, not a range like the other thickness fields in this
            // class.
            get; set;
        }
    }
}
