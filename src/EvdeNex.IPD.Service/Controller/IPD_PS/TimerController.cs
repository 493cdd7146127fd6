/*
 * Exposes POST ipd/ipdPs/startTimer. It starts a thread-pool timer that calls
 * SurplusMaterialSubstitutionController.AddSupersede at once and then every minute, passing an
 * AutoResetEvent as the state. The request thread then blocks until that event is set, and only
 * then disposes the timer. StatusChecker is a separate callback helper that logs a running call
 * count.
 */
using dorrodor.IPD.Controller.IPD_PS;
using log4net;
using System;
using System.Threading;
using System.Web.Http;
using System.Reflection;
using System.Runtime.Remoting.Contexts;


namespace dorrodor.IPD.Common
{
    [RoutePrefix("ipd/ipdPs")]
    [Synchronization]
    public class TimerController : ApiController
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static SurplusMaterialSubstitutionController surplusMaterialSubstitution = new SurplusMaterialSubstitutionController();


        [HttpPost]
        [Route("startTimer")]
        public void Timers()
        {
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            TimerCallback timerDelegate = new TimerCallback(SurplusMaterialSubstitutionController.AddSupersede);
            logger.Info(string.Format("{0} Creating timer.\n", DateTime.Now.ToString("h:mm:ss.fff")));
            Timer stateTimer = new Timer(timerDelegate, autoEvent, 1000, 250);
            // Change replaces the constructor's 1000 ms delay and 250 ms period: the first call
            // comes now, then one every 60000 ms.
            stateTimer.Change(0, 1000 * 60);
            // -1 means no timeout, so the request does not return until the event is set.
            autoEvent.WaitOne(-1, false);
            stateTimer.Dispose();
            logger.Info("\nDestroying timer : 定时器已销毁, 并停止运行.");
        }
    }
    class StatusChecker
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private int invokeCount;
        private int maxCount;

        public StatusChecker(int count)
        {
            invokeCount = 0;
            maxCount = count;
        }

        public void CheckStatus(Object stateInfo)
        {
            AutoResetEvent autoEvent = (AutoResetEvent)stateInfo;
            logger.Info(string.Format("{0} Checking status {1,2}.", DateTime.Now.ToString("h:mm:ss.fff"), (++invokeCount).ToString()));
        }
    }

}
