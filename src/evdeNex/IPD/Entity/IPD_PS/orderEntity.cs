using SOA.Persistent;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
    /// <summary>
    /// Carries no Table or Persistent attributes, unlike the entities beside it. Sizes, weights and
    /// dates are strings and need parsing before any arithmetic or comparison.
    /// </summary>
    public class OrderEntity
    {
		public string ORD_NO { get; set; } //订单号

		public string ORD_ITEM { get; set; } //订单探项次号

		public string REC_STS { get; set; } //接收状态

        public string ORD_STS { get; set; } //订单状态

		public string HOLD_FL { get; set; } //HOLD标志

		public string STLGRD { get; set; } //钢级

		public string ORD_THK { get; set; } //订单厚度

		public string ORD_WID { get; set; } //订单宽度

		public string ORD_LEN { get; set; } //订单长度

		public string DEL_TOL_MIN { get; set; } //交货公差最小值

		public string DEL_TOL_MAX { get; set; } //交货公差最大值

		public string PROD_WGT { get; set; } //订单单重

		public string TOT_WGT { get; set; } //总重量

		public string STDSPEC_YY { get; set; } //规格出版年份

		public string CFM_MILL_PLT { get; set; } //生产工厂

        public string JIT_FLAG { get; set; }//JIT标志

        public string CUST_DEL_FR_DATE { get; set; } //客户要求交货日期 /开始

		public string CUST_DEL_TO_DATE { get; set; } //客户要求交货日期 /结束

        public string ENDUSE_CD { get; set; } //用途代码
    }
}
