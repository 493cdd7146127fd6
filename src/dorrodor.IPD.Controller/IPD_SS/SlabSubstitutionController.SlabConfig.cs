/*
 * Serves HTTP POST endpoints that read and update the slab substitution settings in TB_SLAB_CONF,
 * whose rows are told apart by PK values 1, 2 and 3. Each read endpoint builds a fixed SQL string,
 * gets an IDbContext named "db" from ObjectContainer inside a using block, and returns the query
 * result in a RequestEntity. Code "1" means the query ran, whether or not rows came back, and code
 * "0" means an exception was caught and logged through the class's logger. UpdSlabConf builds an
 * UPDATE from only the non-empty fields of the request, and SqlText doubles any single quotes in
 * each value.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Service.IPD_SS;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Data;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        #region 查询板坯替代配置--C1,C2,C3
        /// <summary>
        ///  查询板坯替代配置
        /// </summary>
        [HttpPost, Route("getSlabConf")]
        public RequestEntity getSlabConf(TB_SLAB_CONF queryArgs)
        {
            RequestEntity res = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Pivots the rows for pk 1, 2 and 3 into one row whose columns carry the prefixes A_,
            // B_ and C_. Each max(case ...) sees a non-null value only on the matching row, so max
            // returns that row's value. For example, if no pk = 2 row exists, every B_ column is
            // null. With aggregates and no GROUP BY, the query returns exactly one row even on an
            // empty table, so the row-count check below always takes the success branch.
            sb.AppendLine("select max(case when pk = 1 then pk end) A_pk, max(case when pk = 1 then DATA_SYNC_CYC end) A_DATA_SYNC_CYC, max(case when pk = 1 then YIELD_MIN end) A_YIELD_MIN, max(case when pk = 1 then FAC_NO end) A_FAC_NO, max(case when pk = 1 then THK_CD end) A_THK_CD, max(case when pk = 1 then len_min end) A_len_min, max(case when pk = 1 then LEN_MAX end) A_len_max, max(case when pk = 1 then ODR_SPD end) A_ODR_SPD, max(case when pk = 1 then SURPLUS_LEN end) A_SURPLUS_LEN, max(case when pk = 1 then EFF_RATE_MIN end) A_EFF_RATE_MIN, max(case when pk = 1 then data_period end) A_data_period, max(case when pk = 2 then pk end) B_pk, max(case when pk = 2 then DATA_SYNC_CYC end) B_DATA_SYNC_CYC, max(case when pk = 2 then YIELD_MIN end) B_YIELD_MIN, max(case when pk = 2 then FAC_NO end) B_FAC_NO, max(case when pk = 2 then THK_CD end) B_THK_CD, max(case when pk = 2 then len_min end) B_len_min, max(case when pk = 2 then LEN_MAX end) B_len_max, max(case when pk = 2 then ODR_SPD end) B_ODR_SPD, max(case when pk = 2 then SURPLUS_LEN end) B_SURPLUS_LEN, max(case when pk = 2 then EFF_RATE_MIN end) B_EFF_RATE_MIN, max(case when pk = 2 then data_period end) B_data_period, max(case when pk = 3 then pk end) C_pk, max(case when pk = 3 then DATA_SYNC_CYC end) C_DATA_SYNC_CYC, max(case when pk = 3 then YIELD_MIN end) C_YIELD_MIN, max(case when pk = 3 then FAC_NO end) C_FAC_NO, max(case when pk = 3 then THK_CD end) C_THK_CD, max(case when pk = 3 then len_min end) C_len_min, max(case when pk = 3 then LEN_MAX end) C_len_max, max(case when pk = 3 then ODR_SPD end) C_ODR_SPD, max(case when pk = 3 then SURPLUS_LEN end) C_SURPLUS_LEN, max(case when pk = 3 then EFF_RATE_MIN end) C_EFF_RATE_MIN, max(case when pk = 3 then data_period end) C_data_period FROM   TB_SLAB_CONF ");
            try
            {
                // The using block disposes the context when the block ends, including when the
                // query throws.
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The row count is read from this first execution, while the data sent back
                    // comes from a second execution of the same statement on the next line.
                    dt = db.Query(sb.ToString());
                    res.data = db.Query(sb.ToString());
                    // Both branches set code "1", so an empty result differs from a filled one
                    // only by msg.
                    if (dt.Rows.Count > 0)
                    {
                        res.msg = "操作成功！";
                        res.code = "1";
                    }
                    else
                    {
                        res.msg = "未找到查询所需数据！";
                        res.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the context lookup or the query lands here, and res.data
                // keeps its default.
                res.msg = "数据库错误！";
                res.code = "0";
                logger.Error("getSlabConf 报错", ex);
            }
            return res;
        }
        #region 查询板坯替代配置--A页
        /// <summary>
        ///  查询板坯替代配置
        /// </summary>
        [HttpPost, Route("getSlabConfig")]
        public RequestEntity getSlabConfig(TB_SLAB_CONF queryArgs)
        {
            RequestEntity res = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Returns every configuration row unpivoted, one row per pk, with the table's own
            // column names.
            sb.AppendLine("SELECT  *    FROM   TB_SLAB_CONF  ");
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dt = db.Query(sb.ToString());
                    res.data = db.Query(sb.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        res.msg = "操作成功！";
                        res.code = "1";
                    }
                    else
                    {
                        res.msg = "未找到查询所需数据！";
                        res.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                res.msg = "数据库错误！";
                res.code = "0";
                // All the read endpoints log under the same label, so a log entry doesn't show
                // which route failed.
                logger.Error("getSlabConf 报错", ex);
            }
            return res;
        }
        /// <summary>
        ///  查询板坯替代配置--C1
        /// </summary>
        [HttpPost, Route("getSlabConfC1")]
        public RequestEntity getSlabConfC1(TB_SLAB_CONF queryArgs)
        {
            RequestEntity res = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Reads only the pk = 1 row with unchanged column names. A missing row gives an empty
            // table and the "not found" message.
            sb.AppendLine("SELECT  *    FROM   TB_SLAB_CONF where pk=1 ");
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dt = db.Query(sb.ToString());
                    res.data = db.Query(sb.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        res.msg = "操作成功！";
                        res.code = "1";
                    }
                    else
                    {
                        res.msg = "未找到查询所需数据！";
                        res.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                res.msg = "数据库错误！";
                res.code = "0";
                logger.Error("getSlabConf 报错", ex);
            }
            return res;
        }
        /// <summary>
        ///  查询板坯替代配置--C2
        /// </summary>
        [HttpPost, Route("getSlabConfC2")]
        public RequestEntity getSlabConfC2(TB_SLAB_CONF queryArgs)
        {
            RequestEntity res = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Reads the pk = 2 row and adds the suffix 2 to each column name, so none of its names
            // match those returned for pk = 1.
            sb.AppendLine("select DATA_SYNC_CYC  DATA_SYNC_CYC2, YIELD_MIN YIELD_MIN2, FAC_NO FAC_NO2, THK_CD THK_CD2, LEN_MIN LEN_MIN2, LEN_MAX LEN_MAX2, ODR_SPD ODR_SPD2, SURPLUS_LEN SURPLUS_LEN2, EFF_RATE_MIN EFF_RATE_MIN2, DATA_PERIOD DATA_PERIOD2, PK PK2 FROM   TB_SLAB_CONF where pk = 2");
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dt = db.Query(sb.ToString());
                    res.data = db.Query(sb.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        res.msg = "操作成功！";
                        res.code = "1";
                    }
                    else
                    {
                        res.msg = "未找到查询所需数据！";
                        res.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                res.msg = "数据库错误！";
                res.code = "0";
                logger.Error("getSlabConf 报错", ex);
            }
            return res;
        }
        /// <summary>
        ///  查询板坯替代配置--C3
        /// </summary>
        [HttpPost, Route("getSlabConfC3")]
        public RequestEntity getSlabConfC3(TB_SLAB_CONF queryArgs)
        {
            RequestEntity res = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Same as the pk = 2 query, for pk = 3, with the suffix 3 on each column name.
            sb.AppendLine("select DATA_SYNC_CYC  DATA_SYNC_CYC3, YIELD_MIN YIELD_MIN3, FAC_NO FAC_NO3, THK_CD THK_CD3, LEN_MIN LEN_MIN3, LEN_MAX LEN_MAX3, ODR_SPD ODR_SPD3, SURPLUS_LEN SURPLUS_LEN3, EFF_RATE_MIN EFF_RATE_MIN3, DATA_PERIOD DATA_PERIOD3, PK PK3 FROM   TB_SLAB_CONF where pk = 3 ");
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dt = db.Query(sb.ToString());
                    res.data = db.Query(sb.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        res.msg = "操作成功！";
                        res.code = "1";
                    }
                    else
                    {
                        res.msg = "未找到查询所需数据！";
                        res.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                res.msg = "数据库错误！";
                res.code = "0";
                logger.Error("getSlabConf 报错", ex);
            }
            return res;
        }
        #endregion

        #region 修改板坯替代配置
        /// <summary>
        /// 修改板坯替代配置
        /// </summary>
        [HttpPost, Route("UpdSlabConf")]
        public RequestEntity UpdSlabConf(TB_SLAB_CONF queryArgs)
        {
            RequestEntity res = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    StringBuilder sb_para = new StringBuilder();
                    // With a null PK nothing runs, and res comes back with msg and code left at
                    // their defaults.
                    if (queryArgs.PK != null)
                    {
                        // Setting PK to its own value gives the SET clause a first item, so every
                        // optional field below can start with a comma. For example, PK "2" with
                        // only LEN_MIN "1200" gives UPDATE TB_SLAB_CONF SET PK='2', then
                        // LEN_MIN='1200', then WHERE PK='2', each on its own line.
                        sb_para.AppendLine("UPDATE TB_SLAB_CONF SET PK='" + SqlText(queryArgs.PK) + "'");
                        // Null or empty fields are left out, so this endpoint can't set a column
                        // to an empty value. It can only overwrite a column with non-empty text.
                        if (string.IsNullOrEmpty(queryArgs.YIELD_MIN) == false)
                        {
                            sb_para.AppendLine(", YIELD_MIN='" + SqlText(queryArgs.YIELD_MIN) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.LEN_MIN) == false)
                        {
                            sb_para.AppendLine(", LEN_MIN='" + SqlText(queryArgs.LEN_MIN) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.LEN_MAX) == false)
                        {
                            sb_para.AppendLine(", LEN_MAX='" + SqlText(queryArgs.LEN_MAX) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.DATA_SYNC_CYC) == false)
                        {
                            sb_para.AppendLine(", DATA_SYNC_CYC='" + SqlText(queryArgs.DATA_SYNC_CYC) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.FAC_NO) == false)
                        {
                            sb_para.AppendLine(", FAC_NO='" + SqlText(queryArgs.FAC_NO) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.ODR_SPD) == false)
                        {
                            sb_para.AppendLine(", ODR_SPD='" + SqlText(queryArgs.ODR_SPD) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.THK_CD) == false)
                        {
                            sb_para.AppendLine(", THK_CD='" + SqlText(queryArgs.THK_CD) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.SURPLUS_LEN) == false)
                        {
                            sb_para.AppendLine(", SURPLUS_LEN ='" + SqlText(queryArgs.SURPLUS_LEN) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.EFF_RATE_MIN) == false)
                        {
                            sb_para.AppendLine(", EFF_RATE_MIN='" + SqlText(queryArgs.EFF_RATE_MIN) + "'");
                        }
                        if (string.IsNullOrEmpty(queryArgs.DATA_PERIOD) == false)
                        {
                            sb_para.AppendLine(", DATA_PERIOD='" + SqlText(queryArgs.DATA_PERIOD) + "'");
                        }
                        // PK is compared as a quoted string literal. The WHERE clause limits the
                        // update to rows with the same PK it sets, so the key itself never
                        // changes.
                        sb_para.AppendLine("WHERE PK='" + SqlText(queryArgs.PK) + "'");
                        // The affected-row count isn't checked, so an update that matches no row
                        // still reports success.
                        db.Execute(sb_para.ToString());
                        res.msg = "操作成功！";
                        res.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from building or running the UPDATE return code "0". The log label
                // below differs from the route name.
                res.msg = "操作失败！";
                res.code = "0";
                logger.Error("UpdateParaConf 报错", ex);
            }
            return res;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value stays inside the '...' literal it is put
            // into. For example, ab'c becomes ab''c. A null value becomes an empty string through
            // Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #endregion
    }
}
