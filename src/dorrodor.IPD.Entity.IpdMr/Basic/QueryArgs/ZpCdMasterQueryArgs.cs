/*
 * Wraps a single settable string property named QueryArgs in a class.
 */
namespace  dorrodor.IPD.Entity.Basic.QueryArgs
{
   public class ZpCdMasterQueryArgs
    {
        public string QueryArgs { get; set; }

    }
}
