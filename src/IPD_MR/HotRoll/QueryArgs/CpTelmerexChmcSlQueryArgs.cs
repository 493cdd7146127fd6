using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 成分标准Q
    /// </summary>
    public class CpTelmerexChmcSlQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // DateTime is a value type, so an unset start time is DateTime.MinValue and never
            // null.
            get; set;
        }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime END_TIME
        {
            // Nothing here keeps END_TIME at or after START_TIME.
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
        /// STEEL_GRD_DETAIL
        /// </summary>
        public string STEEL_GRD_DETAIL
        {
            get; set;
        }
        /// <summary>
        /// STL_SEQ
        /// </summary>
        public string STL_SEQ
        {
            get; set;
        }

        /// <summary>
        /// STDSPEC
        /// </summary>
        public string STDSPEC
        {
            get; set;
        }

        /// <summary>
        /// THK_MIN
        /// </summary>
        public string THK_MIN
        {
            // THK_MIN and THK_MAX are free text. This class does no parsing and no ordering check
            // on them.
            get; set;
        }

        /// <summary>
        /// THK_MAX
        /// </summary>
        public string THK_MAX
        {
            get; set;
        }
       
        /// <summary>
        /// STLGRD_FL
        /// </summary>
        public string STLGRD_FL
        {
            get; set;
        }

        /// <summary>
        /// ZZ_PLT
        /// </summary>
        public string ZZ_PLT
        {
            // ZZ_PLT and ZZ_PLT_DESP are separate strings, and setting one does not set the other.
            get; set;
        }

        /// <summary>
        /// ZZ_PLT_DESP
        /// </summary>
        public string ZZ_PLT_DESP
        {
            get; set;
        }
    }
}
