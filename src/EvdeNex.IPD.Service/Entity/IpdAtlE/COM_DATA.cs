/*
 * Holds one record of string properties. Each property pairs a Persistent attribute, whose
 * argument repeats the property name, with a System.ComponentModel DisplayName label that
 * components reading that metadata show instead of the name.
 */
namespace dorrodor.IPD.Entity.IpdPs
{
	/// <summary>
	/// The class has no constructor or logic, so every property stays null until set. Every value,
	/// numeric-looking ones included, is a string that callers must parse themselves.
	/// </summary>
	public class COM_DATA
	{
		/// <summary>
		/// The Persistent argument is a separate literal, so renaming a property leaves that
		/// argument unchanged unless it is edited too.
		/// </summary>
		[SOA.Persistent.Persistent("PLATE_NO")]
		[System.ComponentModel.DisplayName("钢板号")]
		public string PLATE_NO
		{ get; set; }
		[SOA.Persistent.Persistent("ORD_NO")]
		[System.ComponentModel.DisplayName("订单号")]
		public string ORD_NO
		{ get; set; }
		[SOA.Persistent.Persistent("ORD_ITEM")]
		[System.ComponentModel.DisplayName("订单明细号")]
		public string ORD_ITEM
		{ get; set; }
		[SOA.Persistent.Persistent("NULL_FULL")]
		[System.ComponentModel.DisplayName("完全替代未找到信息")]
		public string NULL_FULL
		{ get; set; }
		[SOA.Persistent.Persistent("NULL_PART")]
		[System.ComponentModel.DisplayName("部分替代未找到信息")]
		public string NULL_PART
		{ get; set; }
		[SOA.Persistent.Persistent("STDSPEC")]
		[System.ComponentModel.DisplayName("标准")]
		public string STDSPEC
		{ get; set; }
		/// <summary>
		/// From here on the attribute arguments keep the mixed-case spelling of their properties,
		/// unlike the upper-case ones above.
		/// </summary>
		[SOA.Persistent.Persistent("Rate")]
		[System.ComponentModel.DisplayName("百分率")]
		public string Rate
		{ get; set; }
		[SOA.Persistent.Persistent("Heat")]
		[System.ComponentModel.DisplayName("热处理")]
		public string Heat
		{ get; set; }
		[SOA.Persistent.Persistent("Flaw")]
		[System.ComponentModel.DisplayName("探伤")]
		public string Flaw
		{ get; set; }
		[SOA.Persistent.Persistent("Cut")]
		[System.ComponentModel.DisplayName("切边")]
		public string Cut
		{ get; set; }
		[SOA.Persistent.Persistent("Phy")]
		[System.ComponentModel.DisplayName("物理特性")]
		public string Phy
		{ get; set; }
		[SOA.Persistent.Persistent("Chem")]
		[System.ComponentModel.DisplayName("化学特性")]
		public string Chem
		{ get; set; }
		[SOA.Persistent.Persistent("War")]
		[System.ComponentModel.DisplayName("仓库")]
		public string War
		{ get; set; }
		[SOA.Persistent.Persistent("Thk")]
		[System.ComponentModel.DisplayName("厚度公差")]
		public string Thk
		{ get; set; }
	}
}
