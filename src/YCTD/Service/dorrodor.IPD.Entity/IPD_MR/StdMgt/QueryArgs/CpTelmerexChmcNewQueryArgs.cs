/*
 * Carries the filter values for one query: a DateTime window, three grade fields, and start and
 * end string bounds for STL_SEQ and STL_LQUID_TEMP.
 */
using System;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs
{
    public class CpTelmerexChmcNewQueryArgs
    {
        /// <summary>
        /// If left unset, START_TIME and END_TIME hold DateTime.MinValue, not null.
        /// </summary>
        public DateTime START_TIME { get; set; }
        public DateTime END_TIME { get; set; }
        public string STLGRD { get; set; }
        public string STLGRD_GRP { get; set; }
        public string STEEL_GRD_DETAIL { get; set; }
        public string START_STL_SEQ { get; set; }
        public string END_STL_SEQ { get; set; }
        public string STLGRD_FL { get; set; }
        public string START_STL_LQUID_TEMP { get; set; }
        public string END_STL_LQUID_TEMP { get; set; }
    }
}
