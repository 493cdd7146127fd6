/*
 * Serves HTTP POST endpoints that list, add, update and delete rows of REMA_PLA_SUBSI_LOC_MANAGE.
 * Each call opens its own IDbContext, obtained from ObjectContainer under the name "db", and
 * answers with a RequestEntity whose code is "1" on success and "0" on rejection or database
 * error. Clients send and receive substitution kinds as the labels 完全替代 and 部分替代, but the table
 * stores them as 'C' and 'P'. Writes map each label to its code, and the query maps the code back
 * with a CASE. Update takes a two-element list: it reads the row key from the first element and
 * the new values from the second.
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
	/// Routes resolve under ipd/ipdMr, so the listing is POSTed to ipd/ipdMr/hotRoll/getLocMgt.
	/// </summary>
	[RoutePrefix("ipd/ipdMr")]
    public class LocMgtController: ApiController
    {
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Escapes a value for a single-quoted SQL literal by doubling each quote, so O'K becomes
		/// O''K; null returns null, which C# interpolation renders as nothing, giving ''.
		/// </summary>
		private static string SqlText(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		[HttpPost]
		[Route("hotRoll/getLocMgt")]
		public RequestEntity GetRemainingSteelWarehouse(LocManageQueryArgs queryArgs)
		{
			RequestEntity result = new RequestEntity();

			StringBuilder sb = new StringBuilder();

			System.Data.DataTable dt = new System.Data.DataTable();

			// WHERE 1=1 lets every optional filter start with AND. UPD_DATE and INS_DATE come back
			// as dates built by joining the stored date and time strings, and SUB_KND comes back
			// as its label, with any code other than C or P returned as an empty string.
			sb.AppendLine("SELECT PK, WAREH_MANAGE_CLASS, LOC, INS_TIME, INS_EMP, UPD_TIME, UPD_EMP, case SUB_KND when 'C' then '完全替代' when 'P' then '部分替代' else '' end SUB_KND, SUB_MODE,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE 1=1");

			if (queryArgs != null)
			{
				// A SUB_KND that is neither label adds no condition, so the kind filter is dropped
				// rather than matching nothing.
				if (!string.IsNullOrWhiteSpace(queryArgs.SUB_KND)) {

					if (queryArgs.SUB_KND == "完全替代")
					{
						sb.AppendLine(" AND SUB_KND = 'C'");
					}
					if (queryArgs.SUB_KND == "部分替代") {
						sb.AppendLine(" AND SUB_KND = 'P'");
					}
				}
				// A bound is skipped when its text is blank or equals the literal "0001/1/1
				// 0:00:00". Otherwise the text goes into to_date and must parse with the
				// yyyy-mm-dd hh24:mi:ss mask, and both bounds are inclusive.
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
					// Each earlier AppendLine ended with a newline, so ORDER BY starts its own
					// line; it must be appended after all filters.
					sb.AppendLine("Order By INS_DATE DESC");
					// The untyped table is read only for its row count, and clients receive the
					// typed list from the same SQL. An empty result still gets code "1", with a
					// not-found message.
					dt = db.Query(sb.ToString());
					result.data = db.Query<REMA_PLA_SUBSI_LOC_MANAGE>(sb.ToString());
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
				logger.Error("GetLocMgt 报错", ex);
			}
			return result;
		}
		[HttpPost]
		[Route("hotRoll/addLocMgt")]
		public RequestEntity AddRemainingSteelWarehouse(REMA_PLA_SUBSI_LOC_MANAGE insertModel)
		{
			RequestEntity result = new RequestEntity();

			StringBuilder sb = new StringBuilder();

			DateTime sysdate = DateTime.Now;

			try
			{
				// Checks return at the first failure, and SUB_KND is length-checked before it is
				// mapped, so the limit of 9 applies to the text as sent. A kind that is neither
				// label is stored unchanged.
				if (string.IsNullOrEmpty(insertModel.WAREH_MANAGE_CLASS) || insertModel.WAREH_MANAGE_CLASS.Length > 100)
				{
					result.msg = "仓库类别不可为空且长度不可超过100！";
					result.code = "0";
					return result;
				}
				if (string.IsNullOrEmpty(insertModel.SUB_KND) || insertModel.SUB_KND.Length > 9)
				{
					result.msg = "替代类型不可为空且长度不可超过9！";
					result.code = "0";
					return result;
				}
				if (string.IsNullOrEmpty(insertModel.LOC) || insertModel.LOC.Length > 12)
				{
					result.msg = "货位不可为空且长度不可超过12！";
					result.code = "0";
					return result;
				}
				if (string.IsNullOrEmpty(insertModel.SUB_MODE) || insertModel.SUB_MODE.Length > 1)
				{
					result.msg = "是否可替代不可为空且长度不可超过1";
					result.code = "0";
					return result;
				}
				if (!string.IsNullOrWhiteSpace(insertModel.SUB_KND))
				{

					if (insertModel.SUB_KND == "完全替代")
					{
						insertModel.SUB_KND = "C";
					}
					if (insertModel.SUB_KND == "部分替代")
					{
						insertModel.SUB_KND = "P";
					}
				}

				// Insertion stamps come from the server clock, as yyyyMMdd and HHmmss strings.
				insertModel.INS_DATE = sysdate.ToString("yyyyMMdd");
				insertModel.INS_TIME = sysdate.ToString("HHmmss");

				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					// If Insert reports zero rows, neither msg nor code is set here.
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
				logger.Error("AddLocMgt 报错 : ", ex);
			}
			return result;
		}

		[HttpPost]
		[Route("hotRoll/updLocMgt")]
		public RequestEntity UpdRemainingSteelWarehouse(IList<REMA_PLA_SUBSI_LOC_MANAGE> requestData)
		{
			RequestEntity result = new RequestEntity();
			System.Data.DataTable dt = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();

			// requestData[0] supplies only the PK of the row to change, and requestData[1]
			// supplies every new value. The update stamp is written onto requestData[1] before
			// validation.
			DateTime sysdate = DateTime.Now;
			//更新时，系统自动补充
			requestData[1].UPD_DATE = sysdate.ToString("yyyyMMdd");
			requestData[1].UPD_TIME = sysdate.ToString("HHmmss");

			if (string.IsNullOrEmpty(requestData[1].WAREH_MANAGE_CLASS) || requestData[1].WAREH_MANAGE_CLASS.Length > 100)
			{
				result.msg = "仓库类别不可为空且长度不可超过100！";
				result.code = "0";
				return result;
			}
			if (string.IsNullOrEmpty(requestData[1].SUB_KND) || requestData[1].SUB_KND.Length > 9)
			{
				result.msg = "替代类型不可为空且长度不可超过9！";
				result.code = "0";
				return result;
			}
			if (string.IsNullOrEmpty(requestData[1].LOC) || requestData[1].LOC.Length > 12)
			{
				result.msg = "货位不可为空且长度不可超过12！";
				result.code = "0";
				return result;
			}
			if (string.IsNullOrEmpty(requestData[1].SUB_MODE) || requestData[1].SUB_MODE.Length > 1)
			{
				result.msg = "是否可替代不可为空且长度不可超过1";
				result.code = "0";
				return result;
			}
			try
			{
				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					if (!string.IsNullOrWhiteSpace(requestData[1].SUB_KND))
					{

						if (requestData[1].SUB_KND == "完全替代")
						{
							requestData[1].SUB_KND = "C";
						}
						if (requestData[1].SUB_KND == "部分替代")
						{
							requestData[1].SUB_KND = "P";
						}
					}

					// All new values are inlined as quoted literals; the two stamp fields come
					// from the clock and skip escaping. Zero affected rows, for example when the
					// PK is unknown, gives code "0".
					if (db.Execute(
							"UPDATE REMA_PLA_SUBSI_LOC_MANAGE SET " +
							$"  WAREH_MANAGE_CLASS = '{SqlText(requestData[1].WAREH_MANAGE_CLASS)}', SUB_KND ='{SqlText(requestData[1].SUB_KND)}',SUB_MODE ='{SqlText(requestData[1].SUB_MODE)}',LOC ='{SqlText(requestData[1].LOC)}',UPD_DATE ='{requestData[1].UPD_DATE}',UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{SqlText(requestData[1].UPD_EMP)}'" +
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
				logger.Error("UpdLocMgt 报错", ex);
			}
			return result;
		}
		[HttpPost]
		[Route("hotRoll/delLocMgt")]
		public RequestEntity DelRemainingSteelWarehouse(REMA_PLA_SUBSI_LOC_MANAGE delModel)
		{
			RequestEntity result = new RequestEntity();
			StringBuilder sb = new StringBuilder();

			try
			{
				// Deletes by PK alone and reports success whatever Execute returns, so a PK that
				// matches no row still yields code "1".
				sb.AppendLine("DELETE FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE 1=1 ");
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
				logger.Error("DelLocMgt 报错", ex);
			}
			return result;
		}
	}
}
