/*
 * Holds one message row of a queue table: the message's time and serial number, its queue, its
 * payload, and a status with processing time and error note. Every field is a string and the class
 * adds no logic.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IpdPs
{
	[JsonObject]
	[Serializable ]
	/// <summary>
	///  对象Entity:
	///  表名：TBDIPDO
	///  属性省略
	/// </summary>
	[Table("TBDIPDO")]
	public class TBDIPDO
	{

		/// <summary>
		/// Kept as a string, so sorting on it compares text. Millisecond counts of equal length
		/// sort in time order; counts of unequal length do not.
		/// </summary>
		[Persistent("TIMESTAMP"), DisplayName("1970.1.1 8:00:00 至当前时间的毫秒数")]
		public string TIMESTAMP { get; set; }
		[Persistent("SERIALNO"), DisplayName("默认0，对于TIMESTAMP:重复时的区分号")]
		public string SERIALNO { get; set; }
		[Persistent("QUEUEID"), DisplayName("主键，BKDYC0001 ，有时序先后顺序的必须用同一个QUEUEID")]
		public string QUEUEID { get; set; }
		[Persistent("HEADER"), DisplayName("未使用")]
		public string HEADER { get; set; }
		[Persistent("DATA"), DisplayName("前10位记录FORMID(例如：BKD001/BKD002)")]
		public string DATA { get; set; }
		[Persistent("STATUS"), DisplayName("发送方写入N，读取成功后变0，异常变1")]
		public string STATUS { get; set; }
		[Persistent("PROCESSTIME"), DisplayName("读取时间")]
		public string PROCESSTIME { get; set; }
		[Persistent("DESCRIPTION"), DisplayName("读取异常备注")]
		public string DESCRIPTION { get; set; }
	}
}
