/*
 * Exposes HTTP POST endpoints under ipd/AipdSS that read and update three slab configuration rule
 * sets, C1, C2 and C3, through one shared service instance. Each read puts the service result into
 * the data field of a RequestEntity. Each update first fetches the stored record matching the
 * submitted rule and compares a fixed set of fields. It then writes the submitted record whether
 * or not anything differed, and returns code "2" when nothing differed or "1" otherwise. An
 * exception inside an action is logged and returned as code "0" with a database error message
 * instead of escaping the action.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Service.IPD_PS;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    /// <summary>
    /// 逻辑配置板坯trim和取样规则的Controller
    /// </summary>
    [RoutePrefix("ipd/AipdSS")]
    public class SlabConfigController : ApiController
    {

        /// <summary>
        /// Named after the declaring type and shared by every action. The Update and Get actions
        /// log under their own method name or a fixed label.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created once per application domain and shared by all requests. Web API builds a new
        /// controller for each request, so this static field is the only state that outlives one
        /// call.
        /// </summary>
        private static SurMatSubService SerSurMatSubService = new SurMatSubService();

        /// <summary>
        /// 修改板坯配置规则C1
        /// </summary>
        /// <param name="prTBSubRules"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTBPSConfC1")]
        public RequestEntity UpdateTBPSConfC1(TB_SLAB_CONFIG_C1 prTBSubRules)
        {
            // Every exit path returns this object, with code and msg set to one of three outcomes:
            // "1" success, "2" unchanged, "0" failure.
            RequestEntity requestEntity = new RequestEntity();
            try
            {
                // The submitted entity doubles as the lookup argument, and only element [0] of the
                // result is compared. If the list is empty, the index throws, no update runs, and
                // the catch returns code "0".
                IList<TB_SLAB_CONFIG_C1> beforeArgs = SerSurMatSubService.GetTBSLABRulesC1(prTBSubRules);
                //对比修改前后信息，
                if (beforeArgs[0].ID == prTBSubRules.ID && beforeArgs[0].LOOP_CYC == prTBSubRules.LOOP_CYC
                    && beforeArgs[0].ORD_DAYS_DIFF == prTBSubRules.ORD_DAYS_DIFF && beforeArgs[0].PLATE_DAYS_DIFF == prTBSubRules.PLATE_DAYS_DIFF
                    && beforeArgs[0].SUB_RATE == prTBSubRules.SUB_RATE && beforeArgs[0].SPLITTING_LEN == prTBSubRules.SPLITTING_LEN && beforeArgs[0].SUB_RATE_SPEC == prTBSubRules.SUB_RATE_SPEC)
                {
                    // The record is written even when every compared field matches. The only
                    // difference from the changed path is the "2" code and its no-change message.
                    SerSurMatSubService.UpdateTbSLABConfC1(prTBSubRules);
                    requestEntity.msg = "数据未变更无需确认";
                    // Example: resubmitting the stored LOOP_CYC, ORD_DAYS_DIFF, PLATE_DAYS_DIFF,
                    // SUB_RATE, SPLITTING_LEN and SUB_RATE_SPEC with the same ID gives "2".
                    // Changing only SPLITTING_LEN fails the comparison and gives "1".
                    requestEntity.code = "2";
                    return requestEntity;
                }
                // Reached when at least one compared field differs from the stored record.
                SerSurMatSubService.UpdateTbSLABConfC1(prTBSubRules);
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
            }
            catch (Exception ex)
            {
                // Any exception maps here, whether it comes from the lookup, the [0] index or the
                // update, so the message does not prove the database failed.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdateTBPSConfC1 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 获取板坯配置规则C1
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetTBPSConfC1")]
        public RequestEntity GetTBPSConfC1()
        {
            RequestEntity requestEntity = new RequestEntity();
            try
            {
                // Unlike the lookup inside the update action, this call takes no argument, and
                // whatever it returns is passed to the caller unchanged in data.
                requestEntity.data = SerSurMatSubService.GetTBSLABRulesC1();
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return requestEntity;
        }
        /// <summary>
        /// 修改板坯配置规则C2
        /// </summary>
        /// <param name="prTBSubRules"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTBPSConfC2")]
        public RequestEntity UpdateTBPSConfC2(TB_SLAB_CONFIG_C2 prTBSubRules)
        {
            RequestEntity requestEntity = new RequestEntity();
            try
            {
                // Same flow as C1, comparing the same seven fields against the stored C2 record.
                IList<TB_SLAB_CONFIG_C2> beforeArgs = SerSurMatSubService.GetTBSLABRulesC2(prTBSubRules);
                //对比修改前后信息，
                if (beforeArgs[0].ID == prTBSubRules.ID && beforeArgs[0].LOOP_CYC == prTBSubRules.LOOP_CYC
                    && beforeArgs[0].ORD_DAYS_DIFF == prTBSubRules.ORD_DAYS_DIFF && beforeArgs[0].PLATE_DAYS_DIFF == prTBSubRules.PLATE_DAYS_DIFF
                    && beforeArgs[0].SUB_RATE == prTBSubRules.SUB_RATE && beforeArgs[0].SPLITTING_LEN == prTBSubRules.SPLITTING_LEN && beforeArgs[0].SUB_RATE_SPEC == prTBSubRules.SUB_RATE_SPEC)
                {
                    // Writes even though the compared fields are unchanged, then reports code "2".
                    SerSurMatSubService.UpdateTbSLABConfC2(prTBSubRules);
                    requestEntity.msg = "数据未变更无需确认";
                    requestEntity.code = "2";
                    return requestEntity;
                }
                SerSurMatSubService.UpdateTbSLABConfC2(prTBSubRules);
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdateTBPSConfC2 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 获取板坯配置规则C2
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetTBPSConfC2")]
        public RequestEntity GetTBPSConfC2()
        {
            RequestEntity requestEntity = new RequestEntity();
            try
            {
                // Returns the C2 rule data as the service provides it. A thrown error leaves data
                // unset and gives code "0".
                requestEntity.data = SerSurMatSubService.GetTBSLABRulesC2();
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 修改板坯配置规则C3
        /// </summary>
        /// <param name="prTBSubRules"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTBPSConfC3")]
        public RequestEntity UpdateTBPSConfC3(TB_SLAB_CONFIG_C3 prTBSubRules)
        {
            RequestEntity requestEntity = new RequestEntity();
            try
            {
                // C3 compares a different field set: effective width and length limits, two extra
                // rates, MAX_RATIO and DIR_MAX_LEN. PLATE_DAYS_DIFF, SPLITTING_LEN and
                // SUB_RATE_SPEC are not part of this comparison.
                IList<TB_SLAB_CONFIG_C3> beforeArgs = SerSurMatSubService.GetTBSLABRulesC3(prTBSubRules);
                //对比修改前后信息，
                if (beforeArgs[0].ID == prTBSubRules.ID && beforeArgs[0].LOOP_CYC == prTBSubRules.LOOP_CYC
                    && beforeArgs[0].ORD_DAYS_DIFF == prTBSubRules.ORD_DAYS_DIFF && beforeArgs[0].SUB_RATE == prTBSubRules.SUB_RATE && beforeArgs[0].EFF_WID == prTBSubRules.EFF_WID 
                    && beforeArgs[0].EFF_LEN == prTBSubRules.EFF_LEN && beforeArgs[0].EFF_LEN_MIN == prTBSubRules.EFF_LEN_MIN && beforeArgs[0].EFF_LEN_MAX == prTBSubRules.EFF_LEN_MAX && beforeArgs[0].EFF_LEN_1 == prTBSubRules.EFF_LEN_1 && beforeArgs[0].EFF_LEN_2 == prTBSubRules.EFF_LEN_2 && beforeArgs[0].SUB_RATE1 == prTBSubRules.SUB_RATE1  && beforeArgs[0].SUB_RATE2 == prTBSubRules.SUB_RATE2 && beforeArgs[0].MAX_RATIO == prTBSubRules.MAX_RATIO && beforeArgs[0].DIR_MAX_LEN == prTBSubRules.DIR_MAX_LEN)
                {
                    // A change confined to fields outside the C3 comparison still gets written
                    // here but is reported as unchanged.
                    SerSurMatSubService.UpdateTbSLABConfC3(prTBSubRules);
                    requestEntity.msg = "数据未变更无需确认";
                    requestEntity.code = "2";
                    return requestEntity;
                }
                SerSurMatSubService.UpdateTbSLABConfC3(prTBSubRules);
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdateTBPSConfC3 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 获取板坯配置规则C3
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetTBPSConfC3")]
        public RequestEntity GetTBPSConfC3()
        {
            RequestEntity requestEntity = new RequestEntity();
            try
            {
                // Fetches the C3 rules with the same no-argument pattern as the C1 and C2 reads.
                requestEntity.data = SerSurMatSubService.GetTBSLABRulesC3();
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            // Success and failure both return through this line, so the caller always inspects
            // code rather than relying on the HTTP status.
            return requestEntity;
        }
        
    }
}
