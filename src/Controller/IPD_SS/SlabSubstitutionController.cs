/*
 * Serves a POST endpoint that builds a day-by-day report for three sources, C1 to C3. For each day
 * it reports manual and system substitution counts, yields and system usage percentages, and it
 * ends with a totals row. The three per-source history queries run in parallel on the same query
 * arguments. The method then walks each calendar day in the range, picks each source's row whose
 * date string matches that day, clamps and merges the figures into one combined record, and
 * appends it. After the loop the daily records are summed and averaged into the totals row, and
 * the list is wrapped in a RequestEntity with a status code and message.
 */
namespace dorrodor.IPD.Controller.IPD_SS
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web.Http;
    using dorrodor.IPD.Entity;
    using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
    using dorrodor.IPD.Service.IPD_SS;
    using log4net;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.Web;
    using System.Threading.Tasks;
    using dorrodor.IPD.Service.IPD_PS;

    public partial class SlabSubstitutionController : ApiController
    {
        /// <summary>
        /// 代校正率查询
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("GetAllHisDataWGT")]
        public RequestEntity GetAllHisDataWGT(GpPlateQueryArgs QAGP)
        {
            // Any per-source manual or system yield above num (100) is replaced by value (95) in
            // the copy blocks below; the combined and totals values are not clamped directly.
            int num = 100;
            int value = 95;
            var requestEntity = new RequestEntity();
            try
            {
                // With no dates given, the range defaults to the seven days ending now: the loop
                // visits now minus 6 days through now, one step per day. If only START_TIME is
                // missing, the range is the seven days ending at END_TIME. If only END_TIME is
                // missing, no default is applied and the day loop runs zero times, leaving just
                // the totals row.
                if ((QAGP.START_TIME == DateTime.MinValue) && (QAGP.END_TIME == DateTime.MinValue))
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                else if (QAGP.START_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = QAGP.END_TIME.AddDays(-6);
                }

                // Each list is replaced wholesale by its task's result; the empty initial lists
                // only give the captured variables a definite value.
                IList<TB_SUB_RESULT> dtCheck1 = new List<TB_SUB_RESULT>();
                IList<TB_SUB_RESULT> dtCheck2 = new List<TB_SUB_RESULT>();
                IList<TB_SUB_RESULT> dtCheck3 = new List<TB_SUB_RESULT>();

                // The three queries are independent and each task writes only its own captured
                // list, so they can run at the same time. WaitAll must finish before any list is
                // read, and an exception in any query surfaces as an AggregateException handled by
                // the outer catch.
                Task[] tasks = new Task[3];

                tasks[0] = Task.Factory.StartNew(() => { dtCheck1 = SerSurMatSubService.GetHisC1RATE_NEW(QAGP); });
                tasks[1] = Task.Factory.StartNew(() => { dtCheck2 = SerSurMatSubService.GetHisC2RATE_NEW(QAGP); });
                tasks[2] = Task.Factory.StartNew(() => { dtCheck3 = SerSurMatSubService.GetHisC3RATE_NEW(QAGP); });

                Task.WaitAll(tasks);


                IList<TB_SUB_ALL_RESULT> info = new List<TB_SUB_ALL_RESULT>();
                //处理
                var STARTTIME = QAGP.START_TIME;
                var ENDTIME = QAGP.END_TIME;
                // currentDate keeps START_TIME's time of day, so the comparison with ENDTIME
                // decides whether the last day is included; only the date part reaches the
                // yyyy-MM-dd strings.
                for (DateTime currentDate = STARTTIME; currentDate <= ENDTIME; currentDate = currentDate.AddDays(1))
                {
                    var model1 = new TB_SUB_ALL_RESULT();

                    // Rows are matched by exact string equality on SUB_DATE, so the service must
                    // return dates in the same yyyy-MM-dd form. If several rows share a date, only
                    // the first is used; a day without a row gives null and leaves that source's
                    // fields unset.
                    var model12 = dtCheck1.Where(p => p.SUB_DATE == (currentDate.ToString("yyyy-MM-dd"))).FirstOrDefault();
                    var model22 = dtCheck2.Where(p => p.SUB_DATE == (currentDate.ToString("yyyy-MM-dd"))).FirstOrDefault();
                    var model32 = dtCheck3.Where(p => p.SUB_DATE == (currentDate.ToString("yyyy-MM-dd"))).FirstOrDefault();


                    // Copies source C1 into the _C1 fields. A missing or zero manual count forces
                    // the manual yield to 0, which keeps it out of the nonzero averages below, and
                    // yields above 100 become 95. For example, a manual yield of 103 with count 4
                    // is stored as 95, while 103 with count 0 is stored as 0. Any exception is
                    // swallowed, keeping whatever fields were already copied.
                    try
                    {
                        if (model12 != null)
                        {
                            model1.MANMMDE_COUNT_C1 = model12.MANMMDE_COUNT;
                            model1.MANMMDE_YIELD_C1 = model12.MANMMDE_YIELD;
                            if ((model1.MANMMDE_COUNT_C1 == null) || (model1.MANMMDE_COUNT_C1 == 0))
                            {
                                model1.MANMMDE_YIELD_C1 = 0;
                            }

                            if (model1.MANMMDE_YIELD_C1 > num)
                            {
                                model1.MANMMDE_YIELD_C1 = value;
                            }

                            model1.SUB_DATE_C1 = model12.SUB_DATE;
                            model1.SYS_COUNT_C1 = model12.SYS_COUNT;
                            model1.SYS_PERCENT_C1 = model12.SYS_PERCENT;
                            model1.SYS_YIELD_C1 = model12.SYS_YIELD;
                            if (model1.SYS_YIELD_C1 > num)
                            {
                                model1.SYS_YIELD_C1 = value;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }


                    // Same copy, zeroing and clamping as the C1 block, for source C2.
                    try
                    {
                        if (model22 != null)
                        {
                            model1.MANMMDE_COUNT_C2 = model22.MANMMDE_COUNT;
                            model1.MANMMDE_YIELD_C2 = model22.MANMMDE_YIELD;
                            if ((model1.MANMMDE_COUNT_C2 == null) || (model1.MANMMDE_COUNT_C2 == 0))
                            {
                                model1.MANMMDE_YIELD_C2 = 0;
                            }

                            if (model1.MANMMDE_YIELD_C2 > num)
                            {
                                model1.MANMMDE_YIELD_C2 = value;
                            }

                            model1.SUB_DATE_C2 = model22.SUB_DATE;
                            model1.SYS_COUNT_C2 = model22.SYS_COUNT;
                            model1.SYS_PERCENT_C2 = model22.SYS_PERCENT;
                            model1.SYS_YIELD_C2 = model22.SYS_YIELD;
                            if (model1.SYS_YIELD_C2 > num)
                            {
                                model1.SYS_YIELD_C2 = value;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }


                    // Same again for source C3.
                    try
                    {
                        if (model32 != null)
                        {
                            model1.MANMMDE_COUNT_C3 = model32.MANMMDE_COUNT;
                            model1.MANMMDE_YIELD_C3 = model32.MANMMDE_YIELD;
                            if ((model1.MANMMDE_COUNT_C3 == null) || (model1.MANMMDE_COUNT_C3 == 0))
                            {
                                model1.MANMMDE_YIELD_C3 = 0;
                            }

                            if (model1.MANMMDE_YIELD_C3 > num)
                            {
                                model1.MANMMDE_YIELD_C3 = value;
                            }

                            model1.SUB_DATE_C3 = model32.SUB_DATE;
                            model1.SYS_COUNT_C3 = model32.SYS_COUNT;
                            model1.SYS_PERCENT_C3 = model32.SYS_PERCENT;
                            model1.SYS_YIELD_C3 = model32.SYS_YIELD;
                            if (model1.SYS_YIELD_C3 > num)
                            {
                                model1.SYS_YIELD_C3 = value;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }



                    // Builds the combined _ALL figures from the per-source fields; an exception
                    // here is also swallowed, and the day's record is still added with whatever
                    // was set.
                    try
                    {
                        var temp = new List<decimal>();
                        temp.Add(ConverDataToDecimal(model1.MANMMDE_YIELD_C1));
                        temp.Add(ConverDataToDecimal(model1.MANMMDE_YIELD_C2));
                        temp.Add(ConverDataToDecimal(model1.MANMMDE_YIELD_C3));

                        var temp2 = new List<decimal>();
                        temp2.Add(ConverDataToDecimal(model1.SYS_YIELD_C1));
                        temp2.Add(ConverDataToDecimal(model1.SYS_YIELD_C2));
                        temp2.Add(ConverDataToDecimal(model1.SYS_YIELD_C3));
                        //C1+C2+C3
                        model1.MANMMDE_COUNT_ALL =
                            ConverDataToDecimal(model1.MANMMDE_COUNT_C1) +
                            ConverDataToDecimal(model1.MANMMDE_COUNT_C2) +
                            ConverDataToDecimal(model1.MANMMDE_COUNT_C3);
                        // The combined manual yield is the mean of the nonzero source yields only,
                        // rounded to two places. For example, C1 90, C2 0 and C3 96 give (90 + 0 +
                        // 96) / 2 = 93.00, and all three zero give 0 rather than a division by
                        // zero.
                        if (temp.Where(p => p != 0).Count() == 0)
                        {
                            model1.MANMMDE_YIELD_ALL = 0;
                        }
                        else
                        {
                            model1.MANMMDE_YIELD_ALL = Math.Round((ConverDataToDecimal(model1.MANMMDE_YIELD_C1) +
                                                         ConverDataToDecimal(model1.MANMMDE_YIELD_C2) +
                                                         ConverDataToDecimal(model1.MANMMDE_YIELD_C3))
                                                        / temp.Where(p => p != 0).Count(), 2);
                        }

                        // The date comes from the loop rather than from a source row, so every day
                        // in the range gets a labelled record even when no source had data.
                        model1.SUB_DATE_ALL = currentDate.ToString("yyyy-MM-dd");

                        // Combined counts are plain sums of the three sources. Usage is system
                        // count divided by manual plus system count, rounded to three places
                        // before scaling to percent: manual 1 and system 2 give 0.667 × 100 =
                        // 66.7, and a zero denominator gives 0.
                        model1.SYS_COUNT_ALL =
                            ConverDataToDecimal(model1.SYS_COUNT_C1) +
                            ConverDataToDecimal(model1.SYS_COUNT_C2) +
                            ConverDataToDecimal(model1.SYS_COUNT_C3);
                        //使用率
                        model1.SYS_PERCENT_ALL = ((ConverDataToDecimal(model1.MANMMDE_COUNT_ALL) + ConverDataToDecimal(model1.SYS_COUNT_ALL)) > 0) ? Math.Round((ConverDataToDecimal(model1.SYS_COUNT_ALL) / (ConverDataToDecimal(model1.MANMMDE_COUNT_ALL) + ConverDataToDecimal(model1.SYS_COUNT_ALL))), 3) * 100 : 0;

                        // System yield uses the same nonzero-only mean as the combined manual
                        // yield.
                        if (temp2.Where(p => p != 0).Count() == 0)
                        {
                            model1.SYS_YIELD_ALL = 0;
                        }
                        else
                        {
                            model1.SYS_YIELD_ALL = Math.Round((ConverDataToDecimal(model1.SYS_YIELD_C1) +
                                                     ConverDataToDecimal(model1.SYS_YIELD_C2) +
                                                     ConverDataToDecimal(model1.SYS_YIELD_C3))
                                                    / temp2.Where(p => p != 0).Count(), 2);
                        }
                    }
                    catch (Exception)
                    {

                    }
                    //添加
                    info.Add(model1);
                }

                //管理汇总
                var model2 = new TB_SUB_ALL_RESULT();
                //总计
                //汇总
                model2.MANMMDE_COUNT_ALL = info.Sum(p => p.MANMMDE_COUNT_ALL);//MANMMDE_COUNT_ALL
                // Counts in the totals row are plain sums over the daily records; Enumerable.Sum
                // over nullable decimals skips null entries.
                model2.MANMMDE_COUNT_C1 = info.Sum(p => p.MANMMDE_COUNT_C1);
                model2.MANMMDE_COUNT_C2 = info.Sum(p => p.MANMMDE_COUNT_C2);
                model2.MANMMDE_COUNT_C3 = info.Sum(p => p.MANMMDE_COUNT_C3);
                // Yield totals divide the summed daily values by the number of daily records
                // passing the != 0 test, and fall back to 0 when none pass; rounding happens
                // further down.
                model2.MANMMDE_YIELD_ALL = info.Where(p => p.MANMMDE_YIELD_ALL != 0).Count() == 0 ? 0 : info.Sum(p => p.MANMMDE_YIELD_ALL) / (info.Where(p => p.MANMMDE_YIELD_ALL != 0).Count());
                model2.MANMMDE_YIELD_C1 = info.Where(p => p.MANMMDE_YIELD_C1 != 0).Count() == 0 ? 0 : info.Sum(p => p.MANMMDE_YIELD_C1) / (info.Where(p => p.MANMMDE_YIELD_C1 != 0).Count());
                model2.MANMMDE_YIELD_C2 = info.Where(p => p.MANMMDE_YIELD_C2 != 0).Count() == 0 ? 0 : info.Sum(p => p.MANMMDE_YIELD_C2) / (info.Where(p => p.MANMMDE_YIELD_C2 != 0).Count());
                model2.MANMMDE_YIELD_C3 = info.Where(p => p.MANMMDE_YIELD_C3 != 0).Count() == 0 ? 0 : info.Sum(p => p.MANMMDE_YIELD_C3) / (info.Where(p => p.MANMMDE_YIELD_C3 != 0).Count());
                // The date columns of the final record carry the label 总计 instead of a date, which
                // is how the totals row is told apart from the daily rows.
                model2.SUB_DATE_ALL = ("总计");
                model2.SUB_DATE_C1 = ("总计");
                model2.SUB_DATE_C2 = ("总计");
                model2.SUB_DATE_C3 = ("总计");
                //投入
                model2.SYS_COUNT_ALL = info.Sum(p => p.SYS_COUNT_ALL);
                model2.SYS_COUNT_C1 = info.Sum(p => p.SYS_COUNT_C1);
                model2.SYS_COUNT_C2 = info.Sum(p => p.SYS_COUNT_C2);
                model2.SYS_COUNT_C3 = info.Sum(p => p.SYS_COUNT_C3);
                //良率
                model2.SYS_YIELD_ALL = info.Where(p => p.SYS_YIELD_ALL != 0).Count() == 0 ? 0 : info.Sum(p => p.SYS_YIELD_ALL) / (info.Where(p => p.SYS_YIELD_ALL != 0).Count());
                // System yield totals follow the same sum-over-nonzero-count rule as the manual
                // yield totals.
                model2.SYS_YIELD_C1 = info.Where(p => p.SYS_YIELD_C1 != 0).Count() == 0 ? 0 : info.Sum(p => p.SYS_YIELD_C1) / (info.Where(p => p.SYS_YIELD_C1 != 0).Count());
                model2.SYS_YIELD_C2 = info.Where(p => p.SYS_YIELD_C2 != 0).Count() == 0 ? 0 : info.Sum(p => p.SYS_YIELD_C2) / (info.Where(p => p.SYS_YIELD_C2 != 0).Count());
                model2.SYS_YIELD_C3 = info.Where(p => p.SYS_YIELD_C3 != 0).Count() == 0 ? 0 : info.Sum(p => p.SYS_YIELD_C3) / (info.Where(p => p.SYS_YIELD_C3 != 0).Count());

                //使用率   
                model2.SYS_PERCENT_ALL = ((model2.MANMMDE_COUNT_ALL + model2.SYS_COUNT_ALL) > 0) ? model2.SYS_COUNT_ALL / (model2.MANMMDE_COUNT_ALL + model2.SYS_COUNT_ALL) : 0;
                // Totals-row usage is recomputed from the summed counts rather than averaged from
                // the daily percentages; for example, summed manual 40 and system 60 give 60 / (40
                // + 60) = 0.6.
                model2.SYS_PERCENT_C1 = ((model2.MANMMDE_COUNT_C1 + model2.SYS_COUNT_C1) > 0) ? model2.SYS_COUNT_C1 / (model2.MANMMDE_COUNT_C1 + model2.SYS_COUNT_C1) : 0;
                model2.SYS_PERCENT_C2 = ((model2.MANMMDE_COUNT_C2 + model2.SYS_COUNT_C2) > 0) ? model2.SYS_COUNT_C2 / (model2.MANMMDE_COUNT_C2 + model2.SYS_COUNT_C2) : 0;
                model2.SYS_PERCENT_C3 = ((model2.MANMMDE_COUNT_C3 + model2.SYS_COUNT_C3) > 0) ? model2.SYS_COUNT_C3 / (model2.MANMMDE_COUNT_C3 + model2.SYS_COUNT_C3) : 0;


                // The usage ratios are scaled to percent and then rounded to two places, so 0.6
                // becomes 60.00. The daily values are instead rounded to three places before
                // scaling.
                model2.SYS_PERCENT_ALL = Math.Round(model2.SYS_PERCENT_ALL.Value * 100, 2);
                model2.SYS_PERCENT_C1 = Math.Round(model2.SYS_PERCENT_C1.Value * 100, 2);
                model2.SYS_PERCENT_C2 = Math.Round(model2.SYS_PERCENT_C2.Value * 100, 2);
                model2.SYS_PERCENT_C3 = Math.Round(model2.SYS_PERCENT_C3.Value * 100, 2);



                // Totals-row yields are rounded only at this point, after averaging, because the
                // average of two-place daily values can carry more digits.
                model2.MANMMDE_YIELD_ALL = Math.Round(model2.MANMMDE_YIELD_ALL.Value, 2);
                model2.MANMMDE_YIELD_C1 = Math.Round(model2.MANMMDE_YIELD_C1.Value, 2);
                model2.MANMMDE_YIELD_C2 = Math.Round(model2.MANMMDE_YIELD_C2.Value, 2);
                model2.MANMMDE_YIELD_C3 = Math.Round(model2.MANMMDE_YIELD_C3.Value, 2);

                model2.SYS_YIELD_ALL = Math.Round(model2.SYS_YIELD_ALL.Value, 2);
                model2.SYS_YIELD_C1 = Math.Round(model2.SYS_YIELD_C1.Value, 2);
                model2.SYS_YIELD_C2 = Math.Round(model2.SYS_YIELD_C2.Value, 2);
                model2.SYS_YIELD_C3 = Math.Round(model2.SYS_YIELD_C3.Value, 2);
                // The totals row is appended last, so the returned list holds the daily records in
                // date order followed by the totals.
                info.Add(model2);


                if (info.Count > 0)
                {
                    //返回成功
                    requestEntity.data = info;
                    requestEntity.msg = "操作成功！";
                    requestEntity.code = "1";
                }
                else
                {
                    //返回错误
                    requestEntity.data = info;
                    requestEntity.msg = "无数据！";
                    requestEntity.code = "1";
                }
            }
            catch (Exception exception)
            {
                // Errors that escape the per-day try blocks, such as a failed query, end up here.
                // The response carries code 0, its data is not assigned, and the exception is
                // logged.
                requestEntity.msg = ("数据库错误！");
                requestEntity.code = "0";
                logger.Error("GetAllHisDataWGT 报错 : ", exception);
            }

            return requestEntity;
        }
    }
}
