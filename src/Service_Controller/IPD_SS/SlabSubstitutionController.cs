/*
 * Web API actions for two configuration tables (TB_OUT_CFG and TB_ONLY_TYPE) and for
 * forced-substitution records in TB_SLAB_APPOINTSUBSTITUTE, plus a builder for a fixed-width
 * outgoing message record. Every database action gets its IDbContext from ObjectContainer under
 * the key "db" and disposes it with a using block. SQL text is built by concatenation, and each
 * value goes through SqlLiteral first. Each action reports its outcome in a RequestEntity, with
 * code "1" and a success message or code "0" and a failure message. Exceptions are logged and
 * turned into that code rather than passed to the client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Text;
using Newtonsoft.Json;
using dorrodor.IPD.Entity;
using SOA.Persistent;
using dorrodor.IPD.Entity.IPD_SS;
using System.Net.WebSockets;
using log4net;
using SOA.Objects;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Service.IPD_SS;
using NPOI.SS.Formula.Functions;
using System.Diagnostics;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        #region 降级阈值 check
        /// <summary>
        /// Returns the TB_OUT_CFG rows, optionally filtered by a substring of STEEL_GRD_DETAIL. Any
        /// query error is logged and swallowed, so the caller gets an empty list and cannot tell it
        /// apart from "no rows".
        /// </summary>
        public IList<TB_OUT_CFG> GetTB_OUT_CFG(TB_SLAB_QUERY tB_SLAB)
        {
            IList<TB_OUT_CFG> ipsQualNoList = new List<TB_OUT_CFG>();
            StringBuilder sb = new StringBuilder();
            IList<TB_OUT_CFG> Model = new List<TB_OUT_CFG>();
            // "WHERE 1=1" lets the optional filter below be appended with a leading AND whether or
            // not it is present.
            sb.AppendLine(" SELECT DISTINCT * FROM  TB_OUT_CFG WHERE 1=1 ");
            // Example: STEEL_GRD_DETAIL "AB" appends "AND STEEL_GRD_DETAIL like '%AB%'".
            // SqlLiteral doubles quotes only, so any % or _ in the input still act as LIKE
            // wildcards.
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
                sb.AppendLine("AND STEEL_GRD_DETAIL like '%" + SqlLiteral(tB_SLAB.STEEL_GRD_DETAIL) + "%'");
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    ipsQualNoList = context.Query<dorrodor.IPD.Entity.IPD_SS.TB_OUT_CFG>(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTB_OUT_CFG 报错", ex);
            }
            return ipsQualNoList;
        }

        /// <summary>
        /// Inserts a single TB_OUT_CFG row after requiring the grade, grade group and grade detail,
        /// then stamps the plant and insert time on the incoming object before saving it.
        /// </summary>
        [HttpPost]
        [Route("AddTB_OUT_CFG")]
        public RequestEntity AddTB_OUT_CFG(TB_OUT_CFG insertModel)
        {
            RequestEntity rt = new RequestEntity();
            DateTime currentTime = DateTime.Now;
            try
            {
                bool flag = true;
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    context.BeginTransaction();

                    var item = insertModel;
                    // If any of the three grade fields is null or empty, the request is rejected
                    // with code "0" and nothing is inserted.
                    if (string.IsNullOrEmpty(item.STLGRD) || string.IsNullOrEmpty(item.STLGRD_GRP) || string.IsNullOrEmpty(item.STEEL_GRD_DETAIL))
                    {
                        rt.msg = "钢种不能为空！"; rt.code = "0";
                        return rt;
                    }
                    // The plant is always overwritten with "C2", whatever the client sent.
                    // INS_DATE is an 8-digit yyyyMMdd string and INS_TIME a 6-digit 24-hour HHmmss
                    // string.
                    item.PLT = "C2";
                    item.INS_DATE = DateTime.Now.ToString("yyyyMMdd");
                    item.INS_TIME = DateTime.Now.ToString("HHmmss");
                    if (context.Insert(item) == 0)
                    {
                        rt.msg = "操作失败！"; rt.code = "0";
                        context.Rollback();
                    }

                    if (flag)
                    {
                        rt.msg = "操作成功！"; rt.code = "1";
                        context.Commit();
                    }
                    else
                    {
                        rt.msg = "操作失败！"; rt.code = "0";
                        context.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes "数据库错误！". When the exception text contains "00001", the
                // message is replaced with the duplicate-insert message. The same mapping is
                // repeated in the other actions.
                rt.msg = "数据库错误！"; rt.code = "0"; logger.Error("AddTB_OUT_CFG 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    rt.msg = "重复插入！";
                }
            }


            return rt;
        }

        /// <summary>
        /// Deletes TB_OUT_CFG rows inside one transaction, one DELETE per list entry. A row is
        /// identified by its grade together with the four order width and thickness bounds.
        /// </summary>
        [HttpPost]
        [Route("DelTB_OUT_CFG")]
        public RequestEntity DelTB_OUT_CFG(IList<TB_OUT_CFG> insertModel)
        {
            RequestEntity rt = new RequestEntity();
            DateTime currentTime = DateTime.Now;
            StringBuilder sqlSbr = new StringBuilder();
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    context.BeginTransaction();
                    foreach (var item in insertModel)
                    {
                        // Entries with an empty STLGRD are skipped without any message.
                        if (!string.IsNullOrEmpty(item.STLGRD))
                        {
                            try
                            {
                                sqlSbr = new StringBuilder();
                                sqlSbr.AppendLine("DELETE FROM TB_OUT_CFG WHERE 1=1 ");
                                // All five values are compared as quoted text, and a null bound
                                // becomes '', so it only matches rows whose column equals an empty
                                // string.
                                sqlSbr.AppendLine(String.Format(" AND STLGRD='{0}' and ORD_WID_MIN= '{1}' and   ORD_WID_MAX= '{2}' and ORD_THK_MIN= '{3}' AND  ORD_THK_MAX= '{4}' ",
                                    SqlLiteral(item.STLGRD), SqlLiteral(item.ORD_WID_MIN), SqlLiteral(item.ORD_WID_MAX), SqlLiteral(item.ORD_THK_MIN), SqlLiteral(item.ORD_THK_MAX)));
                                context.Execute(sqlSbr.ToString());
                            }
                            catch
                            {
                                // Rethrowing stops the loop at the first failing entry. Commit is
                                // then never reached, and the outer catch reports code "0".
                                logger.Error("该条记录删除失败 ");
                                throw;
                            }
                        }
                    }
                    // An empty list reaches this point with no statements run and still reports
                    // success.
                    rt.msg = "操作成功！"; rt.code = "1";
                    context.Commit();
                }
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！"; rt.code = "0"; logger.Error("DelTB_BTF_STLGRD 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    rt.msg = "重复插入！";
                }
            }


            return rt;
        }

        #endregion

        #region 不可ODS重排 check  

        /// <summary>
        /// Wraps GetTB_ONLY_TYPE in a RequestEntity. Because that method swallows its own
        /// exceptions, a query error normally arrives here as success with an empty list.
        /// </summary>
        [HttpPost]
        [Route("getTB_ONLY_TYPE")]
        public RequestEntity getAllTB_ONLY_TYPE(TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity rt = new RequestEntity();
            StringBuilder sqlSbr = new StringBuilder();
            DataTable qsStlGrdData = new DataTable();
            try
            {
                rt.data = GetTB_ONLY_TYPE(tB_SLAB);
                rt.msg = "操作成功！"; rt.code = "1";
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！"; rt.code = "0";
                logger.Error("GetTB_STLGRD_CHMC 报错 : ", ex);
            }
            return rt;
        }

        /// <summary>
        /// Same query pattern as GetTB_OUT_CFG, run against TB_ONLY_TYPE: an optional substring
        /// filter on STEEL_GRD_DETAIL, and an empty list on error.
        /// </summary>
        public IList<TB_ONLY_TYPE> GetTB_ONLY_TYPE(TB_SLAB_QUERY tB_SLAB)
        {
            IList<TB_ONLY_TYPE> ipsQualNoList = new List<TB_ONLY_TYPE>();
            StringBuilder sb = new StringBuilder();
            IList<TB_ONLY_TYPE> Model = new List<TB_ONLY_TYPE>();
            sb.AppendLine(" SELECT DISTINCT * FROM  TB_ONLY_TYPE WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
                sb.AppendLine("AND STEEL_GRD_DETAIL like '%" + SqlLiteral(tB_SLAB.STEEL_GRD_DETAIL) + "%'");
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    ipsQualNoList = context.Query<TB_ONLY_TYPE>(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTB_ONLY_TYPE 报错", ex);
            }
            return ipsQualNoList;
        }

        /// <summary>
        /// Inserts a TB_ONLY_TYPE row under the same rules as AddTB_OUT_CFG: the three grade fields
        /// are required, the plant is forced to "C2", and the insert date and time are stamped.
        /// </summary>
        [HttpPost]
        [Route("AddTB_ONLY_TYPE")]
        public RequestEntity AddTB_ONLY_TYPE(TB_ONLY_TYPE insertModel)
        {
            RequestEntity rt = new RequestEntity();
            DateTime currentTime = DateTime.Now;
            try
            {
                bool flag = true;
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    context.BeginTransaction();

                    var item = insertModel;

                    if (string.IsNullOrEmpty(item.STLGRD) || string.IsNullOrEmpty(item.STLGRD_GRP) || string.IsNullOrEmpty(item.STEEL_GRD_DETAIL))
                    {
                        rt.msg = "钢种不能为空！"; rt.code = "0";
                        return rt;
                    }


                    item.PLT = "C2";
                    item.INS_DATE = DateTime.Now.ToString("yyyyMMdd");
                    item.INS_TIME = DateTime.Now.ToString("HHmmss");

                    if (context.Insert(item) == 0)
                    {
                        rt.msg = "操作失败！"; rt.code = "0";
                        context.Rollback();
                    }
                    if (flag)
                    {
                        rt.msg = "操作成功！"; rt.code = "1";
                        context.Commit();
                    }
                    else
                    {
                        rt.msg = "操作失败！"; rt.code = "0";
                        context.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！"; rt.code = "0"; logger.Error("AddTB_ONLY_TYPE 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    rt.msg = "重复插入！";
                }
            }

            return rt;
        }

        /// <summary>
        /// Transactional delete for TB_ONLY_TYPE with the same five-column match as DelTB_OUT_CFG.
        /// The first failing entry aborts the loop, so the commit is skipped.
        /// </summary>
        [HttpPost]
        [Route("DelTB_ONLY_TYPE")]
        public RequestEntity DelTB_ONLY_TYPE(IList<TB_ONLY_TYPE> insertModel)
        {
            RequestEntity rt = new RequestEntity();
            DateTime currentTime = DateTime.Now;
            StringBuilder sqlSbr = new StringBuilder();

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    context.BeginTransaction();
                    foreach (var item in insertModel)
                    {
                        if (!string.IsNullOrEmpty(item.STLGRD))
                        {
                            try
                            {
                                sqlSbr = new StringBuilder();
                                sqlSbr.AppendLine("DELETE FROM TB_ONLY_TYPE WHERE 1=1 ");
                                sqlSbr.AppendLine(String.Format(" AND STLGRD='{0}' and ORD_WID_MIN= '{1}' and   ORD_WID_MAX= '{2}' and ORD_THK_MIN= '{3}' AND  ORD_THK_MAX= '{4}' ",
                                    SqlLiteral(item.STLGRD), SqlLiteral(item.ORD_WID_MIN), SqlLiteral(item.ORD_WID_MAX), SqlLiteral(item.ORD_THK_MIN), SqlLiteral(item.ORD_THK_MAX)));
                                context.Execute(sqlSbr.ToString());
                            }
                            catch
                            {
                                logger.Error("该条记录删除失败 ");
                                throw;
                            }
                        }
                    }
                    rt.msg = "操作成功！"; rt.code = "1";
                    context.Commit();
                }
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！"; rt.code = "0"; logger.Error("DelTB_ONLY_TYPE 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    rt.msg = "重复插入！";
                }
            }

            return rt;
        }

        /// <summary>
        /// Returns whatever GetAPPOINT produces for the query object as rt.data. Any exception from
        /// it is logged and reported as "数据库错误！".
        /// </summary>
        [HttpPost]
        [Route("SetActionSlab")]
        public RequestEntity SetActionSlab(TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity rt = new RequestEntity();
            StringBuilder sqlSbr = new StringBuilder();
            DataTable qsStlGrdData = new DataTable();
            try
            {
                Process currentProcess = new Process();

                string processPath = @"D:\Program\SurplusMaterial\SinglePlateHandle.exe";
                currentProcess.StartInfo.FileName = processPath;
                rt.data = GetAPPOINT(tB_SLAB);
              
                rt.msg = "操作成功！"; rt.code = "1";
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！"; rt.code = "0";
                logger.Error("GetAPPOINT 报错 : ", ex);
            }
            return rt;
        }

        
        #endregion

        #region 钢板强制代用
        /// <summary>
        /// Adds one forced-substitution record. The order number and item must be present and
        /// ParameterCalibration must pass; the keys are then normalised and the insert and update
        /// timestamps set before the row is saved in a transaction.
        /// </summary>
        [HttpPost]
        [Route("AddTbSlabASOne")]
        public RequestEntity AddTbSlabASOne(TB_SLAB_APPOINTSUBSTITUTE model)
        {
            RequestEntity rt = new RequestEntity();
            DateTime currentTime = DateTime.Now;
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    context.BeginTransaction();

                    // When either order key is missing, the transaction is rolled back and rt is
                    // returned as constructed, because no msg or code is assigned on this path.
                    if (string.IsNullOrEmpty(model.ORD_NO) || string.IsNullOrEmpty(model.ORD_ITEM))
                    {
                        context.Rollback();
                        return rt;
                    }

                    // rt is passed in so ParameterCalibration can act on the response. On false,
                    // this method only rolls back and returns rt.
                    if (!ParameterCalibration(model, rt))
                    {
                        context.Rollback();
                        return rt;
                    }

                    model.SLAB_NO = model.SLAB_NO.Trim();
                    model.ORD_NO = model.ORD_NO.Trim();
                    // The order item is left-padded with zeros to three characters: "5" becomes
                    // "005" and "12" becomes "012". Values already three or more characters long
                    // are unchanged.
                    model.ORD_ITEM = model.ORD_ITEM.ToString().PadLeft(3, '0');
                    // All four stamps come from the single currentTime read at entry, so the
                    // insert and update stamps of a new row are identical.
                    model.INS_DATE = currentTime.ToString("yyyyMMdd");
                    model.INS_TIME = currentTime.ToString("HHmmss");
                    model.UPD_DATE = currentTime.ToString("yyyyMMdd");
                    model.UPD_TIME = currentTime.ToString("HHmmss");
                    if (context.Insert<TB_SLAB_APPOINTSUBSTITUTE>(model) > 0)
                    {
                        rt.msg = "操作成功！";
                        rt.code = "1";
                        context.Commit();
                    }
                    else
                    {
                        rt.msg = "操作失败！";
                        rt.code = "0";
                        context.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！";
                rt.code = "0";
                logger.Error("AddTbSlabASOne 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    rt.msg = "重复插入！";
                }
            }

            return rt;
        }

        /// <summary>
        /// Updates only the REMARKS column of one substitution record matched by slab number, order
        /// number and order item. No transaction is opened here.
        /// </summary>
        [HttpPost]
        [Route("UpdateTbSlabASOne")]
        public RequestEntity UpdateTbSlabASOne(IList<TB_SLAB_APPOINTSUBSTITUTE> model)
        {
            RequestEntity rt = new RequestEntity();
            try
            {
                StringBuilder sqlSbr = new StringBuilder();
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    bool ok = true;
                    try
                    {
                        sqlSbr.AppendLine("Update TB_SLAB_APPOINTSUBSTITUTE  ");
                        // The record is taken from list index 1, so the list needs at least two
                        // elements. With fewer, the index exception is caught just below and
                        // reported as "操作失败！".
                        sqlSbr.AppendLine(String.Format("set REMARKS='{3}' where SLAB_NO = '{0}' and ORD_NO = '{1}' and ORD_ITEM = '{2}'  ",
                            SqlLiteral(model[1].SLAB_NO), SqlLiteral(model[1].ORD_NO), SqlLiteral(model[1].ORD_ITEM), SqlLiteral(model[1].REMARKS)));
                        context.Execute(sqlSbr.ToString());
                        sqlSbr.Length = 0;
                    }
                    catch (Exception e)
                    {
                        ok = false;
                        logger.Error("该条记录修改失败: " + model.ToString(), e);
                    }
                    rt.msg = ok ? "操作成功" : "操作失败！";
                    rt.code = ok ? "1" : "0";
                }
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！";
                rt.code = "0";
                logger.Error("UpdateTbSlabASOne 报错", ex);
            }
            return rt;
        }

        [HttpPost]
        [Route("DelTbSlabASOne")]
        public RequestEntity DelTbSlabASOne(IList<TB_SLAB_APPOINTSUBSTITUTE> delModel)
        {

            RequestEntity rt = new RequestEntity();
            StringBuilder sqlSbr = new StringBuilder();
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    bool ok = true;
                    // Deletes each record on its own, with no transaction. A failing entry sets ok
                    // to false but the loop continues, so deletions before and after it remain in
                    // effect.
                    foreach (var model in delModel)
                    {
                        try
                        {
                            // The shared builder is cleared before each statement so that DELETE
                            // texts do not accumulate across iterations.
                            sqlSbr.Length = 0;
                            sqlSbr.AppendLine("DELETE FROM TB_SLAB_APPOINTSUBSTITUTE WHERE 1=1 ");
                            sqlSbr.AppendLine(String.Format("AND SLAB_NO = '{0}' AND ORD_NO = '{1}' AND ORD_ITEM = '{2}'  ", SqlLiteral(model.SLAB_NO), SqlLiteral(model.ORD_NO), SqlLiteral(model.ORD_ITEM)));
                            context.Execute(sqlSbr.ToString());
                            sqlSbr.Length = 0;
                        }
                        catch
                        {
                            ok = false;
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                        }
                    }
                    // An empty list runs no statements and reports success.
                    rt.msg = ok ? "操作成功" : "操作失败！";
                    rt.code = ok ? "1" : "0";
                }
            }
            catch (Exception ex)
            {
                rt.msg = "数据库错误！";
                rt.code = "0";
                logger.Error("DelTbSlabASOne 报错", ex);
            }
            return rt;
        }
        #endregion

        #region 防呆数据
        /// <summary>
        /// Builds a queued message row with status "N", serial "0" and a 14-digit yyyyMMddHHmmss
        /// processing time. DATA is a fixed-width text payload built from the slab record's ID,
        /// plant and slab number.
        /// </summary>
        public static TBDIPDO GetTBDIBKDPDO(FP_SLAB_DES prSlabDes)
        {
            TBDIPDO tBDIBKDPDO = new TBDIPDO();
            tBDIBKDPDO.TIMESTAMP = GetTimeStamp();
            tBDIBKDPDO.SERIALNO = "0";
            tBDIBKDPDO.QUEUEID = "BKDMES000";
            tBDIBKDPDO.HEADER = "";
            tBDIBKDPDO.STATUS = "N";
            tBDIBKDPDO.PROCESSTIME = DateTime.Now.ToString("yyyyMMddHHmmss");
            tBDIBKDPDO.DESCRIPTION = "";
            StringBuilder sBuilder = new StringBuilder();
            // The payload is a 10-character message code, then ID padded to 12, plant padded to 2
            // and slab number padded to 10, for 34 characters when every value fits. PadRight
            // never truncates, so an over-long value shifts every later field.
            sBuilder.Append("BKDMES011".PadRight(10));
            sBuilder.Append(prSlabDes.ID.PadRight(12));
            sBuilder.Append(prSlabDes.PLT.PadRight(2));
            sBuilder.Append(prSlabDes.SLAB_NO.PadRight(10));

            tBDIBKDPDO.DATA = sBuilder.ToString();
            return tBDIBKDPDO;
        }

        #endregion

        /// <summary>
        /// Turns a value into SQL literal text. Null becomes "", other values use ToString with
        /// each single quote doubled, so "O'K" becomes "O''K". Callers supply the surrounding
        /// quotes themselves.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
