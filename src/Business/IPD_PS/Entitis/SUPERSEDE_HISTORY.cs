/*
 * Holds one row of SUPERSEDE_HISTORY as a plain property bag: each private field backs one public
 * property, and the Persistent attribute on that property names its column. The DisplayName labels
 * place the plate's own data beside three order groups: the order after substitution (BOI_), the
 * order before it (BOB_) and the original order (BOO_). They also mark GP_ columns as the
 * material's state before substitution, and confirmation and handling columns for later steps. No
 * property validates, converts or links to another, so a loss weight or a total count must be
 * computed and assigned by whoever fills the row. Apart from three int counts, every value is a
 * string, so dimensions, rates and times travel as text and need parsing before arithmetic.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 替代历史记录对应的实体
    /// </summary>
    [Serializable, Table("SUPERSEDE_HISTORY")]
    public class SUPERSEDE_HISTORY
    {
        #region Model
        /// <summary>
        /// Backs ID, the row key per its label; nothing in this class generates it, so a new
        /// instance holds null until assigned. As with every field here, its name is part of the
        /// state that field-based formatters write for a Serializable type, so renaming it changes
        /// that form.
        /// </summary>
        private string _id;
        /// <summary>
        /// Plate number as text; the class does not make it unique, so several rows may carry the
        /// same plate.
        /// </summary>
        private string _plate_no;
        /// <summary>
        /// Stored exactly as assigned, so differences in case or spacing make otherwise matching
        /// standards compare unequal under ordinal string comparison.
        /// </summary>
        private string _aply_stdspec;
        /// <summary>
        /// Holds the process state as any string; this class defines no allowed codes and runs no
        /// transition check when it changes.
        /// </summary>
        private string _proc_cd;
        /// <summary>
        /// _thk through _wgt keep the plate's measurements as text: "20.00" and "20" are unequal
        /// strings though equal numbers, so compare them only after parsing, and an empty string
        /// makes decimal.Parse throw.
        /// </summary>
        private string _thk;
        private string _wid;
        private string _len;
        private string _wgt;
        /// <summary>
        /// The Y/N meaning exists only in the label; the setter accepts any string, and C# ==
        /// against "Y" is case-sensitive, so a stored "y" does not count as yes.
        /// </summary>
        private string _redo_hot;
        /// <summary>
        /// A code string kept apart from the numeric size fields; changing it does not alter LEN or
        /// WID.
        /// </summary>
        private string _size_knd;
        private string _trimming;
        /// <summary>
        /// Order number and _ord_item are two separate strings, so an order line is identified only
        /// by reading both together.
        /// </summary>
        private string _ord_no;
        /// <summary>
        /// Substitution rate as text with no range check; the class cannot tell that "0.85" and
        /// "85" might mean the same rate, so readers must use the writer's form.
        /// </summary>
        private string _sub_rate;
        /// <summary>
        /// With ORD_NO set and ORD_ITEM null, the row names an order but no line of it.
        /// </summary>
        private string _ord_item;
        /// <summary>
        /// The plate's grade; _gp_stlgrd further down holds a second grade value that is set
        /// independently.
        /// </summary>
        private string _stlgrd;
        /// <summary>
        /// Trim and surplus sizes are independent strings: with WID "2500" and TRIMMING_WID "50",
        /// SURPLUS_WID stays whatever was assigned, not "2450", because nothing here derives it.
        /// </summary>
        private string _trimming_wid;
        /// <summary>
        /// TRIMMING_LEN is the lengthwise counterpart of TRIMMING_WID, and the same no-derivation
        /// rule holds for SURPLUS_LEN.
        /// </summary>
        private string _trimming_len;
        private string _surplus_wid;
        private string _surplus_len;
        /// <summary>
        /// Stored separately from THK, WID and LEN; setting those does not rebuild it, so both must
        /// be written to keep them in step.
        /// </summary>
        private string _plate_size;
        /// <summary>
        /// Times in this class are text, so sorting by them orders characters: "9:05" sorts after
        /// "10:05" unless every writer uses one fixed-width format.
        /// </summary>
        private string _sub_date;
        /// <summary>
        /// The _gp_ fields are labelled as the material before substitution; they sit beside the
        /// unprefixed THK, WID, LEN and WGT, and assigning one group never copies into the other.
        /// </summary>
        private string _gp_thk;
        private string _gp_wid;
        private string _gp_len;
        private string _gp_wgt;
        /// <summary>
        /// The standard before substitution; _aply_stdspec is not refreshed from it, nor it from
        /// _aply_stdspec.
        /// </summary>
        private string _gp_aply_stdspec;
        /// <summary>
        /// A code string whose values this class neither lists nor checks.
        /// </summary>
        private string _gp_ord_fl;
        /// <summary>
        /// Surface grade as text only; no grade order is defined here.
        /// </summary>
        private string _gp_surf_grd;
        /// <summary>
        /// The _boi_ block is labelled as the order after substitution; it has ten fields here and
        /// nine more further down, more than either other order group.
        /// </summary>
        private string _boi_ord_no;
        /// <summary>
        /// Completes the after-substitution order key with _boi_ord_no, as ORD_ITEM does for
        /// ORD_NO.
        /// </summary>
        private string _boi_ord_item;
        private string _boi_stdspec;
        private string _boi_ord_thk;
        private string _boi_ord_wid;
        private string _boi_ord_len;
        private string _boi_wgt_unit;
        /// <summary>
        /// Customer and end-use codes are strings with no lookup in this class.
        /// </summary>
        private string _boi_cust_cd;
        private string _boi_enduse_cd;
        private string _boi_ord_knd;
        /// <summary>
        /// The _bob_ block mirrors the first ten _boi_ fields suffix for suffix, so code copying
        /// one order group into the other can pair fields by suffix.
        /// </summary>
        private string _bob_ord_no;
        private string _bob_ord_item;
        private string _bob_stdspec;
        private string _bob_ord_thk;
        private string _bob_ord_wid;
        private string _bob_ord_len;
        private string _bob_wgt_unit;
        private string _bob_cust_cd;
        private string _bob_enduse_cd;
        private string _bob_ord_knd;
        /// <summary>
        /// The _boo_ block has only eight fields, with no ENDUSE_CD or ORD_KND counterpart, so a
        /// suffix-by-suffix copy from _boi_ or _bob_ has no target for those two.
        /// </summary>
        private string _boo_ord_no;
        private string _boo_ord_item;
        private string _boo_stdspec;
        private string _boo_ord_thk;
        private string _boo_ord_wid;
        private string _boo_ord_len;
        private string _boo_wgt_unit;
        private string _boo_cust_cd;
        /// <summary>
        /// Substitution user as a plain string with no link to any user record in this class.
        /// </summary>
        private string _sub_user;
        private string _sur_pro_rem;
        /// <summary>
        /// Rolling plant and rolling time are held as text like the other times here.
        /// </summary>
        private string _gp_plt;
        private string _gp_prod_time;
        /// <summary>
        /// Text like every other time field, so the ordering caveat on _sub_date applies here too.
        /// </summary>
        private string _sur_fir_tim;
        /// <summary>
        /// Reason and responsible unit (_sur_com) are free strings; the class keeps no list of
        /// allowed values.
        /// </summary>
        private string _gp_woo_rsn;
        private string _sur_com;
        /// <summary>
        /// A string, while the three counts near the end are int, so counting code parses this one
        /// but not those; "3" and " 3" differ as text.
        /// </summary>
        private string _sub_num;
        /// <summary>
        /// Arrangement direction as any string; the class does not define its allowed values.
        /// </summary>
        private string _sub_dir;
        /// <summary>
        /// Usable remaining width and length are kept apart from SURPLUS_WID and SURPLUS_LEN; the
        /// two pairs are never reconciled here.
        /// </summary>
        private string _sub_us_wid;
        private string _sub_us_len;
        /// <summary>
        /// Cutting point X and Y are two separate strings; the class states no origin or unit for
        /// them.
        /// </summary>
        private string _sub_cut_x;
        private string _sub_cut_y;
        /// <summary>
        /// Stored, not computed: nothing here derives the loss from WGT and the cut sizes, so it
        /// holds whatever the writer put.
        /// </summary>
        private string _sub_los_wgt;
        /// <summary>
        /// Forced-substitution flag as any string; the setter applies no Y/N rule.
        /// </summary>
        private string _sub_for;
        /// <summary>
        /// Free text kept apart from the product remark in _sur_pro_rem and the order remark in
        /// _ord_rem.
        /// </summary>
        private string _sub_rem;
        /// <summary>
        /// _gp_cur_inv records the warehouse at substitution time and _cur_inv the current
        /// warehouse; each is set on its own, so they can differ.
        /// </summary>
        private string _gp_cur_inv;
        /// <summary>
        /// _gp_trim_fl through _gp_htm_cnt hold the before-substitution process marks as strings,
        /// so any numeric use of them needs parsing first.
        /// </summary>
        private string _gp_trim_fl;
        private string _gp_size_knd;
        private string _ord_rem;
        private string _gp_ust_rlt_cd;
        private string _gp_gas_fl;
        private string _gp_cl_fl;
        private string _gp_htm_cnt;
        private string _gp_stlgrd;
        /// <summary>
        /// These nine _boi_ fields have no _bob_ or _boo_ counterpart, so a copy between order
        /// groups carries them only from or to the after-substitution order.
        /// </summary>
        private string _boi_surface_requests;
        /// <summary>
        /// Its label reads as spray content, so a screen built from DisplayName shows it under that
        /// heading rather than under its name.
        /// </summary>
        private string _boi_vessel_no;
        private string _boi_sidemark;
        private string _boi_facepaint;
        private string _boi_sealmemo;
        /// <summary>
        /// Decision time for the after-substitution order, text like the other times.
        /// </summary>
        private string _boi_ord_prod_end_time;
        private string _boi_prod_cd;
        /// <summary>
        /// Labelled the substitution class; the class lists no allowed values.
        /// </summary>
        private string _boi_dome_fl;
        /// <summary>
        /// Delivery date as text, so the text-ordering caveat on _sub_date applies.
        /// </summary>
        private string _boi_del_fr_date;
        /// <summary>
        /// Whole-substitution flag and missing-content text are separate; setting the flag does not
        /// clear _sub_lack_con.
        /// </summary>
        private string _sub_full;
        private string _sub_lack_con;
        /// <summary>
        /// Confirmation (_con_) and handling (_han_) fields are independent groups; the class
        /// imposes no order, so a row can carry a handling result while its confirmation fields are
        /// null.
        /// </summary>
        private string _con_date;
        /// <summary>
        /// Free text; the class does not define which values mean confirmed or rejected.
        /// </summary>
        private string _con_rsl;
        private string _con_user;
        private string _han_date;
        private string _han_user;
        /// <summary>
        /// Handling result and content are free text, separate from the confirmation result.
        /// </summary>
        private string _han_rsl;
        private string _han_con;
        private string _prod_grd;
        private string _cur_inv;
        /// <summary>
        /// Yard location as text, separate from the warehouse in _cur_inv; neither is checked
        /// against the other.
        /// </summary>
        private string _loc;
        /// <summary>
        /// Stored, not computed from the weights; like SUB_RATE it has no range check.
        /// </summary>
        private string _eff_rate;
        /// <summary>
        /// Per its label "2" means spot stock and anything else non-spot; as text, "02" or "2 "
        /// falls into the non-spot case under an exact match.
        /// </summary>
        private string _price_grd;
        /// <summary>
        /// The acceptance answer as any string; the setter applies no Y/N rule.
        /// </summary>
        private string _state;
        /// <summary>
        /// The three counts are int, so an unset one reads 0 and cannot be told from a real 0, and
        /// the setters accept negatives too.
        /// </summary>
        private int _sub_lack_num;
        /// <summary>
        /// Buffer piece count per its label, stored apart from the buffer flag below.
        /// </summary>
        private int _slab_lack_num;
        /// <summary>
        /// Labelled the total, but nothing recomputes it: after SUB_LACK_NUM = 3 and SLAB_LACK_NUM
        /// = 2 it still reads 0 until 5 is assigned directly.
        /// </summary>
        private int _lack_num;
        /// <summary>
        /// A string set apart from SLAB_LACK_NUM; a nonzero count does not set it, nor does the
        /// flag require a count.
        /// </summary>
        private string _slab_lack_flg;
        /// <summary>
        /// _ord_wgt and the weights below are independent text: WGT "10" with CUTTING_WGT "7" does
        /// not make STEEL_SCRAP_WGT or SUB_PLATE_WGT "3".
        /// </summary>
        private string _ord_wgt;
        /// <summary>
        /// Text while the lack counts are int, so weight and count cannot be combined without
        /// parsing.
        /// </summary>
        private string _sub_lack_wgt;
        private string _cutting_wgt;
        private string _steel_scrap_wgt;
        private string _sub_plate_wgt;
        /// <summary>
        /// Cutting length, width and thickness sit beside CUTTING_WGT with no formula tying them
        /// together.
        /// </summary>
        private string _cutting_len;
        private string _cutting_wid;
        private string _cutting_thk;
        /// <summary>
        /// Order-end flag as any string; setting it does not close or change any order field.
        /// </summary>
        private string _is_end;
        /// <summary>
        /// Split-plate marker as a string; like the other flags here, no allowed values are
        /// defined.
        /// </summary>
        private string _splitting;

        #region 属性
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("ID")]
        [DisplayName("主键")]
        public string ID
        {
            // Setters in this class store the value as given, with no trimming, parsing or null
            // check, and each getter returns exactly what was stored.
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO")]
        [DisplayName("钢板号")]
        public string PLATE_NO
        {
            set { _plate_no = value; }
            get { return _plate_no; }
        }
        /// <summary>
        /// 标准号
        /// </summary>
        [Persistent("APLY_STDSPEC")]
        [DisplayName("标准号")]
        public string APLY_STDSPEC
        {
            set { _aply_stdspec = value; }
            get { return _aply_stdspec; }
        }
        /// <summary>
        /// 进程状态
        /// </summary>
        [Persistent("PROC_CD")]
        [DisplayName("进程状态")]
        public string PROC_CD
        {
            set { _proc_cd = value; }
            get { return _proc_cd; }
        }
        /// <summary>
        /// 厚度
        /// </summary>
        [Persistent("THK")]
        [DisplayName("厚度")]
        public string THK
        {
            set { _thk = value; }
            get { return _thk; }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        [Persistent("WID")]
        [DisplayName("宽度")]
        public string WID
        {
            set { _wid = value; }
            get { return _wid; }
        }
        /// <summary>
        /// 长度
        /// </summary>
        [Persistent("LEN")]
        [DisplayName("长度")]
        public string LEN
        {
            set { _len = value; }
            get { return _len; }
        }
        /// <summary>
        /// 重量
        /// </summary>
        [Persistent("WGT")]
        [DisplayName("重量")]
        public string WGT
        {
            set { _wgt = value; }
            get { return _wgt; }
        }
        /// <summary>
        /// 是否重新热处理(Y 是 / N 否)
        /// </summary>
        [Persistent("REDO_HOT")]
        [DisplayName("是否重新热处理(Y 是 / N 否)")]
        public string REDO_HOT
        {
            // A value such as "YES" passes through unchanged; only code reading the field decides
            // how to treat input other than Y or N.
            set { _redo_hot = value; }
            get { return _redo_hot; }
        }
        /// <summary>
        /// 定尺代码
        /// </summary>
        [Persistent("SIZE_KND")]
        [DisplayName("定尺代码")]
        public string SIZE_KND
        {
            set { _size_knd = value; }
            get { return _size_knd; }
        }
        /// <summary>
        /// 切边
        /// </summary>
        [Persistent("TRIMMING")]
        [DisplayName("切边")]
        public string TRIMMING
        {
            set { _trimming = value; }
            get { return _trimming; }
        }
        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO
        {
            set { _ord_no = value; }
            get { return _ord_no; }
        }
        /// <summary>
        /// 替代率
        /// </summary>
        [Persistent("SUB_RATE")]
        [DisplayName("替代率")]
        public string SUB_RATE
        {
            set { _sub_rate = value; }
            get { return _sub_rate; }
        }
        /// <summary>
        /// 订单序列号
        /// </summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM
        {
            set { _ord_item = value; }
            get { return _ord_item; }
        }
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD
        {
            set { _stlgrd = value; }
            get { return _stlgrd; }
        }
        /// <summary>
        /// 切边宽度(需要切多宽)
        /// </summary>
        [Persistent("TRIMMING_WID")]
        [DisplayName("切边宽度(需要切多宽)")]
        public string TRIMMING_WID
        {
            set { _trimming_wid = value; }
            get { return _trimming_wid; }
        }
        /// <summary>
        /// 切边长度(需要切多长)
        /// </summary>
        [Persistent("TRIMMING_LEN")]
        [DisplayName("切边长度(需要切多长)")]
        public string TRIMMING_LEN
        {
            set { _trimming_len = value; }
            get { return _trimming_len; }
        }
        /// <summary>
        /// 剩余宽度
        /// </summary>
        [Persistent("SURPLUS_WID")]
        [DisplayName("剩余宽度")]
        public string SURPLUS_WID
        {
            set { _surplus_wid = value; }
            get { return _surplus_wid; }
        }
        /// <summary>
        /// 剩余长度
        /// </summary>
        [Persistent("SURPLUS_LEN")]
        [DisplayName("剩余长度")]
        public string SURPLUS_LEN
        {
            set { _surplus_len = value; }
            get { return _surplus_len; }
        }
        /// <summary>
        /// 钢板尺寸
        /// </summary>
        [Persistent("PLATE_SIZE")]
        [DisplayName("钢板尺寸")]
        public string PLATE_SIZE
        {
            set { _plate_size = value; }
            get { return _plate_size; }
        }
        /// <summary>
        /// 替代时间
        /// </summary>
        [Persistent("SUB_DATE")]
        [DisplayName("替代时间")]
        public string SUB_DATE
        {
            set { _sub_date = value; }
            get { return _sub_date; }
        }
        /// <summary>
        /// 替代前物料信息厚度
        /// </summary>
        [Persistent("GP_THK")]
        [DisplayName("替代前物料信息厚度")]
        public string GP_THK
        {
            set { _gp_thk = value; }
            get { return _gp_thk; }
        }
        /// <summary>
        /// 替代前物料信息宽度
        /// </summary>
        [Persistent("GP_WID")]
        [DisplayName("替代前物料信息宽度")]
        public string GP_WID
        {
            set { _gp_wid = value; }
            get { return _gp_wid; }
        }
        /// <summary>
        /// 替代前物料信息长度
        /// </summary>
        [Persistent("GP_LEN")]
        [DisplayName("替代前物料信息长度")]
        public string GP_LEN
        {
            set { _gp_len = value; }
            get { return _gp_len; }
        }
        /// <summary>
        /// 替代前物料信息重量
        /// </summary>
        [Persistent("GP_WGT")]
        [DisplayName("替代前物料信息重量")]
        public string GP_WGT
        {
            set { _gp_wgt = value; }
            get { return _gp_wgt; }
        }
        /// <summary>
        /// 替代前物料信息标准
        /// </summary>
        [Persistent("GP_APLY_STDSPEC")]
        [DisplayName("替代前物料信息标准")]
        public string GP_APLY_STDSPEC
        {
            set { _gp_aply_stdspec = value; }
            get { return _gp_aply_stdspec; }
        }
        /// <summary>
        /// 替代前物料信息余材代码
        /// </summary>
        [Persistent("GP_ORD_FL")]
        [DisplayName("替代前物料信息余材代码")]
        public string GP_ORD_FL
        {
            set { _gp_ord_fl = value; }
            get { return _gp_ord_fl; }
        }
        /// <summary>
        /// 替代前物料信息表面等级
        /// </summary>
        [Persistent("GP_SURF_GRD")]
        [DisplayName("替代前物料信息表面等级")]
        public string GP_SURF_GRD
        {
            set { _gp_surf_grd = value; }
            get { return _gp_surf_grd; }
        }
        /// <summary>
        /// 替代后订单订单号
        /// </summary>
        [Persistent("BOI_ORD_NO")]
        [DisplayName("替代后订单订单号")]
        public string BOI_ORD_NO
        {
            set { _boi_ord_no = value; }
            get { return _boi_ord_no; }
        }
        /// <summary>
        /// 替代后订单序列
        /// </summary>
        [Persistent("BOI_ORD_ITEM")]
        [DisplayName("替代后订单序列")]
        public string BOI_ORD_ITEM
        {
            set { _boi_ord_item = value; }
            get { return _boi_ord_item; }
        }
        /// <summary>
        /// 替代后订单订单标准
        /// </summary>
        [Persistent("BOI_STDSPEC")]
        [DisplayName("替代后订单订单标准")]
        public string BOI_STDSPEC
        {
            set { _boi_stdspec = value; }
            get { return _boi_stdspec; }
        }
        /// <summary>
        /// 替代后订单厚度
        /// </summary>
        [Persistent("BOI_ORD_THK")]
        [DisplayName("替代后订单厚度")]
        public string BOI_ORD_THK
        {
            set { _boi_ord_thk = value; }
            get { return _boi_ord_thk; }
        }
        /// <summary>
        /// 替代后订单宽度
        /// </summary>
        [Persistent("BOI_ORD_WID")]
        [DisplayName("替代后订单宽度")]
        public string BOI_ORD_WID
        {
            set { _boi_ord_wid = value; }
            get { return _boi_ord_wid; }
        }
        /// <summary>
        /// 替代后订单长度
        /// </summary>
        [Persistent("BOI_ORD_LEN")]
        [DisplayName("替代后订单长度")]
        public string BOI_ORD_LEN
        {
            set { _boi_ord_len = value; }
            get { return _boi_ord_len; }
        }
        /// <summary>
        /// 替代后订单重量
        /// </summary>
        [Persistent("BOI_WGT_UNIT")]
        [DisplayName("替代后订单重量")]
        public string BOI_WGT_UNIT
        {
            set { _boi_wgt_unit = value; }
            get { return _boi_wgt_unit; }
        }
        /// <summary>
        /// 替代后订单客户名称
        /// </summary>
        [Persistent("BOI_CUST_CD")]
        [DisplayName("替代后订单客户名称")]
        public string BOI_CUST_CD
        {
            set { _boi_cust_cd = value; }
            get { return _boi_cust_cd; }
        }
        /// <summary>
        /// 替代后订单订单用途
        /// </summary>
        [Persistent("BOI_ENDUSE_CD")]
        [DisplayName("替代后订单订单用途")]
        public string BOI_ENDUSE_CD
        {
            set { _boi_enduse_cd = value; }
            get { return _boi_enduse_cd; }
        }
        /// <summary>
        /// 替代后订单订单种类
        /// </summary>
        [Persistent("BOI_ORD_KND")]
        [DisplayName("替代后订单订单种类")]
        public string BOI_ORD_KND
        {
            set { _boi_ord_knd = value; }
            get { return _boi_ord_knd; }
        }
        /// <summary>
        /// 替代前订单订单号
        /// </summary>
        [Persistent("BOB_ORD_NO")]
        [DisplayName("替代前订单订单号")]
        public string BOB_ORD_NO
        {
            set { _bob_ord_no = value; }
            get { return _bob_ord_no; }
        }
        /// <summary>
        /// 替代前订单序列
        /// </summary>
        [Persistent("BOB_ORD_ITEM")]
        [DisplayName("替代前订单序列")]
        public string BOB_ORD_ITEM
        {
            set { _bob_ord_item = value; }
            get { return _bob_ord_item; }
        }
        /// <summary>
        /// 替代前订单订单标准
        /// </summary>
        [Persistent("BOB_STDSPEC")]
        [DisplayName("替代前订单订单标准")]
        public string BOB_STDSPEC
        {
            set { _bob_stdspec = value; }
            get { return _bob_stdspec; }
        }
        /// <summary>
        /// 替代前订单厚度
        /// </summary>
        [Persistent("BOB_ORD_THK")]
        [DisplayName("替代前订单厚度")]
        public string BOB_ORD_THK
        {
            set { _bob_ord_thk = value; }
            get { return _bob_ord_thk; }
        }
        /// <summary>
        /// 替代前订单宽度
        /// </summary>
        [Persistent("BOB_ORD_WID")]
        [DisplayName("替代前订单宽度")]
        public string BOB_ORD_WID
        {
            set { _bob_ord_wid = value; }
            get { return _bob_ord_wid; }
        }
        /// <summary>
        /// 替代前订单长度
        /// </summary>
        [Persistent("BOB_ORD_LEN")]
        [DisplayName("替代前订单长度")]
        public string BOB_ORD_LEN
        {
            set { _bob_ord_len = value; }
            get { return _bob_ord_len; }
        }
        /// <summary>
        /// 替代前订单重量
        /// </summary>
        [Persistent("BOB_WGT_UNIT")]
        [DisplayName("替代前订单重量")]
        public string BOB_WGT_UNIT
        {
            set { _bob_wgt_unit = value; }
            get { return _bob_wgt_unit; }
        }
        /// <summary>
        /// 替代前订单客户名称
        /// </summary>
        [Persistent("BOB_CUST_CD")]
        [DisplayName("替代前订单客户名称")]
        public string BOB_CUST_CD
        {
            set { _bob_cust_cd = value; }
            get { return _bob_cust_cd; }
        }
        /// <summary>
        /// 替代前订单订单用途
        /// </summary>
        [Persistent("BOB_ENDUSE_CD")]
        [DisplayName("替代前订单订单用途")]
        public string BOB_ENDUSE_CD
        {
            set { _bob_enduse_cd = value; }
            get { return _bob_enduse_cd; }
        }
        /// <summary>
        /// 替代前订单订单种类
        /// </summary>
        [Persistent("BOB_ORD_KND")]
        [DisplayName("替代前订单订单种类")]
        public string BOB_ORD_KND
        {
            set { _bob_ord_knd = value; }
            get { return _bob_ord_knd; }
        }
        /// <summary>
        /// 原始订单订单号
        /// </summary>
        [Persistent("BOO_ORD_NO")]
        [DisplayName("原始订单订单号")]
        public string BOO_ORD_NO
        {
            set { _boo_ord_no = value; }
            get { return _boo_ord_no; }
        }
        /// <summary>
        /// 原始订单序列
        /// </summary>
        [Persistent("BOO_ORD_ITEM")]
        [DisplayName("原始订单序列")]
        public string BOO_ORD_ITEM
        {
            set { _boo_ord_item = value; }
            get { return _boo_ord_item; }
        }
        /// <summary>
        /// 原始订单订单标准
        /// </summary>
        [Persistent("BOO_STDSPEC")]
        [DisplayName("原始订单订单标准")]
        public string BOO_STDSPEC
        {
            set { _boo_stdspec = value; }
            get { return _boo_stdspec; }
        }
        /// <summary>
        /// 原始订单厚度
        /// </summary>
        [Persistent("BOO_ORD_THK")]
        [DisplayName("原始订单厚度")]
        public string BOO_ORD_THK
        {
            set { _boo_ord_thk = value; }
            get { return _boo_ord_thk; }
        }
        /// <summary>
        /// 原始订单宽度
        /// </summary>
        [Persistent("BOO_ORD_WID")]
        [DisplayName("原始订单宽度")]
        public string BOO_ORD_WID
        {
            set { _boo_ord_wid = value; }
            get { return _boo_ord_wid; }
        }
        /// <summary>
        /// 原始订单长度
        /// </summary>
        [Persistent("BOO_ORD_LEN")]
        [DisplayName("原始订单长度")]
        public string BOO_ORD_LEN
        {
            set { _boo_ord_len = value; }
            get { return _boo_ord_len; }
        }
        /// <summary>
        /// 原始订单重量
        /// </summary>
        [Persistent("BOO_WGT_UNIT")]
        [DisplayName("原始订单重量")]
        public string BOO_WGT_UNIT
        {
            set { _boo_wgt_unit = value; }
            get { return _boo_wgt_unit; }
        }
        /// <summary>
        /// 原始订单客户名称
        /// </summary>
        [Persistent("BOO_CUST_CD")]
        [DisplayName("原始订单客户名称")]
        public string BOO_CUST_CD
        {
            set { _boo_cust_cd = value; }
            get { return _boo_cust_cd; }
        }
        /// <summary>
        /// 替代人员
        /// </summary>
        [Persistent("SUB_USER")]
        [DisplayName("替代人员")]
        public string SUB_USER
        {
            set { _sub_user = value; }
            get { return _sub_user; }
        }
        /// <summary>
        /// 产品备注
        /// </summary>
        [Persistent("SUR_PRO_REM")]
        [DisplayName("产品备注")]
        public string SUR_PRO_REM
        {
            set { _sur_pro_rem = value; }
            get { return _sur_pro_rem; }
        }
        /// <summary>
        /// 轧制工厂
        /// </summary>
        [Persistent("GP_PLT")]
        [DisplayName("轧制工厂")]
        public string GP_PLT
        {
            set { _gp_plt = value; }
            get { return _gp_plt; }
        }
        /// <summary>
        /// 轧制时间
        /// </summary>
        [Persistent("GP_PROD_TIME")]
        [DisplayName("轧制时间")]
        public string GP_PROD_TIME
        {
            set { _gp_prod_time = value; }
            get { return _gp_prod_time; }
        }
        /// <summary>
        /// 首次降级时间
        /// </summary>
        [Persistent("SUR_FIR_TIM")]
        [DisplayName("首次降级时间")]
        public string SUR_FIR_TIM
        {
            set { _sur_fir_tim = value; }
            get { return _sur_fir_tim; }
        }
        /// <summary>
        /// 余材原因
        /// </summary>
        [Persistent("GP_WOO_RSN")]
        [DisplayName("余材原因")]
        public string GP_WOO_RSN
        {
            set { _gp_woo_rsn = value; }
            get { return _gp_woo_rsn; }
        }
        /// <summary>
        /// 责任单位
        /// </summary>
        [Persistent("SUR_COM")]
        [DisplayName("责任单位")]
        public string SUR_COM
        {
            set { _sur_com = value; }
            get { return _sur_com; }
        }
        /// <summary>
        /// 替代块数
        /// </summary>
        [Persistent("SUB_NUM")]
        [DisplayName("替代块数")]
        public string SUB_NUM
        {
            set { _sub_num = value; }
            get { return _sub_num; }
        }
        /// <summary>
        /// 排列方向
        /// </summary>
        [Persistent("SUB_DIR")]
        [DisplayName("排列方向")]
        public string SUB_DIR
        {
            set { _sub_dir = value; }
            get { return _sub_dir; }
        }
        /// <summary>
        /// 剩余可用宽度
        /// </summary>
        [Persistent("SUB_US_WID")]
        [DisplayName("剩余可用宽度")]
        public string SUB_US_WID
        {
            set { _sub_us_wid = value; }
            get { return _sub_us_wid; }
        }
        /// <summary>
        /// 剩余可用长度
        /// </summary>
        [Persistent("SUB_US_LEN")]
        [DisplayName("剩余可用长度")]
        public string SUB_US_LEN
        {
            set { _sub_us_len = value; }
            get { return _sub_us_len; }
        }
        /// <summary>
        /// 切割点X坐标
        /// </summary>
        [Persistent("SUB_CUT_X")]
        [DisplayName("切割点X坐标")]
        public string SUB_CUT_X
        {
            set { _sub_cut_x = value; }
            get { return _sub_cut_x; }
        }
        /// <summary>
        /// 切割点Y坐标
        /// </summary>
        [Persistent("SUB_CUT_Y")]
        [DisplayName("切割点Y坐标")]
        public string SUB_CUT_Y
        {
            set { _sub_cut_y = value; }
            get { return _sub_cut_y; }
        }
        /// <summary>
        /// 替代损失重量
        /// </summary>
        [Persistent("SUB_LOS_WGT")]
        [DisplayName("替代损失重量")]
        public string SUB_LOS_WGT
        {
            set { _sub_los_wgt = value; }
            get { return _sub_los_wgt; }
        }
        /// <summary>
        /// 是否强制替代
        /// </summary>
        [Persistent("SUB_FOR")]
        [DisplayName("是否强制替代")]
        public string SUB_FOR
        {
            set { _sub_for = value; }
            get { return _sub_for; }
        }
        /// <summary>
        /// 替代备注
        /// </summary>
        [Persistent("SUB_REM")]
        [DisplayName("替代备注")]
        public string SUB_REM
        {
            set { _sub_rem = value; }
            get { return _sub_rem; }
        }
        /// <summary>
        /// 替代时仓库
        /// </summary>
        [Persistent("GP_CUR_INV")]
        [DisplayName("替代时仓库")]
        public string GP_CUR_INV
        {
            set { _gp_cur_inv = value; }
            get { return _gp_cur_inv; }
        }
        /// <summary>
        /// 切边
        /// </summary>
        [Persistent("GP_TRIM_FL")]
        [DisplayName("切边")]
        public string GP_TRIM_FL
        {
            set { _gp_trim_fl = value; }
            get { return _gp_trim_fl; }
        }
        /// <summary>
        /// 定尺
        /// </summary>
        [Persistent("GP_SIZE_KND")]
        [DisplayName("定尺")]
        public string GP_SIZE_KND
        {
            set { _gp_size_knd = value; }
            get { return _gp_size_knd; }
        }
        /// <summary>
        /// 订单备注
        /// </summary>
        [Persistent("ORD_REM")]
        [DisplayName("订单备注")]
        public string ORD_REM
        {
            set { _ord_rem = value; }
            get { return _ord_rem; }
        }
        /// <summary>
        /// 探伤
        /// </summary>
        [Persistent("GP_UST_RLT_CD")]
        [DisplayName("探伤")]
        public string GP_UST_RLT_CD
        {
            set { _gp_ust_rlt_cd = value; }
            get { return _gp_ust_rlt_cd; }
        }
        /// <summary>
        /// 切割
        /// </summary>
        [Persistent("GP_GAS_FL")]
        [DisplayName("切割")]
        public string GP_GAS_FL
        {
            set { _gp_gas_fl = value; }
            get { return _gp_gas_fl; }
        }
        /// <summary>
        /// 矫直
        /// </summary>
        [Persistent("GP_CL_FL")]
        [DisplayName("矫直")]
        public string GP_CL_FL
        {
            set { _gp_cl_fl = value; }
            get { return _gp_cl_fl; }
        }
        /// <summary>
        /// 热处理
        /// </summary>
        [Persistent("GP_HTM_CNT")]
        [DisplayName("热处理")]
        public string GP_HTM_CNT
        {
            set { _gp_htm_cnt = value; }
            get { return _gp_htm_cnt; }
        }
        /// <summary>
        /// 标识钢种
        /// </summary>
        [Persistent("GP_STLGRD")]
        [DisplayName("标识钢种")]
        public string GP_STLGRD
        {
            set { _gp_stlgrd = value; }
            get { return _gp_stlgrd; }
        }
        /// <summary>
        /// 客户表面要求
        /// </summary>
        [Persistent("BOI_SURFACE_REQUESTS")]
        [DisplayName("客户表面要求")]
        public string BOI_SURFACE_REQUESTS
        {
            set { _boi_surface_requests = value; }
            get { return _boi_surface_requests; }
        }
        /// <summary>
        /// 加喷内容
        /// </summary>
        [Persistent("BOI_VESSEL_NO")]
        [DisplayName("加喷内容")]
        public string BOI_VESSEL_NO
        {
            set { _boi_vessel_no = value; }
            get { return _boi_vessel_no; }
        }
        /// <summary>
        /// 侧喷加喷
        /// </summary>
        [Persistent("BOI_SIDEMARK")]
        [DisplayName("侧喷加喷")]
        public string BOI_SIDEMARK
        {
            set { _boi_sidemark = value; }
            get { return _boi_sidemark; }
        }
        /// <summary>
        /// 表喷次数
        /// </summary>
        [Persistent("BOI_FACEPAINT")]
        [DisplayName("表喷次数")]
        public string BOI_FACEPAINT
        {
            set { _boi_facepaint = value; }
            get { return _boi_facepaint; }
        }
        /// <summary>
        /// 是否钢印
        /// </summary>
        [Persistent("BOI_SEALMEMO")]
        [DisplayName("是否钢印")]
        public string BOI_SEALMEMO
        {
            set { _boi_sealmemo = value; }
            get { return _boi_sealmemo; }
        }
        /// <summary>
        /// 综判时间
        /// </summary>
        [Persistent("BOI_ORD_PROD_END_TIME")]
        [DisplayName("综判时间")]
        public string BOI_ORD_PROD_END_TIME
        {
            set { _boi_ord_prod_end_time = value; }
            get { return _boi_ord_prod_end_time; }
        }
        /// <summary>
        /// 产品
        /// </summary>
        [Persistent("BOI_PROD_CD")]
        [DisplayName("产品")]
        public string BOI_PROD_CD
        {
            set { _boi_prod_cd = value; }
            get { return _boi_prod_cd; }
        }
        /// <summary>
        /// 替代分类
        /// </summary>
        [Persistent("BOI_DOME_FL")]
        [DisplayName("替代分类")]
        public string BOI_DOME_FL
        {
            set { _boi_dome_fl = value; }
            get { return _boi_dome_fl; }
        }
        /// <summary>
        /// 用户交货期
        /// </summary>
        [Persistent("BOI_DEL_FR_DATE")]
        [DisplayName("用户交货期")]
        public string BOI_DEL_FR_DATE
        {
            set { _boi_del_fr_date = value; }
            get { return _boi_del_fr_date; }
        }
        /// <summary>
        /// 是否全部替代
        /// </summary>
        [Persistent("SUB_FULL")]
        [DisplayName("是否全部替代")]
        public string SUB_FULL
        {
            set { _sub_full = value; }
            get { return _sub_full; }
        }
        /// <summary>
        /// 替代缺失内容
        /// </summary>
        [Persistent("SUB_LACK_CON")]
        [DisplayName("替代缺失内容")]
        public string SUB_LACK_CON
        {
            set { _sub_lack_con = value; }
            get { return _sub_lack_con; }
        }
        /// <summary>
        /// 确认时间
        /// </summary>
        [Persistent("CON_DATE")]
        [DisplayName("确认时间")]
        public string CON_DATE
        {
            set { _con_date = value; }
            get { return _con_date; }
        }
        /// <summary>
        /// 确认结果
        /// </summary>
        [Persistent("CON_RSL")]
        [DisplayName("确认结果")]
        public string CON_RSL
        {
            set { _con_rsl = value; }
            get { return _con_rsl; }
        }
        /// <summary>
        /// 确认人员
        /// </summary>
        [Persistent("CON_USER")]
        [DisplayName("确认人员")]
        public string CON_USER
        {
            set { _con_user = value; }
            get { return _con_user; }
        }
        /// <summary>
        /// 处理时间
        /// </summary>
        [Persistent("HAN_DATE")]
        [DisplayName("处理时间")]
        public string HAN_DATE
        {
            set { _han_date = value; }
            get { return _han_date; }
        }
        /// <summary>
        /// 处理人员
        /// </summary>
        [Persistent("HAN_USER")]
        [DisplayName("处理人员")]
        public string HAN_USER
        {
            set { _han_user = value; }
            get { return _han_user; }
        }
        /// <summary>
        /// 处理结果
        /// </summary>
        [Persistent("HAN_RSL")]
        [DisplayName("处理结果")]
        public string HAN_RSL
        {
            set { _han_rsl = value; }
            get { return _han_rsl; }
        }
        /// <summary>
        /// 处理内容
        /// </summary>
        [Persistent("HAN_CON")]
        [DisplayName("处理内容")]
        public string HAN_CON
        {
            set { _han_con = value; }
            get { return _han_con; }
        }
        /// <summary>
        /// 产品等级
        /// </summary>
        [Persistent("PROD_GRD")]
        [DisplayName("产品等级")]
        public string PROD_GRD
        {
            set { _prod_grd = value; }
            get { return _prod_grd; }
        }
        /// <summary>
        /// 仓库
        /// </summary>
        [Persistent("CUR_INV")]
        [DisplayName("仓库")]
        public string CUR_INV
        {
            set { _cur_inv = value; }
            get { return _cur_inv; }
        }
        /// <summary>
        /// 货位
        /// </summary>
        [Persistent("LOC")]
        [DisplayName("货位")]
        public string LOC
        {
            set { _loc = value; }
            get { return _loc; }
        }
        /// <summary>
        /// 替代成材率
        /// </summary>
        [Persistent("EFF_RATE")]
        [DisplayName("替代成材率")]
        public string EFF_RATE
        {
            set { _eff_rate = value; }
            get { return _eff_rate; }
        }
        /// <summary>
        /// 2现货 其他非现货
        /// </summary>
        [Persistent("PRICE_GRD")]
        [DisplayName("2现货 其他非现货")]
        public string PRICE_GRD
        {
            // Assigning null is allowed; under the label's rule null is simply not "2".
            set { _price_grd = value; }
            get { return _price_grd; }
        }
        /// <summary>
        /// 是否接收替代
        /// </summary>
        [Persistent("STATE")]
        [DisplayName("是否接收替代")]
        public string STATE
        {
            set { _state = value; }
            get { return _state; }
        }
        /// <summary>
        /// 替代欠量数量
        /// </summary>
        [Persistent("SUB_LACK_NUM")]
        [DisplayName("替代欠量数量")]
        public int SUB_LACK_NUM
        {
            // Plain int assignment: -1 or any other int is stored as is, and LACK_NUM is not
            // touched.
            set { _sub_lack_num = value; }
            get { return _sub_lack_num; }
        }
        /// <summary>
        /// 炼钢缓冲区替代块数
        /// </summary>
        [Persistent("SLAB_LACK_NUM")]
        [DisplayName("炼钢缓冲区替代块数")]
        public int SLAB_LACK_NUM
        {
            set { _slab_lack_num = value; }
            get { return _slab_lack_num; }
        }
        /// <summary>
        /// 替代总块数
        /// </summary>
        [Persistent("LACK_NUM")]
        [DisplayName("替代总块数")]
        public int LACK_NUM
        {
            // Assigning the total does not update the two component counts either; they remain as
            // set.
            set { _lack_num = value; }
            get { return _lack_num; }
        }
        /// <summary>
        /// 缓冲区替代FLG
        /// </summary>
        [Persistent("SLAB_LACK_FLG")]
        [DisplayName("缓冲区替代FLG")]
        public string SLAB_LACK_FLG
        {
            set { _slab_lack_flg = value; }
            get { return _slab_lack_flg; }
        }
        /// <summary>
        /// 订单重量
        /// </summary>
        [Persistent("ORD_WGT")]
        [DisplayName("订单重量")]
        public string ORD_WGT
        {
            set { _ord_wgt = value; }
            get { return _ord_wgt; }
        }
        /// <summary>
        /// 单定尺欠重
        /// </summary>
        [Persistent("SUB_LACK_WGT")]
        [DisplayName("单定尺欠重")]
        public string SUB_LACK_WGT
        {
            set { _sub_lack_wgt = value; }
            get { return _sub_lack_wgt; }
        }
        /// <summary>
        /// 切割重量
        /// </summary>
        [Persistent("CUTTING_WGT")]
        [DisplayName("切割重量")]
        public string Cutting_WGT
        {
            // The property is named Cutting_WGT while the field, attribute and column use
            // CUTTING_WGT; code must use the mixed-case name, and renaming the property does not
            // change the column the attribute names.
            set { _cutting_wgt = value; }
            get { return _cutting_wgt; }
        }
        /// <summary>
        /// 废钢重量
        /// </summary>
        [Persistent("STEEL_SCRAP_WGT")]
        [DisplayName("废钢重量")]
        public string STEEL_SCRAP_WGT
        {
            set { _steel_scrap_wgt = value; }
            get { return _steel_scrap_wgt; }
        }
        /// <summary>
        /// 剩余钢板重量
        /// </summary>
        [Persistent("SUB_PLATE_WGT")]
        [DisplayName("剩余钢板重量")]
        public string SUB_PLATE_WGT
        {
            set { _sub_plate_wgt = value; }
            get { return _sub_plate_wgt; }
        }
        /// <summary>
        /// 切割长度
        /// </summary>
        [Persistent("CUTTING_LEN")]
        [DisplayName("切割长度")]
        public string CUTTING_LEN
        {
            set { _cutting_len = value; }
            get { return _cutting_len; }
        }
        /// <summary>
        /// 切割宽度
        /// </summary>
        [Persistent("CUTTING_WID")]
        [DisplayName("切割宽度")]
        public string CUTTING_WID
        {
            set { _cutting_wid = value; }
            get { return _cutting_wid; }
        }
        /// <summary>
        /// 切割厚度
        /// </summary>
        [Persistent("CUTTING_THK")]
        [DisplayName("切割厚度")]
        public string CUTTING_THK
        {
            set { _cutting_thk = value; }
            get { return _cutting_thk; }
        }
        /// <summary>
        /// 是否终结订单
        /// </summary>
        [Persistent("IS_END")]
        [DisplayName("是否终结订单")]
        public string IS_END
        {
            set { _is_end = value; }
            get { return _is_end; }
        }
        /// <summary>
        /// 分板
        /// </summary>
        [Persistent("SPLITTING")]
        [DisplayName("分板")]
        public string SPLITTING
        {
            // Last property; every property here keeps the same spelling as its Persistent name
            // except Cutting_WGT, so a new column needs a field, a property and a matching
            // Persistent name.
            set { _splitting = value; }
            get { return _splitting; }
        }
        #endregion

        #endregion Model
    }
}
