using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    /// <summary>
    /// 弃取试片
    /// </summary>
    public partial class SlabSubstitutionController : ApiController
    {
    }
}
