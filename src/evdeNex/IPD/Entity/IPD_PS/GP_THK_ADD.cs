/*
 * One row of the GP_THK_ADD table: an end-use code, thickness and width bounds, a thickness add
 * value, and entry and in-use fields, all held as strings.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS
{
	[Serializable]
	[Table("GP_THK_ADD")]
	public class GP_THK_ADD
	{
		
		[Persistent("ENDUSE_CD")]
		[DisplayName("用途")]
		public string ENDUSE_CD { get; set; }
		
		/// <summary>
		/// The labels make lower bounds exclusive and upper bounds inclusive, so thickness 20 fits
		/// a row from THK_MIN 10 to THK_MAX 20 but not one from 20 to 30.
		/// </summary>
		[Persistent("THK_MIN")]
		[DisplayName("厚度最小 大于")]
		public string THK_MIN { get; set; }
		
		[Persistent("THK_MAX")]
		[DisplayName("厚度最大 小于等于")]
		public string THK_MAX { get; set; }
		
		[Persistent("WID_MIN")]
		[DisplayName("宽度最小 大于")]
		public string WID_MIN { get; set; }
		
		[Persistent("WID_MAX")]
		[DisplayName("宽度最大 小于等于")]
		public string WID_MAX { get; set; }
		
		[Persistent("THK_ADD")]
		[DisplayName("厚度负加值")]
		public string THK_ADD { get; set; }
		
		[Persistent("INS_DATE")]
		[DisplayName("录入日")]
		public string INS_DATE { get; set; }
		
		[Persistent("INS_EMP")]
		[DisplayName("录入者")]
		public string INS_EMP { get; set; }
		
		[Persistent("USE_CD")]
		[DisplayName("是否再用")]
		public string USE_CD { get; set; }
    }
}
