/*
 * Wraps one settable string, so any time format passes unchecked.
 */
namespace dorrodor.IPD.Entity.IPD_PS
{
    public class TimerEntity
    {
        //结束时间
        public string EndTimer { get; set; }
    }
}
