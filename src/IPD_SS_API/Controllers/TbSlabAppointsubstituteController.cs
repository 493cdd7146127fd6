/*
 * Serves the slab substitution records over Web API: a filtered query, a batch insert and a slab
 * lookup, each answering with a RequestEntity whose code is "1" on success and "0" on failure. The
 * query and the insert take a context from ObjectContainer under the "db" key and dispose of it
 * when done. The insert checks each row with ParameterCalibration, which writes its error text
 * into the same result object the action returns. Database exceptions are caught, logged and
 * turned into a generic error message rather than rethrown.
 */
using dorrodor.IPD.Entity.IpdPs;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Service.IPD_SS;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        public static decimal ConverDataToDecimal(object obj)
        {
            // A null value maps to 0. Any other value goes straight to Convert.ToDecimal, so
            // values it cannot convert still throw.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(obj);
            }
        }

        /// <summary>
        /// Returns false at the first failing check and fills result's msg and code, so the caller
        /// can return result unchanged. ORD_ITEM is checked before ORD_NO, so when both are too
        /// long only the item message is reported.
        /// </summary>
        public bool ParameterCalibration(TB_SLAB_APPOINTSUBSTITUTE cncs, RequestEntity result)
        {
            if (CommonUtils.GetLength(cncs.ORD_ITEM) > 100)
            {
                result.msg = "订单探项次号不可超过100！";
                result.code = "0";
                return false;
            }
            else if (CommonUtils.GetLength(cncs.ORD_NO) > 100)
            {
                result.msg = "订单长度不可超过100！";
                result.code = "0";
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 查询立指定代用信息的方法，主键：板ID，订单号，订单项次 
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("GetTbSlabAS")]
        public RequestEntity GetTbSlabAS(TB_SLAB_APPOINTSUBSTITUTE query)
        {
            var result = new RequestEntity();
            var sql = new StringBuilder();
            var dt = new DataTable();



            sql.AppendLine("SELECT SLAB_NO, ORD_NO, ORD_ITEM,  REMARKS, to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  TB_SLAB_APPOINTSUBSTITUTE WHERE 1 = 1 ");

            // With a null query no filters are added, and every row comes back.
            if (query != null)
            {
                // Each filter is a substring match. Single quotes are doubled so the value stays
                // inside the SQL literal, and blank or whitespace-only fields add no condition.
                if (!string.IsNullOrWhiteSpace(query.SLAB_NO))
                    sql.AppendLine(" AND SLAB_NO LIKE '%" + query.SLAB_NO.Replace("'", "''") + "%'");
                if (!string.IsNullOrWhiteSpace(query.ORD_NO))
                    sql.AppendLine(" AND ORD_NO LIKE '%" + query.ORD_NO.Replace("'", "''") + "%'");
                if (!string.IsNullOrWhiteSpace(query.ORD_ITEM))
                    sql.AppendLine(" AND ORD_ITEM LIKE '%" + query.ORD_ITEM.Replace("'", "''") + "%'");

            }
            try
            {
                using (var dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sql.AppendLine("Order By INS_DATE DESC  ");
                    dt = dc.Query(sql.ToString());
                    // An empty result still reports code "1", with a not-found message and no
                    // data, so callers must check data rather than code.
                    if (dt.Rows.Count > 0)
                    {
                        result.data = dt;
                        result.msg = "操作成功！";
                        result.code = "1";
                    }
                    else
                    {
                        result.msg = "未找到查询所需数据！";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetTbUstFl 报错", ex);
            }
            return result;
        }

        /// <summary>
        /// 新增指定代用信息的方法
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbSlabAS")]
        public RequestEntity AddTbSlabAS(IList<TB_SLAB_APPOINTSUBSTITUTE> insertModel)
        {
            var result = new RequestEntity();
            // One timestamp is taken before the loop, so every row in the batch gets the same
            // insert and update date and time.
            var dtTime = DateTime.Now;
            try
            {
                var isS = true;

                using (var dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // All rows share one transaction: a failed check or a failed insert rolls back
                    // every row already inserted in this call.
                    dc.BeginTransaction();
                    //循环插入 
                    foreach (var v in insertModel)
                    {
                        //null 则跳过
                        if (string.IsNullOrEmpty(v.ORD_NO) || string.IsNullOrEmpty(v.ORD_ITEM))
                        {
                            // Rows missing either key part are skipped silently. If every row is
                            // skipped, the loop ends with isS still true and the call commits and
                            // reports success.
                            continue;
                        }

                        if (!ParameterCalibration(v, result))
                        {
                            dc.Rollback();
                            return result;
                        }

                        v.ORD_NO = v.ORD_NO.Trim();
                        v.SLAB_NO = v.SLAB_NO.Trim();
                        // Pads the item to three digits, so "5" becomes "005", while "1234" stays
                        // unchanged.
                        v.ORD_ITEM = v.ORD_ITEM.ToString().PadLeft(3, '0');
                        v.INS_DATE = dtTime.ToString("yyyyMMdd");
                      
                        v.INS_TIME = dtTime.ToString("HHmmss");
                        v.UPD_DATE = dtTime.ToString("yyyyMMdd");
                        v.UPD_TIME = dtTime.ToString("HHmmss");

                        // An insert that affects zero rows stops the loop. The remaining rows are
                        // not tried.
                        if (dc.Insert(v) == 0)
                        {
                            isS = false;
                            break;
                        }
                    }

                    if (isS)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";

                        dc.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dc.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddTbSlabAS 报错 : ", ex);
                // If the exception text contains this code, the message is replaced with the
                // duplicate-insert text. Otherwise the generic database error message stays.
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }

            return result;
        }

        /// <summary>
        /// 查询板坯信息的方法
        /// </summary>
        /// <param name="tB_SLAB"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getTbSlabInfo")]
        public RequestEntity getTbSlabInfo(TB_SLAB_QUERY tB_SLAB)
        {
            var result = new RequestEntity();
            var sql = new StringBuilder();
            var dt = new DataTable();

            try
            {
                // The payload is whatever GetSlabInfo returns. Any exception it raises is reported
                // as a database error with code "0".
                result.data = GetSlabInfo(tB_SLAB);
                result.msg = "操作成功！";
                result.code = "1";
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetSurplusMaterials 报错 : ", ex);
            }
            return result;
        }
    }
}
