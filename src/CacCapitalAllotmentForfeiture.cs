using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
    [Table("tbCacCapitalAllotmentForfeiture", Schema = "dbo")]
    #endif
    public partial class CacCapitalAllotmentForfeiture
    {
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public string _ModelName { get { return "CacCapitalAllotmentForfeiture"; } }
        public string _TableName { get { return "tbCacCapitalAllotmentForfeiture"; } }
        public string _SelectSQL { get { return "SELECT EntryID, CacCapitalAllotmentCallUpFK, DateSharesForfeited, QuantityForfeited, SharesForfeitureTypeFK, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM [tbCacCapitalAllotmentForfeiture]"; } }
        #endif

        /// <summary>All fields in this entry.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "\\\"").Replace("$", "{").Replace("&", "");
        }
        #endif

        /// <summary>All fields in this entry + parents for JSON.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("$", "{").Replace("&", "").Replace(":", "\":\"").Replace(";", "\",\"");
        }
        #endif

        /// <summary>All fields in this entry + parents with html formatting for QueryString as well.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "{"
            + (EntryID < 1 ? "" : EntryID + "&")
            + (CacCapitalAllotmentCallUpFK < 1 ? "" : !withParents ? "CacCapitalAllotmentCallUpFK=" + CacCapitalAllotmentCallUpFK + "&" : "[" + CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK.ToStringUrlParameters(withParents) + "]")
            + "DateSharesForfeited=" + DateSharesForfeited + "&"
            + (QuantityForfeited < 1 ? "" : "QuantityForfeited=" + QuantityForfeited + "&")
            + (SharesForfeitureTypeFK < 1 ? "" : !withParents ? "SharesForfeitureTypeFK=" + SharesForfeitureTypeFK + "&" : "[" + SharesForfeitureTypeSharesForfeitureTypeFK.ToStringUrlParameters(withParents) + "]")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "}";
        }
        #endif

        /// <summary>All fields in this entry as QueryString.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        /// <summary>In One to Many: child contains a 1/0..1 parent referenced by the data variable CacCapitalAllotmentCallUp_X</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        [ForeignKey("CacCapitalAllotmentCallUpFK"), InverseProperty("CacCapitalAllotmentForfeitureCacCapitalAllotmentCallUpFKs")]
        public virtual CacCapitalAllotmentCallUp CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK
        {
            get
            {
                return CacCapitalAllotmentCallUpFK < 1 ? null : _CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK ?? (_CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK = DTO.CacCapitalAllotmentCallUp_X("SELECT * FROM tbCacCapitalAllotmentCallUp WHERE EntryID = " + CacCapitalAllotmentCallUpFK).FirstOrDefault());
            }
        }
        #endif
        private CacCapitalAllotmentCallUp _CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK;

        /// <summary>In One to Many: child contains a 1/0..1 parent referenced by the data variable SharesForfeitureType_X</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        [ForeignKey("SharesForfeitureTypeFK"), InverseProperty("CacCapitalAllotmentForfeitureSharesForfeitureTypeFKs")]
        public virtual SharesForfeitureType SharesForfeitureTypeSharesForfeitureTypeFK
        {
            get
            {
                return SharesForfeitureTypeFK < 1 ? null : _SharesForfeitureTypeSharesForfeitureTypeFK ?? (_SharesForfeitureTypeSharesForfeitureTypeFK = DTO.SharesForfeitureType_X("SELECT * FROM tbSharesForfeitureType WHERE EntryID = " + SharesForfeitureTypeFK).FirstOrDefault());
            }
        }
        #endif
        private SharesForfeitureType _SharesForfeitureTypeSharesForfeitureTypeFK;

        /// <summary>Overide the default Stored Procedure to use for this entry using a runtime variable.</summary>
        private static string _SysDataSP = "spCacCapitalAllotmentForfeitureData";
        /// <summary>Overide the default Stored Procedure to use for this entry using a runtime variable.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <summary>Return all entries using search + limit + pageSize.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return first entry using search + limit + pageSize.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @pageNo={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return last entry using search + limit + pageSize.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @pageSize={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return previous entry using search + limit + pageSize.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @NavigatePreviousEntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return next entry using search + limit + pageSize.</summary>
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @NavigateNextEntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif
    }

    /// <summary> An instance holding search parameters for Capital Allotment from Forfeitures Saved Searches etc.</summary>
    public partial class CacCapitalAllotmentForfeiture_Search
    {
        private string _SysDataSP = "spCacCapitalAllotmentForfeitureData";
        #if REPEAT // built in CacCapitalAllotmentForfeiture.Mapped.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <summary>Builds the stored procedure call from the search ranges that are set.</summary>
        public string Search()
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}'"
                 + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                 + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                 + (!CacCapitalAllotmentCallUpFK_1.HasValue ? "" : ", @CacCapitalAllotmentCallUpFK_1=" + Utils.valNull(CacCapitalAllotmentCallUpFK_1.ToString(), true))
                 + (!CacCapitalAllotmentCallUpFK_2.HasValue ? "" : ", @CacCapitalAllotmentCallUpFK_2=" + Utils.valNull(CacCapitalAllotmentCallUpFK_2.ToString(), true))
                 + (!DateSharesForfeited_1.HasValue ? "" : ", @DateSharesForfeited_1=" + Utils.valNull(Utils.ToDateString(DateSharesForfeited_1)))
                 + (!DateSharesForfeited_2.HasValue ? "" : ", @DateSharesForfeited_2=" + Utils.valNull(Utils.ToDateString(DateSharesForfeited_2)))
                 + (!QuantityForfeited_1.HasValue ? "" : ", @QuantityForfeited_1=" + Utils.valNull(QuantityForfeited_1.ToString(), true))
                 + (!QuantityForfeited_2.HasValue ? "" : ", @QuantityForfeited_2=" + Utils.valNull(QuantityForfeited_2.ToString(), true))
                 + (!SharesForfeitureTypeFK_1.HasValue ? "" : ", @SharesForfeitureTypeFK_1=" + Utils.valNull(SharesForfeitureTypeFK_1.ToString(), true))
                 + (!SharesForfeitureTypeFK_2.HasValue ? "" : ", @SharesForfeitureTypeFK_2=" + Utils.valNull(SharesForfeitureTypeFK_2.ToString(), true))
                 ;
        }
    }
}
