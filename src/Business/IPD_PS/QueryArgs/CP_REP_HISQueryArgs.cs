/*
 * Bundles query filters: a start and end DateTime plus order, warehouse, plate and plant strings;
 * unset DateTimes hold DateTime.MinValue.
 */
using System;

namespace dorrodor.IPD.Entity.IPD_PS.QueryArgs
{
    public class CP_REP_HISQueryArgs
    {
        public DateTime START_TIME { get; set; }

        public DateTime END_TIME { get; set; }

        public string ORD_NO { get; set; }

        public string ORD_ITEM { get; set; }

        public string ORD_KND { get; set; }

        public string CUR_INV { get; set; }

        public string PLATE_NO { get; set; }

        public string PLT { set; get; }
    }
}
