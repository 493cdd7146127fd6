using System;
using SOA.Persistent;
using System.ComponentModel;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 钢板指定信息 TB_PLATE_SPE
    /// </summary>

    [Serializable, Table("TB_PLATE_SPE"), JsonObject]
    public class TB_PLATE_SPE
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK"), DisplayName("主键")]
        public string PK { get; set; }

        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO"), DisplayName("钢板号")]
        public string PLATE_NO { get; set; }

        /// <summary>
        /// 钢板状态
        /// </summary>
        [Persistent("PLATE_FLG"), DisplayName("钢板状态")]
        public string PLATE_FLG { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Persistent("PLATE_CON"), DisplayName("备注")]
        public string PLATE_CON { get; set; }


        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE"), DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME"), DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP"), DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [Persistent("UPD_DATE"), DisplayName("更新日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 更新时刻
        /// </summary>
        [Persistent("UPD_TIME"), DisplayName("更新时刻")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 更新人员
        /// </summary>
        [Persistent("UPD_EMP"), DisplayName("更新人员")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 进程代码
        /// </summary>
        [Persistent("PROC_CD"), DisplayName("进程代码")]
        public string PROC_CD { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [Persistent("IS_DELETE"), DisplayName("是否删除")]
        public string IS_DELETE { get; set; }

    }
}
