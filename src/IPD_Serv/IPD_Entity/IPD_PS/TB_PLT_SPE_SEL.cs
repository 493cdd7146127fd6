/*
 * Extends TB_PLT_SPE with three string properties: STLGRD, SPECIFICATION and CUR_INV.
 */
namespace dorrodor.IPD.Entity.IPD_PS
{
	public class TB_PLT_SPE_SEL : TB_PLT_SPE
	{
		public string STLGRD { get; set; }
		
		public string SPECIFICATION { get; set; }
		
		public string CUR_INV { get; set; }
	}
}
