using SOA.Persistent;
using System;
using Entity;
using System.Xml.Serialization;
using PersistentVariable;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
	[Serializable]
	[Table("CP_PRC")]
	[JsonObject]
	public class CP_PRC
	{
		
	}
}
