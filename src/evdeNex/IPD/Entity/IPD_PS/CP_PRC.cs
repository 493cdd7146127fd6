/*
 * Declares an empty serializable type bound to the CP_PRC table.
 */
using SOA.Persistent;
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
	[Serializable]
	[Table("CP_PRC")]
	[JsonObject]
	public class CP_PRC
	{
		
	}
}
