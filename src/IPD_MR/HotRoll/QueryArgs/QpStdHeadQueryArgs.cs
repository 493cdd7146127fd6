using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 质量标准总表查询对象
    /// </summary>
    public class QpStdHeadQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // DateTime is a value type, so an unset start is DateTime.MinValue rather than null.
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
        /// 标准
        /// </summary>
        public string STDSPEC
        {
            // Every filter field below is a string and defaults to null when the caller leaves it
            // out.
            get; set;
        }
        /// <summary>
        /// 标准年号
        /// </summary>
        public string STDSPEC_YY
        {
            get; set;
        }
        /// <summary>
        /// 标准英文名称
        /// </summary>
        public string STDSPEC_NAME_ENG
        {
            get; set;
        }
        /// <summary>
        /// 标准中文名称
        /// </summary>
        public string STDSPEC_NAME_CHN
        {
            get; set;
        }
        /// <summary>
        /// 熔炼化学成分版本
        /// </summary>
        public string STDSPEC_CHR_CD
        {
            get; set;
        }
        /// <summary>
        /// 执行标准效力类型
        /// </summary>
        public string DEV_STD_CD
        {
            get; set;
        }
        /// <summary>
        /// 比重开始数值MAX
        /// </summary>
        public string START_GRAVITY
        {
            // START_GRAVITY and END_GRAVITY are text, and no check keeps the start at or below the
            // end.
            get; set;
        }
        /// <summary>
        /// 比重结束数值
        /// </summary>
        public string END_GRAVITY
        {
            get; set;
        }
        /// <summary>
        /// 标准默认钢种
        /// </summary>
        public string STDSPEC_STLGRD
        {
            get; set;
        }
        /// <summary>
        /// 证书内容
        /// </summary>
        public string CERT_TYPE
        {
            get; set;
        }
        /// <summary>
        /// 标准适用原料种类 
        /// </summary>
        public string STDSPEC_ORG_KND
        {
            get; set;
        }
        /// <summary>
        /// 标准适用钢种类别
        /// </summary>
        public string STDSPEC_KND
        {
            get; set;
        }
        /// <summary>
        /// 开始喷印信息栏数
        /// </summary>
        public string START_PAINTNUM
        {
            // The paint count bounds are strings, so an unset bound is null, not zero.
            get; set;
        }
        /// <summary>
        /// 结束喷印信息栏数
        /// </summary>
        public string END_PAINTNUM
        {
            get; set;
        }
        /// <summary>
        /// 印章名称
        /// </summary>
        public string STDSPEC_STAMP
        {
            get; set;
        }
        /// <summary>
        /// A级钢比重开始数值MAX
        /// </summary>
        public string START_GRAVITY_A
        {
            // The grade A and grade B bounds are separate pairs from START_GRAVITY/END_GRAVITY.
            // Setting the general pair leaves these null.
            get; set;
        }
        /// <summary>
        /// A级钢比重结束数值
        /// </summary>
        public string END_GRAVITY_A
        {
            get; set;
        }
        /// <summary>
        /// B级钢比重开始数值MAX
        /// </summary>
        public string START_GRAVITY_B
        {
            // The B pair is independent of the A pair.
            get; set;
        }
        /// <summary>
        /// B级钢比重结束数值
        /// </summary>
        public string END_GRAVITY_B
        {
            get; set;
        }
        /// <summary>
        /// 大类编号
        /// </summary>
        public string MAIN_CLASS_NO
        {
            // The class, department and group numbers are held as text, so any leading zeros are
            // kept exactly as given.
            get; set;
        }
        /// <summary>
        /// 小类编号
        /// </summary>
        public string SUB_CLASS_NO
        {
            get; set;
        }
        /// <summary>
        /// 部门_编号
        /// </summary>
        public string DEPART_NO
        {
            get; set;
        }
        /// <summary>
        /// 小组编号
        /// </summary>
        public string GROUP_NO
        {
            get; set;
        }
    }
}
