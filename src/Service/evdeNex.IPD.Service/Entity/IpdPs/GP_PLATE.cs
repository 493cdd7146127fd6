using SOA.Persistent;
using System;
using System.ComponentModel;

using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IpdPs
{

    /// <summary>
    /// 钢板实绩表
    /// </summary> 
	[Serializable]
	[Table("GP_PLATE")]
	[JsonObject]
    public class GP_PLATE
    {

       /// <summary>
       /// 钢板号-->KEY
       /// </summary> 
       [DisplayName("钢板号"), Persistent("PLATE_NO")]
        public string PLATE_NO { get; set; }

       /// <summary>
       /// 发生代码-->C:轧制 M:人工录入
       /// </summary> 
       [DisplayName("发生代码"), Persistent("OCCR_CD")]
        public string OCCR_CD { get; set; }

       /// <summary>
       /// 厚度公差最小值
       /// </summary> 
       [DisplayName("厚度公差最小值"), Persistent("THK_TOL_MIN")]
        public string THK_TOL_MIN { get; set; }

       /// <summary>
       /// 厚度公差最大值
       /// </summary> 
       [DisplayName("厚度公差最大值"), Persistent("THK_TOL_MAX")]
        public string THK_TOL_MAX { get; set; }

       /// <summary>
       /// 工厂代码-->1:1中板厂,2:2中板厂,3:3中板厂
       /// </summary> 
       [DisplayName("工厂代码"), Persistent("PLT")]
        public string PLT { get; set; }

       /// <summary>
       /// 作业线代码-->11,12,13
       /// </summary> 
       [DisplayName("作业线代码"), Persistent("PRC_LINE")]
        public string PRC_LINE { get; set; }

       /// <summary>
       /// 状态代码
       /// </summary> 
       [DisplayName("状态代码"), Persistent("REC_STS")]
        public string REC_STS { get; set; }

       /// <summary>
       /// 进程代码1入库 2一级库 3二级库 ...
       /// </summary> 
       [DisplayName("进程代码"), Persistent("PROC_CD")]
        public string PROC_CD { get; set; }

       /// <summary>
       /// 前进程代码
       /// </summary> 
       [DisplayName("前进程代码"), Persistent("BEF_PROC_CD")]
        public string BEF_PROC_CD { get; set; }

       /// <summary>
       /// 产品代码
       /// </summary> 
       [DisplayName("产品代码"), Persistent("PROD_CD")]
        public string PROD_CD { get; set; }

       /// <summary>
       /// 钢种
       /// </summary> 
       [DisplayName("钢种"), Persistent("STLGRD")]
        public string STLGRD { get; set; }

       /// <summary>
       /// 厚度
       /// </summary> 
       [DisplayName("厚度"), Persistent("THK")]
        public string THK { get; set; }

       /// <summary>
       /// 宽度
       /// </summary> 
       [DisplayName("宽度"), Persistent("WID")]
        public string WID { get; set; }

       /// <summary>
       /// 长度
       /// </summary> 
       [DisplayName("长度"), Persistent("LEN")]
        public string LEN { get; set; }

       /// <summary>
       /// 重量
       /// </summary> 
       [DisplayName("重量"), Persistent("WGT")]
        public string WGT { get; set; }

       /// <summary>
       /// 计算重量
       /// </summary> 
       [DisplayName("计算重量"), Persistent("CAL_WGT")]
        public string CAL_WGT { get; set; }

       /// <summary>
       /// 厚度组
       /// </summary> 
       [DisplayName("厚度组"), Persistent("THK_GRP")]
        public string THK_GRP { get; set; }

       /// <summary>
       /// 宽度组
       /// </summary> 
       [DisplayName("宽度组"), Persistent("WID_GRP")]
        public string WID_GRP { get; set; }

       /// <summary>
       /// 过量生产代码-->OVER:过量材 NOVER:非过量材
       /// </summary> 
       [DisplayName("过量生产代码"), Persistent("OVER_FL")]
        public string OVER_FL { get; set; }

       /// <summary>
       /// 订单材/余材代码-->ORD:订单材  NORD:余材
       /// </summary> 
       [DisplayName("订单材/余材代码"), Persistent("ORD_FL")]
        public string ORD_FL { get; set; }

       /// <summary>
       /// 余材原因代码-->ORD:计划外轧制 SEC:合并轧制 THK:厚度超差 WID:宽度超差 LEN:长度超差 ELE:材料不合格 SURF:表面不合格 BRK:穿孔未成 AVE:成材率低 SAMP:取样 FWOO:正火余材 DTP:辊印处理 PPW:切PW板 ORG:合并降级板 WRG:合并错级降级钢板 EXC:计划外余材
       /// </summary> 
       [DisplayName("余材原因代码"), Persistent("WOO_RSN")]
        public string WOO_RSN { get; set; }

       /// <summary>
       /// 订单号
       /// </summary> 
       [DisplayName("订单号"), Persistent("ORD_NO")]
        public string ORD_NO { get; set; }

       /// <summary>
       /// 订单序列号
       /// </summary> 
       [DisplayName("订单序列号"), Persistent("ORD_ITEM")]
        public string ORD_ITEM { get; set; }

       /// <summary>
       /// 原始订单号
       /// </summary> 
       [DisplayName("原始订单号"), Persistent("ORG_ORD_NO")]
        public string ORG_ORD_NO { get; set; }

       /// <summary>
       /// 原始订单序列号
       /// </summary> 
       [DisplayName("原始订单序列号"), Persistent("ORG_ORD_ITEM")]
        public string ORG_ORD_ITEM { get; set; }

       /// <summary>
       /// 订单用途-->D:容器 E:锅炉 K:电站 L:船舶 M:高级合金 P:桥 Q:汽车 R:石油 T:钢管 V:压力容器 W:桥式起重机 C:输油管
       /// </summary> 
       [DisplayName("订单用途"), Persistent("ENDUSE_CD")]
        public string ENDUSE_CD { get; set; }

       /// <summary>
       /// 交货日期
       /// </summary> 
       [DisplayName("交货日期"), Persistent("DEL_TO_DATE")]
        public string DEL_TO_DATE { get; set; }

       /// <summary>
       /// 生产日期
       /// </summary> 
       [DisplayName("生产日期"), Persistent("PROD_DATE")]
        public string PROD_DATE { get; set; }

       /// <summary>
       /// 生产时间
       /// </summary> 
       [DisplayName("生产时间"), Persistent("PROD_TIME")]
        public string PROD_TIME { get; set; }

       /// <summary>
       /// 班次
       /// </summary> 
       [DisplayName("班次"), Persistent("SHIFT")]
        public string SHIFT { get; set; }

       /// <summary>
       /// 班别
       /// </summary> 
       [DisplayName("班别"), Persistent("GROUP_CD")]
        public string GROUP_CD { get; set; }

       /// <summary>
       /// 垛位号
       /// </summary> 
       [DisplayName("垛位号"), Persistent("LOC")]
        public string LOC { get; set; }

       /// <summary>
       /// 堆垛时间
       /// </summary> 
       [DisplayName("堆垛时间"), Persistent("BED_PILE_DATE")]
        public string BED_PILE_DATE { get; set; }

       /// <summary>
       /// 取样代码
       /// </summary> 
       [DisplayName("取样代码"), Persistent("SMP_FL")]
        public string SMP_FL { get; set; }

       /// <summary>
       /// 取样位置
       /// </summary> 
       [DisplayName("取样位置"), Persistent("SMP_LOC")]
        public string SMP_LOC { get; set; }

       /// <summary>
       /// 取样长度
       /// </summary> 
       [DisplayName("取样长度"), Persistent("SMP_LEN")]
        public string SMP_LEN { get; set; }

       /// <summary>
       /// 取样号
       /// </summary> 
       [DisplayName("取样号"), Persistent("SMP_NO")]
        public string SMP_NO { get; set; }

       /// <summary>
       /// 检查人员
       /// </summary> 
       [DisplayName("检查人员"), Persistent("INSP_EMP")]
        public string INSP_EMP { get; set; }

       /// <summary>
       /// 综合判定日期
       /// </summary> 
       [DisplayName("综合判定日期"), Persistent("DSC_DATE")]
        public string DSC_DATE { get; set; }

       /// <summary>
       /// 综合判定时间
       /// </summary> 
       [DisplayName("综合判定时间"), Persistent("DSC_TIME")]
        public string DSC_TIME { get; set; }

       /// <summary>
       /// 产品等级
       /// </summary> 
       [DisplayName("产品等级"), Persistent("PROD_GRD")]
        public string PROD_GRD { get; set; }

       /// <summary>
       /// 外观等级
       /// </summary> 
       [DisplayName("外观等级"), Persistent("SURF_GRD")]
        public string SURF_GRD { get; set; }

       /// <summary>
       /// 材质等级
       /// </summary> 
       [DisplayName("材质等级"), Persistent("QUALITY_GRD")]
        public string QUALITY_GRD { get; set; }

       /// <summary>
       /// 材质更新等级
       /// </summary> 
       [DisplayName("材质更新等级"), Persistent("QUALITY_UPD_GRD")]
        public string QUALITY_UPD_GRD { get; set; }

       /// <summary>
       /// 标准号
       /// </summary> 
       [DisplayName("标准号"), Persistent("APLY_STDSPEC")]
        public string APLY_STDSPEC { get; set; }

       /// <summary>
       /// 钢板用途-->D:容器 E:锅炉 K:电站 L:船舶 M:高级合金 P:桥 Q:汽车 R:石油 T:钢管 V:压力容器 W:桥式起重机 C:输油管
       /// </summary> 
       [DisplayName("钢板用途"), Persistent("APLY_ENDUSE_CD")]
        public string APLY_ENDUSE_CD { get; set; }

       /// <summary>
       /// 入库状态
       /// </summary> 
       [DisplayName("入库状态"), Persistent("IN_PLT_CD")]
        public string IN_PLT_CD { get; set; }

       /// <summary>
       /// 入库工厂
       /// </summary> 
       [DisplayName("入库工厂"), Persistent("IN_PLT")]
        public string IN_PLT { get; set; }

       /// <summary>
       /// 入库日期
       /// </summary> 
       [DisplayName("入库日期"), Persistent("IN_PLT_DATE")]
        public string IN_PLT_DATE { get; set; }

       /// <summary>
       /// 入库时间
       /// </summary> 
       [DisplayName("入库时间"), Persistent("IN_PLT_TIME")]
        public string IN_PLT_TIME { get; set; }

       /// <summary>
       /// 入库车辆号 20131209  实物取样标记
       /// </summary> 
       [DisplayName("入库车辆号 20131209  实物取样标记"), Persistent("IN_CAR_NO")]
        public string IN_CAR_NO { get; set; }

       /// <summary>
       /// 入库提货单号（20131010改为板坯号）
       /// </summary> 
       [DisplayName("入库提货单号（20131010改为板坯号）"), Persistent("SLAB_NO")]
        public string SLAB_NO { get; set; }

       /// <summary>
       /// 供货商代码
       /// </summary> 
       [DisplayName("供货商代码"), Persistent("IN_PLT_CO")]
        public string IN_PLT_CO { get; set; }

       /// <summary>
       /// 出库状态
       /// </summary> 
       [DisplayName("出库状态"), Persistent("OUT_PLT_CD")]
        public string OUT_PLT_CD { get; set; }

       /// <summary>
       /// 出库工厂
       /// </summary> 
       [DisplayName("出库工厂"), Persistent("OUT_PLT")]
        public string OUT_PLT { get; set; }

       /// <summary>
       /// 出库日期
       /// </summary> 
       [DisplayName("出库日期"), Persistent("OUT_PLT_DATE")]
        public string OUT_PLT_DATE { get; set; }

       /// <summary>
       /// 出库时间
       /// </summary> 
       [DisplayName("出库时间"), Persistent("OUT_PLT_TIME")]
        public string OUT_PLT_TIME { get; set; }

       /// <summary>
       /// 出库车辆号
       /// </summary> 
       [DisplayName("出库车辆号"), Persistent("OUT_CAR_NO")]
        public string OUT_CAR_NO { get; set; }

       /// <summary>
       /// 轧制号
       /// </summary> 
       [DisplayName("轧制号"), Persistent("OUT_SHEET_NO")]
        public string OUT_SHEET_NO { get; set; }

       /// <summary>
       /// 产品入库日期
       /// </summary> 
       [DisplayName("产品入库日期"), Persistent("HOUSING_DATE")]
        public string HOUSING_DATE { get; set; }

       /// <summary>
       /// 产品入库时间
       /// </summary> 
       [DisplayName("产品入库时间"), Persistent("HOUSING_TIME")]
        public string HOUSING_TIME { get; set; }

       /// <summary>
       /// 发货指示号
       /// </summary> 
       [DisplayName("发货指示号"), Persistent("SHP_IST_NO")]
        public string SHP_IST_NO { get; set; }

       /// <summary>
       /// 发货指示日期
       /// </summary> 
       [DisplayName("发货指示日期"), Persistent("SHP_IST_DATE")]
        public string SHP_IST_DATE { get; set; }

       /// <summary>
       /// 发货指示时间
       /// </summary> 
       [DisplayName("发货指示时间"), Persistent("SHP_IST_TIME")]
        public string SHP_IST_TIME { get; set; }

       /// <summary>
       /// 发货日期
       /// </summary> 
       [DisplayName("发货日期"), Persistent("SHP_DATE")]
        public string SHP_DATE { get; set; }

       /// <summary>
       /// 发货时间
       /// </summary> 
       [DisplayName("发货时间"), Persistent("SHP_TIME")]
        public string SHP_TIME { get; set; }

       /// <summary>
       /// 提货单号
       /// </summary> 
       [DisplayName("提货单号"), Persistent("TRNS_NO")]
        public string TRNS_NO { get; set; }

       /// <summary>
       /// 车辆号
       /// </summary> 
       [DisplayName("车辆号"), Persistent("CAR_NO")]
        public string CAR_NO { get; set; }

       /// <summary>
       /// 运输公司-〉分段号
       /// </summary> 
       [DisplayName("运输公司-〉分段号"), Persistent("TRNS_CMPY_CD")]
        public string TRNS_CMPY_CD { get; set; }

       /// <summary>
       /// 发货人员
       /// </summary> 
       [DisplayName("发货人员"), Persistent("SHP_EMP")]
        public string SHP_EMP { get; set; }

       /// <summary>
       /// 专线名称 20131026改为热喷号
       /// </summary> 
       [DisplayName("专线名称 20131026改为热喷号"), Persistent("TRAIN_LINE_NAME")]
        public string TRAIN_LINE_NAME { get; set; }

       /// <summary>
       /// 详细目的地
       /// </summary> 
       [DisplayName("详细目的地"), Persistent("DEST_DETAIL")]
        public string DEST_DETAIL { get; set; }

       /// <summary>
       /// 质量证明书发放代码
       /// </summary> 
       [DisplayName("质量证明书发放代码"), Persistent("CERT_RPT_FL")]
        public string CERT_RPT_FL { get; set; }

       /// <summary>
       /// 质量证明书发放日期
       /// </summary> 
       [DisplayName("质量证明书发放日期"), Persistent("CERT_RPT_DATE")]
        public string CERT_RPT_DATE { get; set; }

       /// <summary>
       /// 质量证明书发放时间
       /// </summary> 
       [DisplayName("质量证明书发放时间"), Persistent("CERT_RPT_TIME")]
        public string CERT_RPT_TIME { get; set; }

       /// <summary>
       /// 取消发货指示日期
       /// </summary> 
       [DisplayName("取消发货指示日期"), Persistent("SHP_IST_CAN_DATE")]
        public string SHP_IST_CAN_DATE { get; set; }

       /// <summary>
       /// 取消发货指示时间
       /// </summary> 
       [DisplayName("取消发货指示时间"), Persistent("SHP_IST_CAN_TIME")]
        public string SHP_IST_CAN_TIME { get; set; }

       /// <summary>
       /// 取消发货指示代码-->C:撤消发货指示 NC:恢复撤消发货指示
       /// </summary> 
       [DisplayName("取消发货指示代码"), Persistent("SHP_IST_CAN_FL")]
        public string SHP_IST_CAN_FL { get; set; }

       /// <summary>
       /// 录入时间
       /// </summary> 
       [DisplayName("录入时间"), Persistent("INS_DATE")]
        public string INS_DATE { get; set; }

       /// <summary>
       /// 录入人员
       /// </summary> 
       [DisplayName("录入人员"), Persistent("INS_EMP_CD")]
        public string INS_EMP_CD { get; set; }

       /// <summary>
       /// 录入程序
       /// </summary> 
       [DisplayName("录入程序"), Persistent("INS_PGMID")]
        public string INS_PGMID { get; set; }

       /// <summary>
       /// 更新日期
       /// </summary> 
       [DisplayName("更新日期"), Persistent("UPD_DATE")]
        public string UPD_DATE { get; set; }

       /// <summary>
       /// 更新人员
       /// </summary> 
       [DisplayName("更新人员"), Persistent("UPD_EMP_CD")]
        public string UPD_EMP_CD { get; set; }

       /// <summary>
       /// 更新程序
       /// </summary> 
       [DisplayName("更新程序"), Persistent("UPD_PGM")]
        public string UPD_PGM { get; set; }

       /// <summary>
       /// 计划钢板代码
       /// </summary> 
       [DisplayName("计划钢板代码"), Persistent("PLATE_SEC")]
        public string PLATE_SEC { get; set; }

       /// <summary>
       /// 控轧代码
       /// </summary> 
       [DisplayName("控轧代码"), Persistent("CR_CD")]
        public string CR_CD { get; set; }

       /// <summary>
       /// 堆垛号
       /// </summary> 
       [DisplayName("堆垛号"), Persistent("PILE_NO")]
        public string PILE_NO { get; set; }

       /// <summary>
       /// 工序代码
       /// </summary> 
       [DisplayName("工序代码"), Persistent("PRC")]
        public string PRC { get; set; }

       /// <summary>
       /// 修磨代码-->Y:要修磨 N:不用修磨
       /// </summary> 
       [DisplayName("修磨代码"), Persistent("SF_ORNOT")]
        public string SF_ORNOT { get; set; }

       /// <summary>
       /// 超声波探伤代码-->Y:超声波探伤  N:非超声波探伤  TP:抽检  TR:全检  TD:不探
       /// </summary> 
       [DisplayName("超声波探伤代码"), Persistent("UST_FL")]
        public string UST_FL { get; set; }

       /// <summary>
       /// 切边代码-->TR:切边 TN:不切边
       /// </summary> 
       [DisplayName("切边代码"), Persistent("TRIM_FL")]
        public string TRIM_FL { get; set; }

       /// <summary>
       /// 结束标志-->E:完美钢板 空:其它
       /// </summary> 
       [DisplayName("结束标志"), Persistent("END_RES")]
        public string END_RES { get; set; }

       /// <summary>
       /// 原始钢板号
       /// </summary> 
       [DisplayName("原始钢板号"), Persistent("ORG_PLATE")]
        public string ORG_PLATE { get; set; }

       /// <summary>
       /// 订单厚度
       /// </summary> 
       [DisplayName("订单厚度"), Persistent("ORD_THK")]
        public string ORD_THK { get; set; }

       /// <summary>
       /// 订单宽度
       /// </summary> 
       [DisplayName("订单宽度"), Persistent("ORD_WID")]
        public string ORD_WID { get; set; }

       /// <summary>
       /// 订单长度
       /// </summary> 
       [DisplayName("订单长度"), Persistent("ORD_LEN")]
        public string ORD_LEN { get; set; }

       /// <summary>
       /// 订单重量
       /// </summary> 
       [DisplayName("订单重量"), Persistent("ORD_WGT")]
        public string ORD_WGT { get; set; }

       /// <summary>
       /// 下倒工序
       /// </summary> 
       [DisplayName("下倒工序"), Persistent("NEXT_PROC")]
        public string NEXT_PROC { get; set; }

       /// <summary>
       /// 实际取样代码
       /// </summary> 
       [DisplayName("实际取样代码"), Persistent("ACT_SMP_FL")]
        public string ACT_SMP_FL { get; set; }

       /// <summary>
       /// 实际取样长度
       /// </summary> 
       [DisplayName("实际取样长度"), Persistent("ACT_SMP_LEN")]
        public string ACT_SMP_LEN { get; set; }

       /// <summary>
       /// 客户代码
       /// </summary> 
       [DisplayName("客户代码"), Persistent("CUST_CD")]
        public string CUST_CD { get; set; }

       /// <summary>
       /// 堆放工厂
       /// </summary> 
       [DisplayName("堆放工厂"), Persistent("CUR_INV")]
        public string CUR_INV { get; set; }

       /// <summary>
       /// 改判前标准
       /// </summary> 
       [DisplayName("改判前标准"), Persistent("BEF_APLY_STDSPEC")]
        public string BEF_APLY_STDSPEC { get; set; }

       /// <summary>
       /// 标准改判标志
       /// </summary> 
       [DisplayName("标准改判标志"), Persistent("STDSPEC_UPD_FL")]
        public string STDSPEC_UPD_FL { get; set; }

       /// <summary>
       /// 定尺代码
       /// </summary> 
       [DisplayName("定尺代码"), Persistent("SIZE_KND")]
        public string SIZE_KND { get; set; }

       /// <summary>
       /// 宝信发送时间  090609后为寄仓时间
       /// </summary> 
       [DisplayName("宝信发送时间  090609后为寄仓时间"), Persistent("BAOXIN_IF_DATE")]
        public string BAOXIN_IF_DATE { get; set; }

       /// <summary>
       /// 原料重量
       /// </summary> 
       [DisplayName("原料重量"), Persistent("SLAB_WGT")]
        public string SLAB_WGT { get; set; }

       /// <summary>
       /// 客户特殊要求号
       /// </summary> 
       [DisplayName("客户特殊要求号"), Persistent("CUST_SPEC_NO")]
        public string CUST_SPEC_NO { get; set; }

       /// <summary>
       /// 过磅重量
       /// </summary> 
       [DisplayName("过磅重量"), Persistent("LOAD_WGT")]
        public string LOAD_WGT { get; set; }

       /// <summary>
       /// 2 现货、1 或者空 非现货
       /// </summary> 
       [DisplayName("2 现货、1 或者空 非现货"), Persistent("PRICE_GRD")]
        public string PRICE_GRD { get; set; }

       /// <summary>
       /// 判定日期
       /// </summary> 
       [DisplayName("判定日期"), Persistent("PRICE_GRD_DATE")]
        public string PRICE_GRD_DATE { get; set; }

       /// <summary>
       /// 判定时间
       /// </summary> 
       [DisplayName("判定时间"), Persistent("PRICE_GRD_TIME")]
        public string PRICE_GRD_TIME { get; set; }

       /// <summary>
       /// 判定人员
       /// </summary> 
       [DisplayName("判定人员"), Persistent("PRICE_GRD_EMP_CD")]
        public string PRICE_GRD_EMP_CD { get; set; }

       /// <summary>
       /// 改判原因
       /// </summary> 
       [DisplayName("改判原因"), Persistent("CHG_GRD_RES")]
        public string CHG_GRD_RES { get; set; }

       /// <summary>
       /// 是否标印
       /// </summary> 
       [DisplayName("是否标印"), Persistent("MARKING_FL")]
        public string MARKING_FL { get; set; }

       /// <summary>
       /// 委托加工标记 W:外购 G:外来加工
       /// </summary> 
       [DisplayName("委托加工标记 W:外购 G:外来加工"), Persistent("MAT_OWNER_FL")]
        public string MAT_OWNER_FL { get; set; }

       /// <summary>
       /// 委托加工客户代码
       /// </summary> 
       [DisplayName("委托加工客户代码"), Persistent("MAT_OWNER_CUST_CD")]
        public string MAT_OWNER_CUST_CD { get; set; }

       /// <summary>
       /// 实绩通过工序
       /// </summary> 
       [DisplayName("实绩通过工序"), Persistent("RSLT_PROC_CD")]
        public string RSLT_PROC_CD { get; set; }

       /// <summary>
       /// 是否探伤
       /// </summary> 
       [DisplayName("是否探伤"), Persistent("UST_RLT_CD")]
        public string UST_RLT_CD { get; set; }

       /// <summary>
       /// 探伤是否合格
       /// </summary> 
       [DisplayName("探伤是否合格"), Persistent("UST_STATUS")]
        public string UST_STATUS { get; set; }

       /// <summary>
       /// 抛丸指示代码
       /// </summary> 
       [DisplayName("抛丸指示代码"), Persistent("HTM_SHOT_BLAST")]
        public string HTM_SHOT_BLAST { get; set; }

       /// <summary>
       /// 抛丸实绩代码
       /// </summary> 
       [DisplayName("抛丸实绩代码"), Persistent("HTM_SHOT_BLAST_RLT")]
        public string HTM_SHOT_BLAST_RLT { get; set; }

       /// <summary>
       /// 热处理处理代码，有值则代表有计划或者正在做热处理
       /// </summary> 
       [DisplayName("热处理处理代码，有值则代表有计划或者正在做热处理"), Persistent("HTM_RSLT_FL")]
        public string HTM_RSLT_FL { get; set; }

       /// <summary>
       /// 热处理方法1
       /// </summary> 
       [DisplayName("热处理方法1"), Persistent("HTM_METH1")]
        public string HTM_METH1 { get; set; }

       /// <summary>
       /// 热处理条件1
       /// </summary> 
       [DisplayName("热处理条件1"), Persistent("HTM_COND1")]
        public string HTM_COND1 { get; set; }

       /// <summary>
       /// 热处理实绩1
       /// </summary> 
       [DisplayName("热处理实绩1"), Persistent("HTM_RLT_METH1")]
        public string HTM_RLT_METH1 { get; set; }

       /// <summary>
       /// 热处理方法2
       /// </summary> 
       [DisplayName("热处理方法2"), Persistent("HTM_METH2")]
        public string HTM_METH2 { get; set; }

       /// <summary>
       /// 热处理条件2
       /// </summary> 
       [DisplayName("热处理条件2"), Persistent("HTM_COND2")]
        public string HTM_COND2 { get; set; }

       /// <summary>
       /// 热处理实绩2
       /// </summary> 
       [DisplayName("热处理实绩2"), Persistent("HTM_RLT_METH2")]
        public string HTM_RLT_METH2 { get; set; }

       /// <summary>
       /// 热处理方法3
       /// </summary> 
       [DisplayName("热处理方法3"), Persistent("HTM_METH3")]
        public string HTM_METH3 { get; set; }

       /// <summary>
       /// 热处理条件3
       /// </summary> 
       [DisplayName("热处理条件3"), Persistent("HTM_COND3")]
        public string HTM_COND3 { get; set; }

       /// <summary>
       /// 热处理实绩3
       /// </summary> 
       [DisplayName("热处理实绩3"), Persistent("HTM_RLT_METH3")]
        public string HTM_RLT_METH3 { get; set; }

       /// <summary>
       /// 热处理方法4
       /// </summary> 
       [DisplayName("热处理方法4"), Persistent("HTM_METH4")]
        public string HTM_METH4 { get; set; }

       /// <summary>
       /// 热处理条件4
       /// </summary> 
       [DisplayName("热处理条件4"), Persistent("HTM_COND4")]
        public string HTM_COND4 { get; set; }

       /// <summary>
       /// 热处理实绩4
       /// </summary> 
       [DisplayName("热处理实绩4"), Persistent("HTM_RLT_METH4")]
        public string HTM_RLT_METH4 { get; set; }

       /// <summary>
       /// 热处理方法5
       /// </summary> 
       [DisplayName("热处理方法5"), Persistent("HTM_METH5")]
        public string HTM_METH5 { get; set; }

       /// <summary>
       /// 热处理条件5
       /// </summary> 
       [DisplayName("热处理条件5"), Persistent("HTM_COND5")]
        public string HTM_COND5 { get; set; }

       /// <summary>
       /// 热处理实绩5
       /// </summary> 
       [DisplayName("热处理实绩5"), Persistent("HTM_RLT_METH5")]
        public string HTM_RLT_METH5 { get; set; }

       /// <summary>
       /// 修磨指示
       /// </summary> 
       [DisplayName("修磨指示"), Persistent("GRID_FL")]
        public string GRID_FL { get; set; }

       /// <summary>
       /// 修磨实绩
       /// </summary> 
       [DisplayName("修磨实绩"), Persistent("GRID_RSLT")]
        public string GRID_RSLT { get; set; }

       /// <summary>
       /// 矫直指示
       /// </summary> 
       [DisplayName("矫直指示"), Persistent("CL_FL")]
        public string CL_FL { get; set; }

       /// <summary>
       /// 矫直实绩
       /// </summary> 
       [DisplayName("矫直实绩"), Persistent("CL_RSLT")]
        public string CL_RSLT { get; set; }

       /// <summary>
       /// 切割指示
       /// </summary> 
       [DisplayName("切割指示"), Persistent("GAS_FL")]
        public string GAS_FL { get; set; }

       /// <summary>
       /// 切割实绩
       /// </summary> 
       [DisplayName("切割实绩"), Persistent("GAS_RSLT")]
        public string GAS_RSLT { get; set; }

       /// <summary>
       /// 探伤次数
       /// </summary> 
       [DisplayName("探伤次数"), Persistent("UST_CNT")]
        public string UST_CNT { get; set; }

       /// <summary>
       /// 切割次数
       /// </summary> 
       [DisplayName("切割次数"), Persistent("CUT_CNT")]
        public string CUT_CNT { get; set; }

       /// <summary>
       /// 热处理次数
       /// </summary> 
       [DisplayName("热处理次数"), Persistent("HTM_CNT")]
        public string HTM_CNT { get; set; }

       /// <summary>
       /// 矫直次数
       /// </summary> 
       [DisplayName("矫直次数"), Persistent("CL_CNT")]
        public string CL_CNT { get; set; }

       /// <summary>
       /// 抛丸次数
       /// </summary> 
       [DisplayName("抛丸次数"), Persistent("SB_CNT")]
        public string SB_CNT { get; set; }

       /// <summary>
       /// 修磨次数
       /// </summary> 
       [DisplayName("修磨次数"), Persistent("GRD_CNT")]
        public string GRD_CNT { get; set; }

       /// <summary>
       /// 退货原因
       /// </summary> 
       [DisplayName("退货原因"), Persistent("CLAIM_RES")]
        public string CLAIM_RES { get; set; }

       /// <summary>
       /// 退货时间
       /// </summary> 
       [DisplayName("退货时间"), Persistent("CLAIM_DATE")]
        public string CLAIM_DATE { get; set; }

       /// <summary>
       /// 退货厚度
       /// </summary> 
       [DisplayName("退货厚度"), Persistent("CLAIM_THK")]
        public string CLAIM_THK { get; set; }

       /// <summary>
       /// 退货宽度
       /// </summary> 
       [DisplayName("退货宽度"), Persistent("CLAIM_WID")]
        public string CLAIM_WID { get; set; }

       /// <summary>
       /// 退货长度
       /// </summary> 
       [DisplayName("退货长度"), Persistent("CLAIM_LEN")]
        public string CLAIM_LEN { get; set; }

       /// <summary>
       /// 退货重量
       /// </summary> 
       [DisplayName("退货重量"), Persistent("CLAIM_WGT")]
        public string CLAIM_WGT { get; set; }

       /// <summary>
       /// 抛送ERP时间（综判）
       /// </summary> 
       [DisplayName("抛送ERP时间（综判）"), Persistent("ERP_IF_DATE")]
        public string ERP_IF_DATE { get; set; }

       /// <summary>
       /// 下道热处理方法
       /// </summary> 
       [DisplayName("下道热处理方法"), Persistent("NEXT_PLAN_HTM")]
        public string NEXT_PLAN_HTM { get; set; }

       /// <summary>
       /// 下道热处理条件
       /// </summary> 
       [DisplayName("下道热处理条件"), Persistent("NEXT_PLAN_HTM_COND")]
        public string NEXT_PLAN_HTM_COND { get; set; }

       /// <summary>
       /// 钢板计划切割块数
       /// </summary> 
       [DisplayName("钢板计划切割块数"), Persistent("PLAN_CUT_CNT")]
        public string PLAN_CUT_CNT { get; set; }

       /// <summary>
       /// 留样指示
       /// </summary> 
       [DisplayName("留样指示"), Persistent("SMP_SET_FL")]
        public string SMP_SET_FL { get; set; }

       /// <summary>
       /// 压平指示
       /// </summary> 
       [DisplayName("压平指示"), Persistent("FP_FL")]
        public string FP_FL { get; set; }

       /// <summary>
       /// 压平实绩
       /// </summary> 
       [DisplayName("压平实绩"), Persistent("FP_RSLT")]
        public string FP_RSLT { get; set; }

       /// <summary>
       /// 压平次数
       /// </summary> 
       [DisplayName("压平次数"), Persistent("FP_CNT")]
        public string FP_CNT { get; set; }

       /// <summary>
       /// 热轧态实际取样代码
       /// </summary> 
       [DisplayName("热轧态实际取样代码"), Persistent("ACT_SMP_FL_R")]
        public string ACT_SMP_FL_R { get; set; }

       /// <summary>
       /// 热轧态实际取样长度
       /// </summary> 
       [DisplayName("热轧态实际取样长度"), Persistent("ACT_SMP_LEN_R")]
        public string ACT_SMP_LEN_R { get; set; }

       /// <summary>
       /// 热轧态取样号
       /// </summary> 
       [DisplayName("热轧态取样号"), Persistent("SMP_NO_R")]
        public string SMP_NO_R { get; set; }

       /// <summary>
       /// ERP抛母板耗用
       /// </summary> 
       [DisplayName("ERP抛母板耗用"), Persistent("ERP_MPLATE_CHK")]
        public string ERP_MPLATE_CHK { get; set; }

       /// <summary>
       /// ERP抛钢板产出，目前主要用于记录中板厂计划钢板抛账数据
       /// </summary> 
       [DisplayName("ERP抛钢板产出，目前主要用于记录中板厂计划钢板抛账数据"), Persistent("ERP_PLATE_IN")]
        public string ERP_PLATE_IN { get; set; }

       /// <summary>
       /// 替代处理状态
       /// </summary> 
       [DisplayName("替代处理状态"), Persistent("SUB_PRO_STA")]
        public string SUB_PRO_STA { get; set; }

       /// <summary>
       /// 是否完全替代
       /// </summary> 
       [DisplayName("是否完全替代"), Persistent("SUB_FULL")]
        public string SUB_FULL { get; set; }

       /// <summary>
       /// 替代缺少内容
       /// </summary> 
       [DisplayName("替代缺少内容"), Persistent("SUB_LACK_CON")]
        public string SUB_LACK_CON { get; set; }

       /// <summary>
       /// 替代确认状态
       /// </summary> 
       [DisplayName("替代确认状态"), Persistent("SUB_CON_STA")]
        public string SUB_CON_STA { get; set; }

       /// <summary>
       /// 替代切割位置1
       /// </summary> 
       [DisplayName("替代切割位置1"), Persistent("SUB_CUT_POS_1")]
        public string SUB_CUT_POS_1 { get; set; }

       /// <summary>
       /// 替代切割位置2
       /// </summary> 
       [DisplayName("替代切割位置2"), Persistent("SUB_CUT_POS_2")]
        public string SUB_CUT_POS_2 { get; set; }

       /// <summary>
       /// 替代订单号
       /// </summary> 
       [DisplayName("替代订单号"), Persistent("SUB_ORD_NO")]
        public string SUB_ORD_NO { get; set; }

       /// <summary>
       /// 替代订单明细号
       /// </summary> 
       [DisplayName("替代订单明细号"), Persistent("SUB_ORD_ITEM")]
        public string SUB_ORD_ITEM { get; set; }

       /// <summary>
       /// 替代订单备注
       /// </summary> 
       [DisplayName("替代订单备注"), Persistent("SUB_ORD_REM")]
        public string SUB_ORD_REM { get; set; }

       /// <summary>
       /// 替代切割剩余钢坯长1
       /// </summary> 
       [DisplayName("替代切割剩余钢坯长1"), Persistent("SUB_SUR_LEN_1")]
        public string SUB_SUR_LEN_1 { get; set; }

       /// <summary>
       /// 替代切割剩余钢坯宽1
       /// </summary> 
       [DisplayName("替代切割剩余钢坯宽1"), Persistent("SUB_SUR_WID_1")]
        public string SUB_SUR_WID_1 { get; set; }

       /// <summary>
       /// 替代切割剩余钢坯长2
       /// </summary> 
       [DisplayName("替代切割剩余钢坯长2"), Persistent("SUB_SUR_LEN_2")]
        public string SUB_SUR_LEN_2 { get; set; }

       /// <summary>
       /// 替代切割剩余钢坯宽2
       /// </summary> 
       [DisplayName("替代切割剩余钢坯宽2"), Persistent("SUB_SUR_WID_2")]
        public string SUB_SUR_WID_2 { get; set; }

       /// <summary>
       /// 替代切割剩余钢坯判废状态1（0：剩余；1：判废）
       /// </summary> 
       [DisplayName("替代切割剩余钢坯判废状态1（0：剩余；1：判废）"), Persistent("SUB_SUR_STA_1")]
        public string SUB_SUR_STA_1 { get; set; }

       /// <summary>
       /// 替代切割剩余钢坯判废状态2（0：剩余；1：判废）
       /// </summary> 
       [DisplayName("替代切割剩余钢坯判废状态2（0：剩余；1：判废）"), Persistent("SUB_SUR_STA_2")]
        public string SUB_SUR_STA_2 { get; set; }

       /// <summary>
       /// 替代时间
       /// </summary> 
       [DisplayName("替代时间"), Persistent("SUB_DATE")]
        public string SUB_DATE { get; set; }

       /// <summary>
       /// 替代块数
       /// </summary> 
       [DisplayName("替代块数"), Persistent("SUB_NUM")]
        public string SUB_NUM { get; set; }

       /// <summary>
       /// 替代排列方向
       /// </summary> 
       [DisplayName("替代排列方向"), Persistent("SUB_DIR")]
        public string SUB_DIR { get; set; }

       /// <summary>
       /// 替代剩余可用宽度
       /// </summary> 
       [DisplayName("替代剩余可用宽度"), Persistent("SUB_US_WID")]
        public string SUB_US_WID { get; set; }

       /// <summary>
       /// 替代剩余可用长度
       /// </summary> 
       [DisplayName("替代剩余可用长度"), Persistent("SUB_US_LEN")]
        public string SUB_US_LEN { get; set; }

       /// <summary>
       /// 替代切割点X
       /// </summary> 
       [DisplayName("替代切割点X"), Persistent("SUB_CUT_X")]
        public string SUB_CUT_X { get; set; }

       /// <summary>
       /// 替代切割点Y
       /// </summary> 
       [DisplayName("替代切割点Y"), Persistent("SUB_CUT_Y")]
        public string SUB_CUT_Y { get; set; }

       /// <summary>
       /// 替代损失重量
       /// </summary> 
       [DisplayName("替代损失重量"), Persistent("SUB_LOS_WGT")]
        public string SUB_LOS_WGT { get; set; }

       /// <summary>
       /// 替代人员
       /// </summary> 
       [DisplayName("替代人员"), Persistent("SUB_USER")]
        public string SUB_USER { get; set; }

       /// <summary>
       /// 替代前订单订单号
       /// </summary> 
       [DisplayName("替代前订单订单号"), Persistent("BOB_ORD_NO")]
        public string BOB_ORD_NO { get; set; }

       /// <summary>
       /// 替代前订单序列
       /// </summary> 
       [DisplayName("替代前订单序列"), Persistent("BOB_ORD_ITEM")]
        public string BOB_ORD_ITEM { get; set; }

       /// <summary>
       /// 替代前订单订单标准
       /// </summary> 
       [DisplayName("替代前订单订单标准"), Persistent("BOB_STDSPEC")]
        public string BOB_STDSPEC { get; set; }

       /// <summary>
       /// 替代前订单厚度
       /// </summary> 
       [DisplayName("替代前订单厚度"), Persistent("BOB_ORD_THK")]
        public string BOB_ORD_THK { get; set; }

       /// <summary>
       /// 替代前订单宽度
       /// </summary> 
       [DisplayName("替代前订单宽度"), Persistent("BOB_ORD_WID")]
        public string BOB_ORD_WID { get; set; }

       /// <summary>
       /// 替代前订单长度
       /// </summary> 
       [DisplayName("替代前订单长度"), Persistent("BOB_ORD_LEN")]
        public string BOB_ORD_LEN { get; set; }

       /// <summary>
       /// 替代前订单重量
       /// </summary> 
       [DisplayName("替代前订单重量"), Persistent("BOB_WGT_UNIT")]
        public string BOB_WGT_UNIT { get; set; }

       /// <summary>
       /// 替代前订单客户名称
       /// </summary> 
       [DisplayName("替代前订单客户名称"), Persistent("BOB_CUST_CD")]
        public string BOB_CUST_CD { get; set; }

       /// <summary>
       /// 替代前订单订单用途
       /// </summary> 
       [DisplayName("替代前订单订单用途"), Persistent("BOB_ENDUSE_CD")]
        public string BOB_ENDUSE_CD { get; set; }

       /// <summary>
       /// 替代前订单订单种类
       /// </summary> 
       [DisplayName("替代前订单订单种类"), Persistent("BOB_ORD_KND")]
        public string BOB_ORD_KND { get; set; }

       /// <summary>
       /// 原始订单订单号
       /// </summary> 
       [DisplayName("原始订单订单号"), Persistent("BOO_ORD_NO")]
        public string BOO_ORD_NO { get; set; }

       /// <summary>
       /// 原始订单序列
       /// </summary> 
       [DisplayName("原始订单序列"), Persistent("BOO_ORD_ITEM")]
        public string BOO_ORD_ITEM { get; set; }

       /// <summary>
       /// 原始订单订单标准
       /// </summary> 
       [DisplayName("原始订单订单标准"), Persistent("BOO_STDSPEC")]
        public string BOO_STDSPEC { get; set; }

       /// <summary>
       /// 原始订单厚度
       /// </summary> 
       [DisplayName("原始订单厚度"), Persistent("BOO_ORD_THK")]
        public string BOO_ORD_THK { get; set; }

       /// <summary>
       /// 原始订单宽度
       /// </summary> 
       [DisplayName("原始订单宽度"), Persistent("BOO_ORD_WID")]
        public string BOO_ORD_WID { get; set; }

       /// <summary>
       /// 原始订单长度
       /// </summary> 
       [DisplayName("原始订单长度"), Persistent("BOO_ORD_LEN")]
        public string BOO_ORD_LEN { get; set; }

       /// <summary>
       /// 原始订单重量
       /// </summary> 
       [DisplayName("原始订单重量"), Persistent("BOO_WGT_UNIT")]
        public string BOO_WGT_UNIT { get; set; }

       /// <summary>
       /// 原始订单客户名称
       /// </summary> 
       [DisplayName("原始订单客户名称"), Persistent("BOO_CUST_CD")]
        public string BOO_CUST_CD { get; set; }
    }
}
