/*
 * Holds one row of ONWAY_PLA_FUNGIBLE_SPECI, labelled cutting-capability information. Under a
 * string key PK, each row records a start store, a target store and a cutting capability, with
 * SUB_TYPE as an extra type column. Every value is a nullable string mapped to a same-named
 * column. The INS_ and UPD_ fields record the date, time and employee of entry and of change.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// ONWAY_PLA_FUNGIBLE_SPECI
    /// 切削能力信息表
    /// </summary>
    [Serializable]
    [Table("ONWAY_PLA_FUNGIBLE_SPECI")]
    [JsonObject]
    public class ONWAY_PLA_FUNGIBLE_SPECI
    {
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

        [Persistent("START_LIBRARY")]
        [DisplayName("起始库")]
        public string START_LIBRARY { get; set; }

        [Persistent("END_LIBRARY")]
        [DisplayName("目标库")]
        public string END_LIBRARY { get; set; }

        /// <summary>
        /// CUT_ABILITY is text, so any numeric meaning must be parsed by the reader.
        /// </summary>
        [Persistent("CUT_ABILITY")]
        [DisplayName("切割能力")]
        public string CUT_ABILITY { get; set; }

        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }

        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

        [Persistent("SUB_TYPE")]
        [DisplayName("修改人员")]
        public string SUB_TYPE { get; set; }

    }


}
