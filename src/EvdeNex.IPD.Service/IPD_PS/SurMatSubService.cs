/*
 * Reads and writes cutting-rule settings and quality-matrix rows for a partial service class.
 * Three near-identical update methods each build one UPDATE statement for a configuration table
 * (TB_PS_CONFIG, TB_SLAB_CONFIG_C1, C2, C3) and run it on the "db" connection. Every text value
 * passes through EscapeSqlLiteral first. The read methods query the "db_sur" connection: two
 * return whole lookup tables, and six run the same ranked, order-filtered query against
 * QP_QLTY_MATR_HA through HF. Update failures are logged and rethrown, while read failures are
 * logged and swallowed, so callers get null or an empty list instead of an exception.
 */
namespace dorrodor.IPD.Service.IPD_PS
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Text;
    using SOA.Persistent;
    using SOA.Objects;
    using log4net;
    using dorrodor.IPD.Entity.IpdPs;
    using dorrodor.IPD.Entity.IPD_PS;

    using NPOI.SS.Formula.Functions;
    using dorrodor.IPD.Entity.IPD_SS;

    public partial class SurMatSubService
    {
        #region 简单替代主程序

        #region 子钢卷切分规则管理

        /// <summary>
        /// Updates one TB_PS_CONFIG row, chosen by prTBSubRules.ID, with whichever fields of
        /// prTBSubRules are non-empty. Fields that are null or empty are left out of the SET list,
        /// so their stored values stay as they are; this method cannot clear a column to blank.
        /// Every value, including ones that look numeric, is written as a quoted text literal. For
        /// example, ID "7" with only SUB_RATE "0.9" set builds UPDATE TB_PS_CONFIG SET ID='7' ,
        /// SUB_RATE='0.9' WHERE ID='7'.
        /// </summary>
        public void UpdateTbPSConf(TB_PS_CONFIG prTBSubRules)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            try
            {
                // The context comes from the object container under the key "db", and the using
                // block disposes it once the statement has run or thrown.
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    StringBuilder sbSql = new StringBuilder();
                    // The statement is built only when ID differs from string.Empty. Otherwise
                    // sbSql stays empty, and that empty text is what reaches idb.Execute below.
                    if (prTBSubRules.ID != string.Empty)
                    {
                        // The SET list opens by assigning ID its own value, which the WHERE clause
                        // also matches. Because of this, the list is never empty, and each
                        // optional column below can start with a comma no matter which fields are
                        // present.
                        sbSql.AppendLine("UPDATE TB_PS_CONFIG SET ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                        // Each optional column follows the same rule: it is appended only when its
                        // property is neither null nor empty, and its value is escaped before
                        // being put inside quotes.
                        if (!string.IsNullOrEmpty(prTBSubRules.LOOP_CYC))
                        {
                            sbSql.AppendLine(", LOOP_CYC='" + EscapeSqlLiteral(prTBSubRules.LOOP_CYC) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN))
                        {
                            sbSql.AppendLine(", EFF_LEN='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_WID))
                        {
                            sbSql.AppendLine(", EFF_WID='" + EscapeSqlLiteral(prTBSubRules.EFF_WID) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_DAYS_DIFF))
                        {
                            sbSql.AppendLine(", ORD_DAYS_DIFF='" + EscapeSqlLiteral(prTBSubRules.ORD_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.PLATE_DAYS_DIFF))
                        {
                            sbSql.AppendLine(", PLATE_DAYS_DIFF='" + EscapeSqlLiteral(prTBSubRules.PLATE_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE))
                        {
                            sbSql.AppendLine(", SUB_RATE='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_REM))
                        {
                            sbSql.AppendLine(", SUB_REM='" + EscapeSqlLiteral(prTBSubRules.SUB_REM) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SPLITTING_LEN))
                        {
                            sbSql.AppendLine(", SPLITTING_LEN='" + EscapeSqlLiteral(prTBSubRules.SPLITTING_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.GENUINE_PRICE))
                        {
                            sbSql.AppendLine(", GENUINE_PRICE='" + EscapeSqlLiteral(prTBSubRules.GENUINE_PRICE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SCRAP_PRICE))
                        {
                            sbSql.AppendLine(", SCRAP_PRICE='" + EscapeSqlLiteral(prTBSubRules.SCRAP_PRICE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.CUTTING_COSTS))
                        {
                            sbSql.AppendLine(", CUTTING_COSTS='" + EscapeSqlLiteral(prTBSubRules.CUTTING_COSTS) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.TRANSPORT_COSTS))
                        {
                            sbSql.AppendLine(", TRANSPORT_COSTS='" + EscapeSqlLiteral(prTBSubRules.TRANSPORT_COSTS) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.INSPECT_COSTS))
                        {
                            sbSql.AppendLine(", INSPECT_COSTS='" + EscapeSqlLiteral(prTBSubRules.INSPECT_COSTS) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE_SPEC))
                        {
                            sbSql.AppendLine(", SUB_RATE_SPEC='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE_SPEC) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.NI_CUTTING_COSTS))
                        {
                            sbSql.AppendLine(", NI_CUTTING_COSTS='" + EscapeSqlLiteral(prTBSubRules.NI_CUTTING_COSTS) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.HOISTING_WAREHOUSE))
                        {
                            sbSql.AppendLine(", HOISTING_WAREHOUSE='" + EscapeSqlLiteral(prTBSubRules.HOISTING_WAREHOUSE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.HOISTING_COSTS))
                        {
                            sbSql.AppendLine(", HOISTING_COSTS='" + EscapeSqlLiteral(prTBSubRules.HOISTING_COSTS) + "'");
                        }
                        // The two NI_STEEL_SCRAP_COSTS columns, with suffixes 5 and 9, are
                        // separate columns. Each one is checked and written on its own.
                        if (!string.IsNullOrEmpty(prTBSubRules.NI_STEEL_SCRAP_COSTS_5))
                        {
                            sbSql.AppendLine(", NI_STEEL_SCRAP_COSTS_5='" + EscapeSqlLiteral(prTBSubRules.NI_STEEL_SCRAP_COSTS_5) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.NI_STEEL_SCRAP_COSTS_9))
                        {
                            sbSql.AppendLine(", NI_STEEL_SCRAP_COSTS_9='" + EscapeSqlLiteral(prTBSubRules.NI_STEEL_SCRAP_COSTS_9) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.MINIMUM_PROFIT))
                        {
                            sbSql.AppendLine(", MINIMUM_PROFIT='" + EscapeSqlLiteral(prTBSubRules.MINIMUM_PROFIT) + "'");
                        }
                        // The WHERE clause uses the same escaped ID as the SET list, so the row's
                        // key is written back unchanged.
                        sbSql.AppendLine("WHERE ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                    }
                    // Runs the assembled text as a single statement. The shown code does not read
                    // or check how many rows were affected.
                    idb.Execute(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown with throw;, which keeps the original
                // stack trace, so the caller still sees the failure.
                logger.Error("UpdateParaConf 报错", ex);
                throw;
            }

        }
        #endregion

        #region

        /// <summary>
        /// 更新基本切分规则
        /// </summary>
        public void UpdateTbSLABConfC1(TB_SLAB_CONFIG_C1 prTBSubRules)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            try
            {
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    StringBuilder sbSql = new StringBuilder();
                    // Follows the same build rule as UpdateTbPSConf, but targets TB_SLAB_CONFIG_C1
                    // and covers a shorter column set: the cycle, effective length and width, the
                    // two day differences, the rates, SUB_REM, SPLITTING_LEN and SUB_RATE_SPEC. It
                    // has none of the price or cost columns.
                    if (prTBSubRules.ID != string.Empty)
                    {
                        // Assigning ID to itself keeps the SET list non-empty, so every later
                        // column can begin with a comma.
                        sbSql.AppendLine("UPDATE TB_SLAB_CONFIG_C1 SET ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                        if (!string.IsNullOrEmpty(prTBSubRules.LOOP_CYC))
                        {
                            sbSql.AppendLine(", LOOP_CYC='" + EscapeSqlLiteral(prTBSubRules.LOOP_CYC) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN))
                        {
                            sbSql.AppendLine(", EFF_LEN='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_WID))
                        {
                            sbSql.AppendLine(", EFF_WID='" + EscapeSqlLiteral(prTBSubRules.EFF_WID) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_DAYS_DIFF))
                        {
                            sbSql.AppendLine(", ORD_DAYS_DIFF='" + EscapeSqlLiteral(prTBSubRules.ORD_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.PLATE_DAYS_DIFF))
                        {
                            sbSql.AppendLine(", PLATE_DAYS_DIFF='" + EscapeSqlLiteral(prTBSubRules.PLATE_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE))
                        {
                            sbSql.AppendLine(", SUB_RATE='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_REM))
                        {
                            sbSql.AppendLine(", SUB_REM='" + EscapeSqlLiteral(prTBSubRules.SUB_REM) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SPLITTING_LEN))
                        {
                            sbSql.AppendLine(", SPLITTING_LEN='" + EscapeSqlLiteral(prTBSubRules.SPLITTING_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE_SPEC))
                        {
                            sbSql.AppendLine(", SUB_RATE_SPEC='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE_SPEC) + "'");
                        }
                        // The row is selected by the same escaped ID that the SET list writes
                        // back.
                        sbSql.AppendLine("WHERE ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                    }

                    // The statement runs on the "db" context. If ID was empty, the text passed
                    // here is empty.
                    idb.Execute(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs under this method's name and rethrows, so callers still receive the
                // exception.
                logger.Error("UpdateTbSLABConfC1 报错", ex);
                throw;
            }

        }

        /// <summary>
        /// 同规格
        /// </summary>
        public void UpdateTbSLABConfC2(TB_SLAB_CONFIG_C2 prTBSubRules)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            try
            {
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    StringBuilder sbSql = new StringBuilder();
                    // Same columns and the same skip-if-empty rule as UpdateTbSLABConfC1, applied
                    // to TB_SLAB_CONFIG_C2 instead.
                    if (prTBSubRules.ID != string.Empty)
                    {
                        // Assigning ID to itself opens the SET list, so the optional columns that
                        // follow can all start with a comma.
                        sbSql.AppendLine("UPDATE TB_SLAB_CONFIG_C2 SET ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                        if (!string.IsNullOrEmpty(prTBSubRules.LOOP_CYC))
                        {
                            sbSql.AppendLine(", LOOP_CYC='" + EscapeSqlLiteral(prTBSubRules.LOOP_CYC) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN))
                        {
                            sbSql.AppendLine(", EFF_LEN='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_WID))
                        {
                            sbSql.AppendLine(", EFF_WID='" + EscapeSqlLiteral(prTBSubRules.EFF_WID) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_DAYS_DIFF))
                        {
                            sbSql.AppendLine(", ORD_DAYS_DIFF='" + EscapeSqlLiteral(prTBSubRules.ORD_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.PLATE_DAYS_DIFF))
                        {
                            sbSql.AppendLine(", PLATE_DAYS_DIFF='" + EscapeSqlLiteral(prTBSubRules.PLATE_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE))
                        {
                            sbSql.AppendLine(", SUB_RATE='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_REM))
                        {
                            sbSql.AppendLine(", SUB_REM='" + EscapeSqlLiteral(prTBSubRules.SUB_REM) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SPLITTING_LEN))
                        {
                            sbSql.AppendLine(", SPLITTING_LEN='" + EscapeSqlLiteral(prTBSubRules.SPLITTING_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE_SPEC))
                        {
                            sbSql.AppendLine(", SUB_RATE_SPEC='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE_SPEC) + "'");
                        }
                        sbSql.AppendLine("WHERE ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                    }

                    // Runs one UPDATE on the "db" context. Nothing is returned and the
                    // affected-row count is not inspected.
                    idb.Execute(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown unchanged.
                logger.Error("UpdateTbSLABConfC2 报错", ex);
                throw;
            }
        }
        /// <summary>
        /// 同厚度
        /// </summary>
        public void UpdateTbSLABConfC3(TB_SLAB_CONFIG_C3 prTBSubRules)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            try
            {
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    StringBuilder sbSql = new StringBuilder();
                    // TB_SLAB_CONFIG_C3 drops PLATE_DAYS_DIFF, SPLITTING_LEN and SUB_RATE_SPEC. In
                    // their place it has a length range, two lengths with two matching rates,
                    // MAX_RATIO and DIR_MAX_LEN. Each is written only when non-empty.
                    if (prTBSubRules.ID != string.Empty)
                    {
                        sbSql.AppendLine("UPDATE TB_SLAB_CONFIG_C3 SET ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                        if (!string.IsNullOrEmpty(prTBSubRules.LOOP_CYC))
                        {
                            sbSql.AppendLine(", LOOP_CYC='" + EscapeSqlLiteral(prTBSubRules.LOOP_CYC) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN))
                        {
                            sbSql.AppendLine(", EFF_LEN='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_WID))
                        {
                            sbSql.AppendLine(", EFF_WID='" + EscapeSqlLiteral(prTBSubRules.EFF_WID) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_DAYS_DIFF))
                        {
                            sbSql.AppendLine(", ORD_DAYS_DIFF='" + EscapeSqlLiteral(prTBSubRules.ORD_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE))
                        {
                            sbSql.AppendLine(", SUB_RATE='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_REM))
                        {
                            sbSql.AppendLine(", SUB_REM='" + EscapeSqlLiteral(prTBSubRules.SUB_REM) + "'");
                        }
                        // EFF_LEN_MIN and EFF_LEN_MAX are written independently. The code does not
                        // compare them, so one end of the range can be changed without the other.
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN_MIN))
                        {
                            sbSql.AppendLine(", EFF_LEN_MIN='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN_MIN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN_MAX))
                        {
                            sbSql.AppendLine(", EFF_LEN_MAX='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN_MAX) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN_1))
                        {
                            sbSql.AppendLine(", EFF_LEN_1='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN_1) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN_2))
                        {
                            sbSql.AppendLine(", EFF_LEN_2='" + EscapeSqlLiteral(prTBSubRules.EFF_LEN_2) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE1))
                        {
                            sbSql.AppendLine(", SUB_RATE1='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE1) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE2))
                        {
                            sbSql.AppendLine(", SUB_RATE2='" + EscapeSqlLiteral(prTBSubRules.SUB_RATE2) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.MAX_RATIO))
                        {
                            sbSql.AppendLine(", MAX_RATIO='" + EscapeSqlLiteral(prTBSubRules.MAX_RATIO) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.DIR_MAX_LEN))
                        {
                            sbSql.AppendLine(", DIR_MAX_LEN='" + EscapeSqlLiteral(prTBSubRules.DIR_MAX_LEN) + "'");
                        }
                        // The WHERE clause uses the same escaped ID that opened the SET list, so
                        // the key is written back unchanged.
                        sbSql.AppendLine("WHERE ID='" + EscapeSqlLiteral(prTBSubRules.ID) + "'");
                    }
                    idb.Execute(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs under this method's name and rethrows, so callers see the failure.
                logger.Error("UpdateTbSLABConfC3 报错", ex);
                throw;
            }
        }

        /// <summary>
        /// Makes a value safe to place inside single quotes by doubling every apostrophe. For
        /// example, the input O'Neil becomes O''Neil, which the database reads back as O'Neil.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // A null value is returned as null rather than an empty string. Every optional column
            // is checked with IsNullOrEmpty before it gets here, so only ID can arrive as null.
            return value == null ? value : value.Replace("'", "''");
        }


        /// <summary>
        /// 获取供应商供应材质性能MATRIX_QTY_HEAD确认
        /// </summary>
        /// <returns></returns>
        public IList<QP_STD_HEAD> GetQPSTDHEAD()
        {
            // Returns every row of TELMEREX.QP_STD_HEAD, with no filter or ordering.
            StringBuilder strWhereCondition = new StringBuilder();
            IList<QP_STD_HEAD> lstHead = null;
            try
            {
                strWhereCondition.AppendLine("SELECT  *  FROM TELMEREX.QP_STD_HEAD");
                // Reads use the "db_sur" context, not the "db" context that the update methods
                // use.
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstHead = idb.Query<QP_STD_HEAD>(strWhereCondition.ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. lstHead starts as null, so a failed query
                // returns null to the caller.
                logger.Error("GetQPSTDHEAD 报错", ex);
            }
            return lstHead;
        }

        /// <summary>
        /// 获取 供应商供应材质性能MATRIX_GP_THK_ADD确认
        /// </summary>
        /// <returns></returns>
        public IList<GP_THK_ADD> GetGPTHKADD()
        {
            StringBuilder strWhereCondition = new StringBuilder();
            IList<GP_THK_ADD> lstHead = null;
            try
            {
                // Returns every row of TELMEREX.GP_THK_ADD, with no filter or ordering.
                strWhereCondition.AppendLine("SELECT  *  FROM TELMEREX.GP_THK_ADD");
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstHead = idb.Query<GP_THK_ADD>(strWhereCondition.ToString());
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown. lstHead is still null, so null is
                // returned.
                logger.Error("GetGPTHKADD 报错", ex);
            }
            return lstHead;
        }

        #endregion

        /// <summary>
        /// 对应有订单的Matrix ，质量型材确认表
        /// </summary>
        public IList<QP_QLTY_MATR_HA> GetQP_QLTY_MATR_HA(string strWHereOrd)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            DataTable dtParaHead = new DataTable();

            // The list starts empty, so if the query throws, the caller gets an empty list rather
            // than null.
            IList<QP_QLTY_MATR_HA> lstHead = new List<QP_QLTY_MATR_HA>();

            // The inner select is wrapped in an outer SELECT *, so the computed rk column comes
            // back next to every column of the table.
            strWhereCondition.AppendLine("  select * from (SELECT t.*,");
            // Within each (ord_no, ord_item) pair, rows are ranked by knd from highest to lowest.
            // The highest knd gets rk 1, and tied knd values share a rank. The outer query does
            // not filter on rk, so every ranked row is returned.
            strWhereCondition.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HA t ");
            // Only rows whose order number and item appear in the subquery are kept. That subquery
            // joins order items to cp_prc on both keys.
            strWhereCondition.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            strWhereCondition.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            strWhereCondition.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            strWhereCondition.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            // The join conditions drop order items with a zero width, length or thickness, since
            // any of these would make the divisor in the ratio below zero.
            strWhereCondition.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            strWhereCondition.AppendLine("WHERE 1=1 ");
            // Keeps items where the remaining weight, minus the order weight times the summed
            // tolerance percentages, divided by width/1000 × length/1000 × thickness/1000 × 7.85,
            // is at least 0.95. Example: with 2000 × 10000 × 20, the divisor is 2 × 10 × 0.02 ×
            // 7.85 = 3.14. With ORD_WGT 100 and tolerances +5 and −3, the allowance is 100 × 8 /
            // 100 = 8. A remaining weight of 12 then gives (12 − 8) / 3.14 ≈ 1.27, which passes. A
            // null remaining weight counts as 0.
            strWhereCondition.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            // Fixed filters: product code 'PP', record status '2', order status 'E' or 'D', and
            // order kind 'A'.
            strWhereCondition.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            strWhereCondition.AppendLine(" AND boi.REC_STS = '2'        ");
            strWhereCondition.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            strWhereCondition.AppendLine(" AND boi.ord_knd IN('A')      ");
            // The caller's text is inserted unchanged inside the order subquery, after the fixed
            // filters. It must either be empty or begin with AND or OR so that the clause stays
            // valid.
            strWhereCondition.AppendLine(strWHereOrd);
            // The two closing parentheses close the IN subquery and then the inline view opened at
            // the start.
            strWhereCondition.AppendLine(" ))");

            try
            {
                //在此处捕获异常
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Executes on the "db_sur" context and maps each row to QP_QLTY_MATR_HA.
                    lstHead = idb.Query<QP_QLTY_MATR_HA>(strWhereCondition.ToString());

                }



            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the empty list created above is
                // returned.
                logger.Error("GetQP_QLTY_MATR_HA 报错 : ", ex);

            }
            return lstHead;
        }



        /// <summary>
        /// 对应有订单的Matrix ，质量型材确认表
        /// </summary>
        public IList<QP_QLTY_MATR_HB> GetQP_QLTY_MATR_HB(string strWHereOrd)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            DataTable dtParaHead = new DataTable();

            // Starts as an empty list, so a failed query returns an empty list rather than null.
            IList<QP_QLTY_MATR_HB> lstHead = new List<QP_QLTY_MATR_HB>();

            strWhereCondition.AppendLine("  select * from (SELECT t.*,");
            // Same ranking, order filter and weight ratio as GetQP_QLTY_MATR_HA, run against
            // QP_QLTY_MATR_HB.
            strWhereCondition.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HB t ");
            strWhereCondition.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            strWhereCondition.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            strWhereCondition.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            strWhereCondition.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            strWhereCondition.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            strWhereCondition.AppendLine("WHERE 1=1 ");
            strWhereCondition.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            strWhereCondition.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            strWhereCondition.AppendLine(" AND boi.REC_STS = '2'        ");
            strWhereCondition.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            strWhereCondition.AppendLine(" AND boi.ord_knd IN('A')      ");
            // The caller's condition is added inside the order subquery and must start with AND,
            // start with OR, or be empty.
            strWhereCondition.AppendLine(strWHereOrd);
            strWhereCondition.AppendLine(" ))");

            try
            {
                //在此处捕获异常
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstHead = idb.Query<QP_QLTY_MATR_HB>(strWhereCondition.ToString());

                }



            }
            catch (Exception ex)
            {
                // The failure is logged only, so the caller gets the empty list and no exception.
                logger.Error("GetQP_QLTY_MATR_HB 报错 : ", ex);

            }
            return lstHead;
        }

        /// <summary>
        /// 对应有订单的Matrix ，质量型材确认表
        /// </summary>
        public IList<QP_QLTY_MATR_HC> GetQP_QLTY_MATR_HC(string strWHereOrd)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            DataTable dtParaHead = new DataTable();

            // Empty by default, so a failed query returns an empty list.
            IList<QP_QLTY_MATR_HC> lstHead = new List<QP_QLTY_MATR_HC>();

            strWhereCondition.AppendLine("  select * from (SELECT t.*,");
            // Same query shape as the HA version, run against QP_QLTY_MATR_HC. rk restarts at 1
            // for each order item and follows knd from highest to lowest.
            strWhereCondition.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HC t ");
            strWhereCondition.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            strWhereCondition.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            strWhereCondition.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            strWhereCondition.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            strWhereCondition.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            strWhereCondition.AppendLine("WHERE 1=1 ");
            strWhereCondition.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            strWhereCondition.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            strWhereCondition.AppendLine(" AND boi.REC_STS = '2'        ");
            strWhereCondition.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            strWhereCondition.AppendLine(" AND boi.ord_knd IN('A')      ");
            // The caller's fragment becomes part of the order subquery's WHERE clause, just before
            // the closing parentheses.
            strWhereCondition.AppendLine(strWHereOrd);
            strWhereCondition.AppendLine(" ))");

            try
            {
                //在此处捕获异常
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstHead = idb.Query<QP_QLTY_MATR_HC>(strWhereCondition.ToString());

                }



            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the empty list is returned.
                logger.Error("GetQP_QLTY_MATR_HC 报错 : ", ex);

            }
            return lstHead;
        }
        /// <summary>
        /// 对应有订单的Matrix ，质量型材确认表
        /// </summary>
        public IList<QP_QLTY_MATR_HD> GetQP_QLTY_MATR_HD(string strWHereOrd)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            DataTable dtParaHead = new DataTable();

            // Empty by default, so callers get an empty list if the query throws.
            IList<QP_QLTY_MATR_HD> lstHead = new List<QP_QLTY_MATR_HD>();

            strWhereCondition.AppendLine("  select * from (SELECT t.*,");
            // Same ranked, order-filtered query as the HA version, run against QP_QLTY_MATR_HD.
            strWhereCondition.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HD t ");
            strWhereCondition.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            strWhereCondition.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            strWhereCondition.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            strWhereCondition.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            strWhereCondition.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            strWhereCondition.AppendLine("WHERE 1=1 ");
            strWhereCondition.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            strWhereCondition.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            strWhereCondition.AppendLine(" AND boi.REC_STS = '2'        ");
            strWhereCondition.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            strWhereCondition.AppendLine(" AND boi.ord_knd IN('A')      ");
            // The caller's fragment is placed inside the order subquery, so it can only narrow
            // which order items qualify.
            strWhereCondition.AppendLine(strWHereOrd);
            strWhereCondition.AppendLine(" ))");

            try
            {
                //在此处捕获异常
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstHead = idb.Query<QP_QLTY_MATR_HD>(strWhereCondition.ToString());

                }



            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the empty list above is returned.
                logger.Error("GetQP_QLTY_MATR_HD 报错 : ", ex);

            }
            return lstHead;
        }
        /// <summary>
        /// 对应有订单的Matrix ，质量型材确认表
        /// </summary>
        public IList<QP_QLTY_MATR_HE> GetQP_QLTY_MATR_HE(string strWHereOrd)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            DataTable dtParaHead = new DataTable();

            // Empty by default, so callers get an empty list if the query throws.
            IList<QP_QLTY_MATR_HE> lstHead = new List<QP_QLTY_MATR_HE>();

            strWhereCondition.AppendLine("  select * from (SELECT t.*,");
            // Same query as the HA version, run against QP_QLTY_MATR_HE. Every ranked row is
            // returned with its rk value.
            strWhereCondition.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HE t ");
            strWhereCondition.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            strWhereCondition.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            strWhereCondition.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            strWhereCondition.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            strWhereCondition.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            strWhereCondition.AppendLine("WHERE 1=1 ");
            strWhereCondition.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            strWhereCondition.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            strWhereCondition.AppendLine(" AND boi.REC_STS = '2'        ");
            strWhereCondition.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            strWhereCondition.AppendLine(" AND boi.ord_knd IN('A')      ");
            // The caller's text lands inside the order subquery after the fixed filters, and must
            // begin with a logical operator or be empty.
            strWhereCondition.AppendLine(strWHereOrd);
            strWhereCondition.AppendLine(" ))");

            try
            {
                //在此处捕获异常
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstHead = idb.Query<QP_QLTY_MATR_HE>(strWhereCondition.ToString());

                }



            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the empty list is returned.
                logger.Error("GetQP_QLTY_MATR_HE 报错 : ", ex);

            }
            return lstHead;
        }

        /// <summary>
        /// 对应有订单的Matrix ，质量型材确认表
        /// </summary>
        public IList<QP_QLTY_MATR_HF> GetQP_QLTY_MATR_HF(string strWHereOrd)
        {
            StringBuilder strWhereCondition = new StringBuilder();
            DataTable dtParaHead = new DataTable();

            // Empty by default, so callers get an empty list if the query throws.
            IList<QP_QLTY_MATR_HF> lstHead = new List<QP_QLTY_MATR_HF>();

            strWhereCondition.AppendLine("  select * from (SELECT t.*,");
            // Same ranked, order-filtered query as the HA version, run against QP_QLTY_MATR_HF.
            strWhereCondition.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HF t ");
            strWhereCondition.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            strWhereCondition.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            strWhereCondition.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            strWhereCondition.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            strWhereCondition.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            strWhereCondition.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            strWhereCondition.AppendLine("WHERE 1=1 ");
            strWhereCondition.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            strWhereCondition.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            strWhereCondition.AppendLine(" AND boi.REC_STS = '2'        ");
            strWhereCondition.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            strWhereCondition.AppendLine(" AND boi.ord_knd IN('A')      ");
            // The caller's condition is appended inside the order subquery, just before the two
            // closing parentheses.
            strWhereCondition.AppendLine(strWHereOrd);
            strWhereCondition.AppendLine(" ))");

            try
            {
                //在此处捕获异常
                using (IDbContext idb = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstHead = idb.Query<QP_QLTY_MATR_HF>(strWhereCondition.ToString());

                }



            }
            catch (Exception ex)
            {
                // The error is logged only, so the caller receives the empty list created above.
                logger.Error("GetQP_QLTY_MATR_HF 报错 : ", ex);

            }
            return lstHead;
        }



        #endregion
    }
}
