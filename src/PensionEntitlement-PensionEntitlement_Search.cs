using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // TableName: tbPensionEntitlement

    #if REPEAT // built in PensionEntitlement.cs
    [Table("tbPensionEntitlement", Schema = "dbo")]
    #endif
    public partial class PensionEntitlement
    {
        #region Init
        static string _Search = @"";
        #if REPEAT // built in PensionEntitlement.cs
        private PensionGroup _PensionGroupPensionGroupFK;
        #endif
        #if REPEAT // built in PensionEntitlement.cs
        public int EntryID { get; set; }
        public int PensionGroupFK { get; set; }
        public decimal Amount { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string _ModelName { get { return @"PensionEntitlement"; } }
        public string _TableName { get { return @"tbPensionEntitlement"; } }
        public string _SelectSQL { get { return @"SELECT * FROM tbPensionEntitlement"; } }
        #endif
        #if REPEAT // built in PensionEntitlement.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(Utils.SetToSSO, @"false")
                                          .Replace(Utils.urlParamBool, Utils.Sep1)
                                          .Replace(Utils.Sep, "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(Utils.SetToSSO, @"false")
                                                      .Replace(Utils.urlParamBool, Utils.Sep1)
                                                      .Replace(Utils.urlParamNull, "null")
                                                      .Replace(Utils.Sep, "\"")
                                                      .Replace(Utils._Sep, Utils.Sep);
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return Utils.urlParamBool +
                    ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + Utils.Sep1 : "EntryID=0") +
                    (PensionGroupFK < 1 ?
                                         "" :
                                         withParents ?
                                         "PensionGroupFK=" + Utils.urlParamObj + "PensionGroupPensionGroupFK" + PensionGroupPensionGroupFK.ToStringUrlParameters(withParents) + Utils.Sep3 :
                                         "PensionGroupFK=" + Utils.Sep + PensionGroupFK.ToString() + Utils.Sep1) +
                    (Amount == 0 ? "Amount=null" : "Amount=" + Utils.Sep + Amount.ToString() + Utils.Sep1) +
                    "DateStarted=" + DateStarted.ToString() + Utils.Sep1 +
                    (!DateStopped.HasValue ? "DateStopped=null" : "DateStopped=" + Utils.Sep + DateStopped.ToString() + Utils.Sep1) +
                    (!CreatedBy.HasValue ? "CreatedBy=null" : "CreatedBy=" + CreatedBy.ToString() + Utils.Sep1) +
                    (!CreatedOn.HasValue ? "CreatedOn=null" : "CreatedOn=" + CreatedOn.ToString() + Utils.Sep1) +
                    (!UpdatedBy.HasValue ? "UpdatedBy=null" : "UpdatedBy=" + UpdatedBy.ToString() + Utils.Sep1) +
                    (!UpdatedOn.HasValue ? "UpdatedOn=null" : "UpdatedOn=" + UpdatedOn.ToString() + Utils.Sep1) +
                    @"IsDeleted=" + IsDeleted.ToString() + Utils.Sep1 +
                    @"SysRowVersion=" + SysRowVersion.ToString() + Utils.Sep1 +
                    (string.IsNullOrEmpty(SysRef) ? "SysRef=null" : "SysRef=" + Utils.Sep + SysRef + Utils.Sep1) +
                    Utils.trueFalse;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(Utils.urlParamBool, "")
                                          .Replace(Utils.trueFalse, "")
                                          .Replace(Utils.Sep1, "");
        }
        #endif
        #endregion

        #region Sub
        #if REPEAT // built in PensionEntitlement.cs
        [ForeignKey("PensionGroupFK"), InverseProperty("PensionEntitlementPensionGroupFKs")]
        public virtual PensionGroup PensionGroupPensionGroupFK
        {
            get
            {
                if (PensionGroupFK < 1) return null;
                return _PensionGroupPensionGroupFK ?? (_PensionGroupPensionGroupFK = DTO.PensionGroup_X("SELECT * FROM tbPensionGroup WHERE EntryID=" + PensionGroupFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        #endregion
        #if REPEAT // built in PensionEntitlement.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + Utils.Sep1 +
                Utils.urlParamBool + "PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
    public partial class PensionEntitlement_Search
    {
        public PensionEntitlement_Search()
        {
            // explicit parameterless constructor
        }
        #region Init
        private string _Struct = @"";
        #if REPEAT // built in PensionEntitlement_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PensionGroupFK_1 { get; set; }
        public int? PensionGroupFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        #endif

        #if REPEAT // built in PensionEntitlement_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                (EntryID_1.HasValue ? Utils.Sep + "EntryID" + Utils.Sep0 + ">=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? Utils.Sep + "EntryID" + Utils.Sep0 + "<=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (PensionGroupFK_1.HasValue ? Utils.Sep + "PensionGroupFK" + Utils.Sep0 + ">=" + Utils.valNull(PensionGroupFK_1.ToString(), true) : "") +
                (PensionGroupFK_2.HasValue ? Utils.Sep + "PensionGroupFK" + Utils.Sep0 + "<=" + Utils.valNull(PensionGroupFK_2.ToString(), true) : "") +
                (Amount_1.HasValue ? Utils.Sep + "Amount" + Utils.Sep0 + ">=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (Amount_2.HasValue ? Utils.Sep + "Amount" + Utils.Sep0 + "<=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (DateStarted_1.HasValue ? Utils.Sep + "DateStarted" + Utils.Sep0 + ">=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
                (DateStarted_2.HasValue ? Utils.Sep + "DateStarted" + Utils.Sep0 + "<=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
                (DateStopped_1.HasValue ? Utils.Sep + "DateStopped" + Utils.Sep0 + ">=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") +
                (DateStopped_2.HasValue ? Utils.Sep + "DateStopped" + Utils.Sep0 + "<=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "");
        }
        #endif
        #endregion
    }
}
