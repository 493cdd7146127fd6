/*
 * Exposes four HTTP POST endpoints under ipd/ipdMr/stdMgt that list, add, update and delete rows
 * of the MOLD_LIFE table. Each one builds its SQL text by hand, quoting string values through
 * SqlText, and runs it on an IDbContext taken from ObjectContainer under the key "db". Every
 * endpoint returns a RequestEntity whose code is "1" or "0" and whose msg carries the user-facing
 * message. Add and update both run the same field checks and reject any row whose four data
 * columns exactly match an existing row; update and delete find their target by PK.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.StdMgt;
using dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.StdMgt
{
    [RoutePrefix("ipd/ipdMr")]
    public class MoldLifeController : ApiController
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. A'B
        /// becomes A''B; a null value yields null, which interpolates as empty text.
        /// </summary>
        private static string SqlText(object value)
        {
            return value?.ToString().Replace("'", "''");
        }

        [HttpPost]
        [Route("stdMgt/getMoldLife")]
        public RequestEntity GetMoldLife(MoldLifeQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder selectStr = new StringBuilder();
            DataTable resTable = new DataTable();
            // The stored date and time strings are concatenated and parsed with to_date so
            // INS_DATE and UPD_DATE come back as real dates; WHERE 1=1 lets every optional filter
            // start with AND.
            selectStr.AppendLine($"SELECT PK,PRC_LINE,SECTION_THICK,REPLACE_TIME,DURATION,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP FROM MOLD_LIFE WHERE 1=1");
            // With null arguments no filter is added, so the query returns the whole table.
            if (queryArgs != null)
            {
                //机号
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    selectStr.AppendLine($" AND PRC_LINE LIKE '%{SqlText(queryArgs.PRC_LINE)}%'");
                //更换次数
                if (!string.IsNullOrWhiteSpace(queryArgs.REPLACE_TIME))
                    selectStr.AppendLine($" AND REPLACE_TIME LIKE '%{SqlText(queryArgs.REPLACE_TIME)}%'");
                // The thickness bounds are added without quotes and only when IsNumber accepts
                // them; both are inclusive, e.g. START 100 and END 250 give SECTION_THICK >=100
                // AND SECTION_THICK <=250.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SECTION_THICK) && CommonUtils.IsNumber(queryArgs.START_SECTION_THICK))
                    selectStr.AppendLine($@" AND SECTION_THICK  >={queryArgs.START_SECTION_THICK}");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_SECTION_THICK) && CommonUtils.IsNumber(queryArgs.END_SECTION_THICK))
                    selectStr.AppendLine($@" AND SECTION_THICK  <={queryArgs.END_SECTION_THICK}");

                // Duration, like line and replace count, is a substring match, so 12 also matches
                // 120 and 312.
                if (!string.IsNullOrWhiteSpace(queryArgs.DURATION))
                    selectStr.AppendLine($@" AND DURATION LIKE '%{SqlText(queryArgs.DURATION)}%'");
                // The time bounds compare against the same concatenated insert timestamp; a blank
                // value or one equal to the literal shown counts as no bound. The text must follow
                // the yyyy-mm-dd hh24:mi:ss layout for to_date to parse it.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    selectStr.AppendLine($@" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('{CommonUtils.ObjectToStr(queryArgs.START_TIME)}','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    selectStr.AppendLine($@" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('{CommonUtils.ObjectToStr(queryArgs.END_TIME)}','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                // The context is created per request and disposed when the using block ends.
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended last so it comes after every WHERE condition.
                    selectStr.AppendLine($@"Order By INS_DATE DESC");
                    // The same SQL runs twice: the DataTable only supplies the row count, and the
                    // typed query fills data.
                    resTable = db.Query(selectStr.ToString());
                    requestEntity.data = db.Query<MOLD_LIFE>(selectStr.ToString());
                    // An empty result still returns code "1" with a "no data found" message; only
                    // an exception returns "0".
                    if (resTable.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while querying lands here, is logged with its exception, and is
                // reported as a database error with code "0".
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetMoldLife 报错 : ", ex);
            }

            return requestEntity;
        }

        [HttpPost]
        [Route("stdMgt/addMoldLife")]
        public RequestEntity AddMoldLife(MOLD_LIFE insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder selectStr = new StringBuilder();
            DateTime currentNow = DateTime.Now;
            try
            {
                // Checks run in order and the first failure returns code "0": line must be exactly
                // one character, thickness at most six characters and numeric, replace count at
                // most six, duration at most eight. A null model throws here and is reported as a
                // database error.
                if (string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1)
                {
                    requestEntity.msg = $"机号不可为空且长度不可超过1！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (string.IsNullOrEmpty(insertModel.SECTION_THICK) || insertModel.SECTION_THICK.Length > 6 || !CommonUtils.IsNumber(insertModel.SECTION_THICK))
                {
                    requestEntity.msg = $"结晶器断面厚度不可为空长度不可超过6且必须是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (string.IsNullOrEmpty(insertModel.REPLACE_TIME) || insertModel.REPLACE_TIME.Length > 6)
                {
                    requestEntity.msg = $"更换次数不可为空长度不可超过6！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (string.IsNullOrEmpty(insertModel.DURATION) || insertModel.DURATION.Length > 8)
                {
                    requestEntity.msg = $"使用时长不可为空长度不可超过8！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                // A row with the same line, thickness, replace count and duration, all compared
                // exactly, counts as a duplicate.
                selectStr.AppendLine($@"SELECT * FROM MOLD_LIFE WHERE 1=1 ");
                selectStr.AppendLine($@"AND PRC_LINE = '{SqlText(insertModel.PRC_LINE)}' AND SECTION_THICK = '{SqlText(insertModel.SECTION_THICK)}' AND REPLACE_TIME = '{SqlText(insertModel.REPLACE_TIME)}' AND DURATION = '{SqlText(insertModel.DURATION)}' ");
                // The date is stored as eight digits and the time as six, e.g. 14:05:09 becomes
                // 140509.
                insertModel.INS_DATE = currentNow.ToString("yyyyMMdd");
                insertModel.INS_TIME = currentNow.ToString("HHmmss");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    DataTable chkData = db.Query(selectStr.ToString());
                    if (chkData.Rows.Count > 0)
                    {
                        requestEntity.msg = $"数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // If Insert reports zero rows, no msg or code is set and the caller gets
                    // RequestEntity's default values.
                    int proc = db.Insert<MOLD_LIFE>(insertModel);
                    if (proc > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddMoldLife 报错 : ", ex);
            }

            return requestEntity;
        }

        [HttpPost]
        [Route("stdMgt/updMoldLife")]
        public RequestEntity UpdMoldLife(IList<MOLD_LIFE> requestData)
        {
            RequestEntity requestEntity = new RequestEntity();
            DataTable chkData = new DataTable();
            StringBuilder selectStr = new StringBuilder();
            DateTime currentNow = DateTime.Now;

            // The update stamp is set before validation, with the same date and time formats as
            // the insert stamp.
            requestData[1].UPD_DATE = currentNow.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = currentNow.ToString("HHmmss");

            // The same four checks as AddMoldLife, applied to element 1.
            if (string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1)
            {
                requestEntity.msg = $"机号不可为空且长度不可超过1！";
                requestEntity.code = "0";
                return requestEntity;
            }

            if (string.IsNullOrEmpty(requestData[1].SECTION_THICK) || requestData[1].SECTION_THICK.Length > 6 || !CommonUtils.IsNumber(requestData[1].SECTION_THICK))
            {
                requestEntity.msg = $"结晶器断面厚度不可为空长度不可超过6且必须是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }

            if (string.IsNullOrEmpty(requestData[1].REPLACE_TIME) || requestData[1].REPLACE_TIME.Length > 6)
            {
                requestEntity.msg = $"更换次数不可为空长度不可超过6！";
                requestEntity.code = "0";
                return requestEntity;
            }

            if (string.IsNullOrEmpty(requestData[1].DURATION) || requestData[1].DURATION.Length > 8)
            {
                requestEntity.msg = $"使用时长不可为空长度不可超过8！";
                requestEntity.code = "0";
                return requestEntity;
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The duplicate check ignores PK, so resubmitting a row's own unchanged values
                    // also returns the "already exists" message.
                    selectStr.AppendLine($@"SELECT * FROM MOLD_LIFE WHERE 1=1 ");
                    selectStr.AppendLine($@"AND PRC_LINE = '{SqlText(requestData[1].PRC_LINE)}' AND SECTION_THICK = '{SqlText(requestData[1].SECTION_THICK)}' AND REPLACE_TIME = '{SqlText(requestData[1].REPLACE_TIME)}' AND DURATION = '{SqlText(requestData[1].DURATION)}'  ");
                    chkData = db.Query(selectStr.ToString());

                    if (chkData.Rows.Count > 0)
                    {
                        requestEntity.msg = $"数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                    }
                    else
                    {
                        // Only the four data columns and the UPD fields are written; zero affected
                        // rows, e.g. a PK that matches nothing, returns code "0" with a "no
                        // change" message.
                        int proc = db.Execute("UPDATE MOLD_LIFE SET " + $" PRC_LINE = '{SqlText(requestData[1].PRC_LINE)}' , SECTION_THICK = '{SqlText(requestData[1].SECTION_THICK)}' , REPLACE_TIME = '{SqlText(requestData[1].REPLACE_TIME)}' , DURATION = '{SqlText(requestData[1].DURATION)}'  , UPD_DATE = '{SqlText(requestData[1].UPD_DATE)}',UPD_TIME='{SqlText(requestData[1].UPD_TIME)}',UPD_EMP = '{SqlText(requestData[1].UPD_EMP)}' " + $"WHERE  PK = '{SqlText(requestData[0].PK)}'  ");
                        if (proc > 0)
                        {
                            requestEntity.msg = "操作成功";
                            requestEntity.code = "1";
                        }
                        else
                        {
                            requestEntity.msg = $"数据未发生改变，请确认后重试！";
                            requestEntity.code = "0";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdMoldLife 报错", ex);
            }

            return requestEntity;
        }

        [HttpPost]
        [Route("stdMgt/delMoldLife")]
        public RequestEntity DelMoldLife(MOLD_LIFE delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder selectStr = new StringBuilder();
            try
            {
                // WHERE 1=1 keeps the same AND-append pattern as the other queries.
                selectStr.AppendLine($"DELETE FROM MOLD_LIFE WHERE 1=1 ");
                selectStr.AppendLine($"AND PK = '{SqlText(delModel.PK)}'  ");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.Execute(selectStr.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelMoldLife 报错", ex);
            }

            return requestEntity;
        }
    }
}
