/*
 * Pairs a CD_MANA_NO string with a QueryArgs string, both settable.
 */
namespace  dorrodor.IPD.Entity.Basic.QueryArgs
{
   public class ZpCdQueryArgs
    {
        public string CD_MANA_NO { get; set; }
        public string QueryArgs { get; set; }

    }
}
