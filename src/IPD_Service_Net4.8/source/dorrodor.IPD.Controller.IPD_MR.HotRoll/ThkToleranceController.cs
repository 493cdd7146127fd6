/*
 * Serves POST endpoints to query, add, update and delete rows of THK_TOLER_INTER, addressing
 * single rows by PK. Add and update both require a PLT of at most two characters and an
 * INTER_RANGE of at most three characters that passes CommonUtils.IsNumber; other columns are
 * taken as sent. Each call opens its own IDbContext named "db" and answers with code "1" on
 * success and "0" on rejection or database error.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
	/// <summary>
	/// Routes resolve under ipd/ipdMr, for example ipd/ipdMr/hotRoll/getThkToler.
	/// </summary>
	[RoutePrefix("ipd/ipdMr")]
    public class ThkToleranceController: ApiController
    {
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Doubles single quotes for use in a quoted SQL literal, so 1'5 becomes 1''5; null returns
		/// null and interpolates as ''.
		/// </summary>
		private static string SqlText(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		#region 增删改查方法

		/// <summary>
		/// 查询记录
		/// </summary>
		/// <param name="queryArgs">厚度公差查询参数</param>
		/// <returns>厚度公差查询结果</returns>
		[HttpPost]
		[Route("hotRoll/getThkToler")]
		public RequestEntity GetThkToler(ThkTolerQueryArgs queryArgs)
		{
			RequestEntity result = new RequestEntity();

			StringBuilder sb = new StringBuilder();

			System.Data.DataTable dt = new System.Data.DataTable();

			// Only the insertion-time window filters this query, and WHERE 1=1 lets each bound
			// start with AND. Dates come back built from the joined date and time strings.
			sb.AppendLine("SELECT PK, PLT, INS_TIME, INS_EMP, UPD_TIME, UPD_EMP, INTER_RANGE,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP,LOWER_LIMIT_EXCEEDING,THK_MAX,THK_MIN FROM THK_TOLER_INTER WHERE 1=1");

			if (queryArgs != null)
			{
				// A bound is skipped when blank or equal to "0001/1/1 0:00:00". Otherwise it is
				// inclusive, and its text must parse with the yyyy-mm-dd hh24:mi:ss mask.
				if (!string.IsNullOrWhiteSpace(queryArgs.START_TIME.ObjectToStr()) && queryArgs.START_TIME.ObjectToStr() != "0001/1/1 0:00:00")
					sb.AppendLine(
					$" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('{queryArgs.START_TIME.ObjectToStr()}','yyyy-mm-dd hh24:mi:ss')");

				if (!string.IsNullOrWhiteSpace(queryArgs.END_TIME.ObjectToStr()) && queryArgs.END_TIME.ObjectToStr() != "0001/1/1 0:00:00")
					sb.AppendLine($" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('{queryArgs.END_TIME.ObjectToStr()}','yyyy-mm-dd hh24:mi:ss')");
			}

			try
			{
				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					// ORDER BY is appended after the filters, and rows return grouped by PLT.
					sb.AppendLine("Order By PLT");
					// The row count comes from the untyped table and the data from the typed query
					// over the same SQL. No rows still returns code "1".
					dt = db.Query(sb.ToString());
					result.data = db.Query<THK_TOLER_INTER>(sb.ToString());
				}

				if (dt.Rows.Count > 0)
				{
					result.msg = "操作成功！";
					result.code = "1";
				}
				else
				{
					result.msg = "未找到查询所需数据！";
					result.code = "1";
				}
			}
			catch (System.Exception ex)
			{
				result.msg = "数据库错误！";
				result.code = "0";
				logger.Error("GetThkToler 报错", ex);
			}
			return result;
		}

		/// <summary>
		/// 新增记录
		/// </summary>
		/// <param name="insertModel">新增参数</param>
		/// <returns>添加结果</returns>
		[HttpPost]
		[Route("hotRoll/addThkToler")]
		public RequestEntity AddThkToler(THK_TOLER_INTER insertModel)
		{
			RequestEntity result = new RequestEntity();

			StringBuilder sb = new StringBuilder();

			DateTime sysdate = DateTime.Now;

			try
			{
				// Checks return at the first failure. An INTER_RANGE of "120" passes, while "1200"
				// fails on length.
				if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
				{
					result.msg = "工厂不可为空且长度不可超过2！";
					result.code = "0";
					return result;
				}
				if (string.IsNullOrEmpty(insertModel.INTER_RANGE) || !CommonUtils.IsNumber(insertModel.INTER_RANGE) || insertModel.INTER_RANGE.Length > 3)
				{
					result.msg = "交集范围不可为空且是长度不超过3的数字！";
					result.code = "0";
					return result;
				}

				// Unlike the other write paths here, no insertion stamp is set before Insert. If
				// Insert reports zero rows, msg and code are left unset.
				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					if (db.Insert(insertModel) > 0)
					{
						result.msg = "操作成功";
						result.code = "1";
					}
				}
			}
			catch (System.Exception ex)
			{
				result.msg = "数据库错误！";
				result.code = "0";
				logger.Error("AddThkToler 报错 : ", ex);
			}
			return result;
		}

		/// <summary>
		/// 更新记录方法
		/// </summary>
		/// <param name="requestData">传入的新数据包</param>
		/// <returns>更新结果</returns>
		[HttpPost]
		[Route("hotRoll/updThkToler")]
		public RequestEntity UpdThkToler(IList<THK_TOLER_INTER> requestData)
		{
			RequestEntity result = new RequestEntity();
			System.Data.DataTable dt = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();

			// requestData[0] supplies only the PK, and requestData[1] supplies all new values. The
			// update stamp is written onto requestData[1] before the checks run.
			DateTime sysdate = DateTime.Now;
			//更新时，系统自动补充
			requestData[1].UPD_DATE = sysdate.ToString("yyyyMMdd");
			requestData[1].UPD_TIME = sysdate.ToString("HHmmss");
			if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
			{
				result.msg = "工厂不可为空且长度不可超过2！";
				result.code = "0";
				return result;
			}
			if (string.IsNullOrEmpty(requestData[1].INTER_RANGE) || !CommonUtils.IsNumber(requestData[1].INTER_RANGE) || requestData[1].INTER_RANGE.Length > 3)
			{
				result.msg = "交集范围不可为空且是长度不超过3的数字！";
				result.code = "0";
				return result;
			}
			try
			{
				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					// SET inlines THK_MAX, THK_MIN and LOWER_LIMIT_EXCEEDING through SqlText as
					// quoted literals, with no check of their own. Zero affected rows, for example
					// when the PK is unknown, returns code "0".
					if (db.Execute(
							"UPDATE THK_TOLER_INTER SET " +
							$"  PLT = '{SqlText(requestData[1].PLT)}', INTER_RANGE ='{SqlText(requestData[1].INTER_RANGE)}',UPD_DATE ='{requestData[1].UPD_DATE}',UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{SqlText(requestData[1].UPD_EMP)}',LOWER_LIMIT_EXCEEDING = '{SqlText(requestData[1].LOWER_LIMIT_EXCEEDING)}',THK_MAX = '{SqlText(requestData[1].THK_MAX)}',THK_MIN = '{SqlText(requestData[1].THK_MIN)}' " +
							$"WHERE PK = '{SqlText(requestData[0].PK)}' ") > 0)
					{
						result.msg = "操作成功";
						result.code = "1";
					}
					else
					{
						result.msg = "数据未发生改变，请确认后重试！";
						result.code = "0";
					}
				}

			}
			catch (System.Exception ex)
			{
				result.msg = "数据库错误！";
				result.code = "0";
				logger.Error("UpdThkToler 报错", ex);
			}
			return result;
		}

		/// <summary>
		/// 删除记录具体操作
		/// </summary>
		/// <param name="delModel">待删除的数据</param>
		/// <returns>删除结果</returns>
		[HttpPost]
		[Route("hotRoll/delThkToler")]
		public RequestEntity DelThkToler(THK_TOLER_INTER delModel)
		{
			RequestEntity result = new RequestEntity();
			StringBuilder sb = new StringBuilder();

			try
			{
				// Deletes by PK and reports success whatever Execute returns, so a PK that matches
				// no row still yields code "1".
				sb.AppendLine("DELETE FROM THK_TOLER_INTER WHERE 1=1 ");
				sb.AppendLine($"AND PK = '{SqlText(delModel.PK)}' ");

				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					db.Execute(sb.ToString());
					result.msg = "操作成功";
					result.code = "1";
				}
			}
			catch (System.Exception ex)
			{
				result.msg = "数据库错误！";
				result.code = "0";
				logger.Error("DelThkToler 报错", ex);
			}
			return result;
		}
		#endregion
	}
}
