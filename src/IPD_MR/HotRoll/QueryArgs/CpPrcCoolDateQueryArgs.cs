using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 集成热轧工艺设定数据查询对象
    /// </summary>
    public class CpPrcCoolDateQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // DateTime cannot be null, so an unset start reads as DateTime.MinValue.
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
        /// PLT
        /// </summary>
        public string PLT
        {
            get; set;
        }
        /// <summary>
        /// SLAB_MIN_THK
        /// </summary>
        public string SLAB_MIN_THK
        {
            // The thickness bounds are strings. An empty string and null are different values, and
            // this class checks neither.
            get; set;
        }
        /// <summary>
        /// SLAB_MAX_THK
        /// </summary>
        public string SLAB_MAX_THK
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
        /// PROD_MIN_THK
        /// </summary>
        public string PROD_MIN_THK
        {
            get; set;
        }

        /// <summary>
        /// PROD_MAX_THK
        /// </summary>
        public string PROD_MAX_THK
        {
            get; set;
        }

        /// <summary>
        /// START_SLAB_COOL_TIME
        /// </summary>
        public string START_SLAB_COOL_TIME
        {
            // The cooling time range is text. START and END are independent, and no ordering
            // between them is enforced.
            get; set;
        }
        /// <summary>
        /// END_SLAB_COOL_TIME
        /// </summary>
        public string END_SLAB_COOL_TIME
        {
            get; set;
        }
    }
}
