/*
 * Groups query inputs: a DateTime window, three text fields and a pair of start and end sequence
 * strings.
 */
using System;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt.QueryArgs
{
    public class CpTelmerexChmcQueryArgs
    {
        /// <summary>
        /// DateTime is non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public  DateTime  START_TIME { get; set; }
        public  DateTime  END_TIME { get; set; }
        public string STLGRD { get; set; }
        public string STLGRD_GRP { get; set; }
        public string STEEL_GRD_DETAIL { get; set; }
        public string START_STL_SEQ { get; set; }
        public string END_STL_SEQ { get; set; }

    }
}
