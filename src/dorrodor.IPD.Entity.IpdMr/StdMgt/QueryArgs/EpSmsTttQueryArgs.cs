/*
 * Groups query inputs: a DateTime window, four text keys and a pair of start and end NEED_TME
 * strings.
 */
using System;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt.QueryArgs
{
    public class EpSmsTttQueryArgs
    {
        /// <summary>
        /// If left unset, both times default to DateTime.MinValue, since DateTime is non-nullable.
        /// </summary>
        public DateTime START_TIME { get; set; }
        public DateTime END_TIME { get; set; }
        public string PLT { get; set; }
        public string PRC { get; set; }
        public string PRC_LINE { get; set; }
        public string STLGRD_GRP { get; set; }
        public string START_NEED_TME { get; set; }
        public string END_NEED_TME { get; set; }

    }
}
