using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 角轧机宽度比率上限参数设置查询对象
    /// </summary>
    public class AngleRlolWidthRatioQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // A DateTime auto-property can never be null, so a start time that is not supplied
            // holds DateTime.MinValue.
            get; set;
        }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime END_TIME
        {
            // Unset, this is also DateTime.MinValue. Nothing here keeps END_TIME at or after
            // START_TIME, so an inverted window is passed on as given.
            get; set;
        }
        /// <summary>
        /// 开始板坯宽度
        /// </summary>
        public string START_SLAB_WIDTH
        {
            // The slab width bounds are held as text. An unset bound is null, not zero, and any
            // numeric range test needs the value parsed first.
            get; set;
        }
        /// <summary>
        ///结束板坯宽度
        /// </summary>
        public string END_SLAB_WIDTH
        {
            get; set;
        }
        /// <summary>
        ///开始板坯长度
        /// </summary>
        public string START_SALB_LEN
        {
            get; set;
        }
        /// <summary>
        ///结束板坯长度
        /// </summary>
        public string END_SALB_LEN
        {
            get; set;
        }
        /// <summary>
        ///开始轧制宽度上限值
        /// </summary>
        public string START_ROLLED_WIDTH_MAX
        {
            get; set;
        }
        /// <summary>
        ///结束轧制宽度上限值
        /// </summary>
        public string END_ROLLED_WIDTH_MAX
        {
            get; set;
        }
        /// <summary>
        ///开始个轧制坯料宽度上限值
        /// </summary>
        public string START_BROAD_MAX
        {
            get; set;
        }
        /// <summary>
        ///结束个轧制坯料宽度上限值
        /// </summary>
        public string END_BROAD_MAX
        {
            get; set;
        }
        /// <summary>
        ///开始宽度比率上限
        /// </summary>
        public string START_BROAD_RATIO
        {
            get; set;
        }
        /// <summary>
        ///结束宽度比率上限
        /// </summary>
        public string END_BROAD_RATIO
        {
            get; set;
        }
        /// <summary>
        ///开始260mm级单坯轧制重量上限
        /// </summary>
        public string START_SINGLE_WEI_260
        {
            // The 260 and 320 weight bounds are separate pairs. Filling one pair leaves the other
            // pair null.
            get; set;
        }
        /// <summary>
        ///结束260mm级单坯轧制重量上限
        /// </summary>
        public string END_SINGLE_WEI_260
        {
            get; set;
        }
        /// <summary>
        ///开始320mm级单坯轧制重量上限
        /// </summary>
        public string START_SINGLE_WEI_320
        {
            get; set;
        }
        /// <summary>
        ///结束320mm级单坯轧制重量上限
        /// </summary>
        public string END_SINGLE_WEI_320
        {
            get; set;
        }
    }
}
