using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbCollectionTrend", Schema = "dbo")]
    public class CollectionTrend
    {
        public CollectionTrend()
        {
        }

        public int EntryID { get; set; }
        public string ItemType { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public int pYear { get; set; }
        public int pMonth { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? TotalCount { get; set; }
        public bool IsReplaced { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return OTWB.B(1403091); } }

        public string _TableName { get { return OTWB.B(1403122); } }

        public string _SelectSQL { get { return OTWB.B(1403157); } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace((OTWB.B(10112)), OTWB.B(4394)).Replace((OTWB.B(15062)), OTWB.B(8419)).Replace((OTWB.B(6461)), OTWB.B(1));
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace((OTWB.B(10112)), OTWB.B(4394)).Replace((OTWB.B(15062)), OTWB.B(8419)).Replace((OTWB.B(3788)), OTWB.B(11900)).Replace((OTWB.B(15067)), OTWB.B(3604)).Replace((OTWB.B(15074)), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + ((this.EntryID < 1) ? (OTWB.B(15109)) : (OTWB.B(15084) + this.EntryID + OTWB.B(6461)))
                + ((!string.IsNullOrEmpty(this.ItemType)) ? (OTWB.B(1201577) + this.ItemType + OTWB.B(6461)) : (OTWB.B(1201604)))
                + ((string.IsNullOrEmpty(this.ItemCode)) ? (OTWB.B(1403257)) : (OTWB.B(1403230) + this.ItemCode + OTWB.B(6461)))
                + ((string.IsNullOrEmpty(this.ItemName)) ? (OTWB.B(712440)) : (OTWB.B(712413) + this.ItemName + OTWB.B(6461)))
                + ((this.pYear < 1) ? (OTWB.B(371585)) : (OTWB.B(371564) + this.pYear + OTWB.B(6461))) + ((this.pMonth < 1) ? (OTWB.B(371631)) : (OTWB.B(371608) + this.pMonth + OTWB.B(6461)))
                + ((!this.TotalAmount.HasValue) ? (OTWB.B(608016)) : (OTWB.B(607983) + this.TotalAmount + OTWB.B(6461))) + ((!this.TotalCount.HasValue) ? (OTWB.B(1403317)) : (OTWB.B(1403286) + this.TotalCount + OTWB.B(6461))) + OTWB.B(1403350) + this.IsReplaced + OTWB.B(6461)
                + ((!this.CreatedBy.HasValue) ? (OTWB.B(15897)) : (OTWB.B(15868) + this.CreatedBy + OTWB.B(6461)))
                + ((!this.CreatedOn.HasValue) ? (OTWB.B(15957)) : (OTWB.B(15928) + this.CreatedOn + OTWB.B(6461)))
                + ((!this.UpdatedBy.HasValue) ? (OTWB.B(16017)) : (OTWB.B(15988) + this.UpdatedBy + OTWB.B(6461)))
                + ((!this.UpdatedOn.HasValue) ? (OTWB.B(16077)) : (OTWB.B(16048) + this.UpdatedOn + OTWB.B(6461)))
                + OTWB.B(16108) + this.IsDeleted + OTWB.B(16137) + this.SysRowVersion + OTWB.B(24877);
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace((OTWB.B(8419)), OTWB.B(1)).Replace((OTWB.B(16224)), OTWB.B(1)).Replace((OTWB.B(6461)), OTWB.B(1));
        }


        public static string SysDataSP { private get; set; } = OTWB.B(1403381);

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CollectionTrend_Search
    {
        #if REPEAT // built in CollectionTrend_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ItemType_1 { get; set; }
        public string ItemType_2 { get; set; }
        public string ItemCode_1 { get; set; }
        public string ItemCode_2 { get; set; }
        public string ItemName_1 { get; set; }
        public string ItemName_2 { get; set; }
        public int? pYear_1 { get; set; }
        public int? pYear_2 { get; set; }
        public int? pMonth_1 { get; set; }
        public int? pMonth_2 { get; set; }
        public decimal? TotalAmount_1 { get; set; }
        public decimal? TotalAmount_2 { get; set; }
        public decimal? TotalCount_1 { get; set; }
        public decimal? TotalCount_2 { get; set; }
        public bool? IsReplaced_1 { get; set; }
        public bool? IsReplaced_2 { get; set; }
        #endif
        public string SysDataSP { private get; set; } = OTWB.B(1403381);

        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                 + ((this.EntryID_1.HasValue) ? (OTWB.B(16669) + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))         : (OTWB.B(1)))
                 + ((this.EntryID_2.HasValue) ? (OTWB.B(16700) + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))         : (OTWB.B(1)))
                 + ((this.ItemType_1 != null) ? (OTWB.B(1202973) + MyCode.Utils.valNull(ItemType_1, false))        : (OTWB.B(1)))
                 + ((this.ItemCode_1 != null) ? (OTWB.B(1403424) + MyCode.Utils.valNull(ItemCode_1, false))        : (OTWB.B(1)))
                 + ((this.ItemName_1 != null) ? (OTWB.B(712512) + MyCode.Utils.valNull(ItemName_1, false))        : (OTWB.B(1)))
                 + ((this.pYear_1.HasValue)  ? (OTWB.B(371949) + MyCode.Utils.valNull(this.pYear_1.ToString(), true))        : (OTWB.B(1)))
                 + ((this.pYear_2.HasValue)  ? (OTWB.B(371976) + MyCode.Utils.valNull(this.pYear_2.ToString(), true))        : (OTWB.B(1)))
                 + ((this.pMonth_1.HasValue) ? (OTWB.B(372003) + MyCode.Utils.valNull(this.pMonth_1.ToString(), true))       : (OTWB.B(1)))
                 + ((this.pMonth_2.HasValue) ? (OTWB.B(372032) + MyCode.Utils.valNull(this.pMonth_2.ToString(), true))       : (OTWB.B(1)))
                 + ((this.TotalAmount_1.HasValue) ? (OTWB.B(609201) + MyCode.Utils.valNull(this.TotalAmount_1.ToString(), true))  : (OTWB.B(1)))
                 + ((this.TotalAmount_2.HasValue) ? (OTWB.B(609240) + MyCode.Utils.valNull(this.TotalAmount_2.ToString(), true))  : (OTWB.B(1)))
                 + ((this.TotalCount_1.HasValue)  ? (OTWB.B(1403457) + MyCode.Utils.valNull(this.TotalCount_1.ToString(), true))   : (OTWB.B(1)))
                 + ((this.TotalCount_2.HasValue)  ? (OTWB.B(1403494) + MyCode.Utils.valNull(this.TotalCount_2.ToString(), true))   : (OTWB.B(1)))
                 + ((this.IsReplaced_1.HasValue)  ? (OTWB.B(1403531) +(MyCode.Utils.valNull(this.IsReplaced_1.ToString(), true))) : (OTWB.B(1)))
                ;
        }
    }
}
