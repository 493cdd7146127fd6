using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 适用项目参数设定
    /// </summary>
    public class ZpAplyItemQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // DateTime cannot be null, so an unset start is DateTime.MinValue.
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
		/// 适用项目
		/// </summary>
		public string APLY_ITEM { get; set; }

		/// <summary>
		///  业务范围
		/// </summary>
		public string BIZ_AREA
        {
            get; set;
        }

        /// <summary>
        /// 数据表ID
        /// </summary>
        public string TABLE_ID
        {
            // TABLE_ID is free text and is null when not supplied.
            get; set;
        }

        /// <summary>
        /// 顺序
        /// </summary>
        public string START_SEQ
        {
            // START_SEQ and END_SEQ are strings, so compared as text, "10" comes before "9".
            get; set;
        }
        /// <summary>
        /// 顺序
        /// </summary>
        public string END_SEQ
        {
            get; set;
        }

        /// <summary>
        /// 适用项目名称
        /// </summary>
        public string APLY_ITEM_NAME
        {
            get; set;
        }

        /// <summary>
        ///  适用项目说明
        /// </summary>
        public string APLY_ITEM_DESC
        {
            get; set;
        }
    }
}
