/*
 * Serves POST endpoints that query, add, update and delete YCTD_WH rows, which are identified by
 * the combination of PLT, PLT_NAME, STANDARD_NO, TD_STANDARD_NO and SEQ_NO rather than by a single
 * key column. ParameterCalibration guards both add and update, writing its message into the
 * caller's RequestEntity. GetPrimaryKeyString turns the five key values into AND clauses, which
 * the duplicate check and the delete match on; the update's WHERE repeats them inline. Each
 * request opens its own IDbContext named "db" and answers with code "1" on success or "0" on
 * rejection or error.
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
	/// Routes resolve under ipd/ipdMr, for example ipd/ipdMr/hotRoll/getMaterialStand.
	/// </summary>
	[RoutePrefix("ipd/ipdMr")]
    public class MaterialStandardController: ApiController
    {
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#region 辅助方法
		/// <summary>
		/// Doubles single quotes so a value fits inside a quoted SQL literal, so GB'1 becomes
		/// GB''1; null returns null, which concatenation turns into an empty literal ''.
		/// </summary>
		private static string SqlText(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// 对新添加的数据进行参数校准操作，确保添加的新数据符合规格
		/// </summary>
		/// <param name="cncs">要添加的数据</param>
		/// <param name="result">校准结果对象</param>
		/// <returns>校准是否成功</returns>
		public bool ParameterCalibration(YCTD_WH cncs, RequestEntity result)
		{
			//工厂
			if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 10)
			{
				// Checks stop at the first failure, in the order PLT, PLT_NAME, STANDARD_NO,
				// TD_STANDARD_NO, SEQ_NO, with limits of 10, 100, 200, 200 and 200 characters. A
				// value made only of spaces counts as non-empty here.
				result.msg = "工厂不可为空且长度不可超过10！";
				result.code = "0";
				return false;
			}
			if (string.IsNullOrEmpty(cncs.PLT_NAME) || cncs.PLT_NAME.Length > 100)
			{
				result.msg = "工厂名称不可为空且长度不可超过100！";
				result.code = "0";
				return false;
			}
			if (string.IsNullOrEmpty(cncs.STANDARD_NO) || cncs.STANDARD_NO.Length > 200)
			{
				result.msg = "标准号不可为空且长度不可超过200！";
				result.code = "0";
				return false;
			}
			if (string.IsNullOrEmpty(cncs.TD_STANDARD_NO) || cncs.TD_STANDARD_NO.Length > 200)
			{
				result.msg = "替代标准不可为空且长度不可超过200！";
				result.code = "0";
				return false;
			}
			if (string.IsNullOrEmpty(cncs.SEQ_NO) || cncs.SEQ_NO.Length > 200)
			{
				result.msg = "优先顺序不可为空且长度不可超过200！";
				result.code = "0";
				return false;
			}

			return true;
		}
		/// <summary>
		/// 获取实体对象主键作为Sql语句追加字符串
		/// </summary>
		/// <param name="primaryKeyEntity">实体对象</param>
		/// <returns>追加字符串</returns>
		public string GetPrimaryKeyString(YCTD_WH primaryKeyEntity)
		{
			// Builds five lines, one per key column, each starting with AND so that it can follow
			// WHERE 1=1; each is an exact match on the escaped value.
			StringBuilder sb3 = new StringBuilder();
			{
				sb3.AppendLine(" AND PLT = '" + SqlText(primaryKeyEntity.PLT) + "'");
				sb3.AppendLine(" AND PLT_NAME = '" + SqlText(primaryKeyEntity.PLT_NAME) + "'");
				sb3.AppendLine(" AND STANDARD_NO = '" + SqlText(primaryKeyEntity.STANDARD_NO) + "'");
				sb3.AppendLine(" AND TD_STANDARD_NO = '" + SqlText(primaryKeyEntity.TD_STANDARD_NO) + "'");
				sb3.AppendLine(" AND SEQ_NO = '" + SqlText(primaryKeyEntity.SEQ_NO) + "'");
			}
			return sb3.ToString();
		}
		/// <summary>
		/// 校验SQL语句构建
		/// </summary>
		/// <param name="checkEntity">校验实体数据</param>
		/// <returns>主键校验语句</returns>
		public string GetCheckString(YCTD_WH checkEntity)
		{
			// Returns every column of the rows whose five key values equal the entity's, so a
			// non-empty result means the key is already in use.
			string sql = "SELECT * FROM YCTD_WH WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

			return sql;
		}
		#endregion
		#region 增删改查方法

		/// <summary>
		/// 查询记录
		/// </summary>
		/// <param name="queryArgs">过程钢规格查询参数</param>
		/// <returns>过程钢规格查询结果</returns>
		[HttpPost]
		[Route("hotRoll/getMaterialStand")]
		public RequestEntity GetMaterialStand(YctdStQueryArgs queryArgs)
		{
			RequestEntity result = new RequestEntity();

			StringBuilder sb = new StringBuilder();

			System.Data.DataTable dt = new System.Data.DataTable();

			// The insertion date is converted from INS_DATE alone, and the update date from
			// UPD_DATE joined with UPD_TIEM. WHERE 1 = 1 lets every filter start with AND.
			sb.AppendLine("SELECT  PLT, PLT_NAME, STANDARD_NO, TD_STANDARD_NO, SEQ_NO ,to_date(INS_DATE ,'yyyy-mm-dd') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIEM ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIEM,UPD_EMP FROM  YCTD_WH WHERE 1 = 1 ");

			if (queryArgs != null)
			{
				// Text filters are prefix matches, so PLT "A1" also finds "A10". SqlText escapes
				// quotes only, so a % or _ in the input still acts as a wildcard.
				if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
					sb.AppendLine($" AND PLT LIKE '{SqlText(queryArgs.PLT)}%'");

				if (!string.IsNullOrWhiteSpace(queryArgs.PLT_NAME))
					sb.AppendLine($" AND PLT_NAME LIKE '{SqlText(queryArgs.PLT_NAME)}%'");

				if (!string.IsNullOrWhiteSpace(queryArgs.STANDARD_NO))
					sb.AppendLine($" AND STANDARD_NO LIKE '{SqlText(queryArgs.STANDARD_NO)}%'");

				if (!string.IsNullOrWhiteSpace(queryArgs.TD_STANDARD_NO))
					sb.AppendLine($" AND TD_STANDARD_NO LIKE '{SqlText(queryArgs.TD_STANDARD_NO)}%'");

				if (!string.IsNullOrWhiteSpace(queryArgs.SEQ_NO))
					sb.AppendLine($" AND SEQ_NO LIKE '{SqlText(queryArgs.SEQ_NO)}%'");

				// A bound is skipped when blank or equal to "0001/1/1 0:00:00". The start bound
				// compares INS_DATE joined with INS_TIME, while the end bound compares INS_DATE
				// alone, and both are inclusive.
				if (!string.IsNullOrWhiteSpace(queryArgs.START_TIME.ObjectToStr()) && queryArgs.START_TIME.ObjectToStr() != "0001/1/1 0:00:00")
					sb.AppendLine(
					$" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('{queryArgs.START_TIME.ObjectToStr()}','yyyy-mm-dd hh24:mi:ss')");

				if (!string.IsNullOrWhiteSpace(queryArgs.END_TIME.ObjectToStr()) && queryArgs.END_TIME.ObjectToStr() != "0001/1/1 0:00:00")
					sb.AppendLine($" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('{queryArgs.END_TIME.ObjectToStr()}','yyyy-mm-dd hh24:mi:ss')");
			}

			try
			{
				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					// ORDER BY must come after every filter; rows return by SEQ_NO descending.
					sb.AppendLine("Order By SEQ_NO DESC ");
					// The untyped table serves only the row-count check, and the typed list from
					// the same SQL is what gets returned. No rows still gives code "1".
					dt = db.Query(sb.ToString());
					result.data = db.Query<YCTD_WH>(sb.ToString());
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
				logger.Error("getMaterialStand 报错", ex);
			}
			return result;
		}

		/// <summary>
		/// 新增记录
		/// </summary>
		/// <param name="insertModel">新增参数</param>
		/// <returns>添加结果</returns>
		[HttpPost]
		[Route("hotRoll/addMaterialStand")]
		public RequestEntity AddMaterialStand(YCTD_WH insertModel)
		{
			RequestEntity result = new RequestEntity();

			//新增时，系统自动补充
			DateTime sysdate = DateTime.Now;

			try
			{
				// Validation runs before stamping, and the stamps play no part in the duplicate
				// check, which looks only at the five key columns.
				if (!ParameterCalibration(insertModel, result))
				{
					return result;
				}
				insertModel.INS_DATE = sysdate.ToString("yyyyMMdd");
				insertModel.INS_TIME = sysdate.ToString("HHmmss");

				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					// A row with the same five key values blocks the insert with code "0". If
					// Insert then reports zero rows, msg and code stay unset.
					System.Data.DataTable dt = db.Query(GetCheckString(insertModel));
					if (dt.Rows.Count > 0)
					{
						result.msg = "数据已存在，请确认后重试！";
						result.code = "0";
						return result;
					}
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
				logger.Error("AddMaterialStand 报错 : ", ex);
			}
			return result;
		}


		/// <summary>
		/// 更新记录方法
		/// </summary>
		/// <param name="requestData">传入的新数据包</param>
		/// <returns>更新结果</returns>
		[HttpPost]
		[Route("hotRoll/updMaterialStand")]
		public RequestEntity UpdMaterialStand(IList<YCTD_WH> requestData)
		{
			RequestEntity result = new RequestEntity();
			System.Data.DataTable dt = new System.Data.DataTable();
			System.Data.DataTable dt2 = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
			StringBuilder sb2 = new StringBuilder();

			// requestData[0] holds the row's current key and requestData[1] its new values. The
			// stamp goes onto the new values before validation, and a validation failure returns
			// before any database access.
			DateTime sysdate = DateTime.Now;
			//更新时，系统自动补充
			requestData[1].UPD_DATE = sysdate.ToString("yyyyMMdd");
			requestData[1].UPD_TIEM = sysdate.ToString("HHmmss");
			if (!ParameterCalibration(requestData[1], result)) { return result; }

			try
			{
				using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
				{
					// dt holds the rows carrying the new key and dt2 the rows carrying the old
					// key. The update is refused only when the new key is found and
					// CommonUtils.CompareDataTable returns false for the two tables.
					dt = db.Query(GetCheckString(requestData[1]));
					dt2 = db.Query(GetCheckString(requestData[0]));
					if (dt.Rows.Count > 0 && !CommonUtils.CompareDataTable(dt, dt2))
					{
						result.msg = "主键数据已存在，请确认后重试！";
						result.code = "0";
					}
					else
					{
						// SET also writes all five key columns, so a row can be given a new key,
						// while WHERE matches the old key from requestData[0]. Zero affected rows,
						// for example when the old key no longer exists, gives code "0".
						if (db.Execute(
							"UPDATE YCTD_WH SET " +
							$"  PLT = '{SqlText(requestData[1].PLT)}' , PLT_NAME = '{SqlText(requestData[1].PLT_NAME)}' , STANDARD_NO = '{SqlText(requestData[1].STANDARD_NO)}' , TD_STANDARD_NO = '{SqlText(requestData[1].TD_STANDARD_NO)}' , SEQ_NO = '{SqlText(requestData[1].SEQ_NO)}' , UPD_DATE = '{requestData[1].UPD_DATE}' , UPD_TIEM='{requestData[1].UPD_TIEM}',UPD_EMP = '{SqlText(requestData[1].UPD_EMP)}'" +
							$"WHERE 1=1 AND PLT = '{SqlText(requestData[0].PLT)}' AND PLT_NAME = '{SqlText(requestData[0].PLT_NAME)}' AND STANDARD_NO = '{SqlText(requestData[0].STANDARD_NO)}' AND TD_STANDARD_NO = '{SqlText(requestData[0].TD_STANDARD_NO)}' AND  SEQ_NO = '{SqlText(requestData[0].SEQ_NO)}'") > 0)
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
			}
			catch (System.Exception ex)
			{
				result.msg = "数据库错误！";
				result.code = "0";
				logger.Error("UpdMaterialStand 报错", ex);
			}
			return result;
		}

		/// <summary>
		/// 删除记录具体操作
		/// </summary>
		/// <param name="delModel">待删除的数据</param>
		/// <returns>删除结果</returns>
		[HttpPost]
		[Route("hotRoll/delMaterialStand")]
		public RequestEntity DelMaterialStand(YCTD_WH delModel)
		{
			RequestEntity result = new RequestEntity();
			StringBuilder sb = new StringBuilder();

			try
			{
				// Deletes every row equal on all five key columns and reports success whatever
				// Execute returns, even when no row matched.
				sb.AppendLine("DELETE FROM YCTD_WH WHERE 1=1 ");
				sb.AppendLine(GetPrimaryKeyString(delModel));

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
				logger.Error("DelMaterialStand 报错", ex);
			}
			return result;
		}
		#endregion
	}
}
