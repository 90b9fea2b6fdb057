using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxAgentCriteria.Mapped.cs
    [Table("tbTaxAgentCriteria", Schema = "dbo")]
    #endif
    public partial class TaxAgentCriteria
    {
        #region db Table Details

        #if REPEAT // built in TaxAgentCriteria.Mapped.cs
        public string _ModelName { get { return "TaxAgentCriteria"; } }
        public string _TableName { get { return "tbTaxAgentCriteria"; } }
        public string _SelectSQL { get { return @"SELECT [EntryID] ,[CriteriaName] ,[CreatedBy] ,[CreatedOn] ,[UpdatedBy] ,[UpdatedOn] ,[IsDeleted] ,[SysRowVersion] FROM [dbo].[tbTaxAgentCriteria]"; } }
        #endif
        #endregion 


        #region Controller Urls

        #if REPEAT // built in TaxAgentCriteria.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "\\\"").Replace("?", "").Replace("&", ""); }
        #endif
        /// Json url string of this entry.
        #if REPEAT // built in TaxAgentCriteria.Mapped.cs
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("?", "").Replace("\r", "<br/>").Replace("~", "'").Replace("%E2%80%9C", "&allquot;"); }
        #endif
        /// urlParameters for the website address of this entry. Including foreign key fields objects. To Show User nice words in textboxes.
        #if REPEAT // built in TaxAgentCriteria.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "" : ("&EntryID=" + EntryID.ToString() + ""))
            + (string.IsNullOrEmpty(CriteriaName) ? "" : ("&CriteriaName=" + CriteriaName + ""))
            + (CreatedBy == null ? "" : ("&CreatedBy=" + CreatedBy.ToString() + ""))
            + (CreatedOn == null ? "" : ("&CreatedOn=" + CreatedOn.ToString() + ""))
            + (UpdatedBy == null ? "" : ("&UpdatedBy=" + UpdatedBy.ToString() + ""))
            + (UpdatedOn == null ? "" : ("&UpdatedOn=" + UpdatedOn.ToString() + ""))
            + "&IsDeleted=" + IsDeleted.ToString() + ""
            + "&SysRowVersion=" + SysRowVersion.ToString() + ""
            ;
        }
        #endif
        /// URL-friendly string.
        #if REPEAT // built in TaxAgentCriteria.Mapped.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        #endif
        #endregion

        #region Children foreign keys

        #if REPEAT // built in TaxAgentCriteria.Mapped.cs
        public virtual async Task<System.Collections.Generic.ICollection<TaxAgentRating>> TaxAgentRatingCriteriaFKs(string sqlFilter = "") { return await DTO.TaxAgentRating_X("SELECT * FROM tbTaxAgentRating WHERE [tbTaxAgentRating].[CriteriaFK] = " + EntryID + (sqlFilter ==""? "" : " AND (" + sqlFilter +")")); }
        #endif
        #endregion

        #if REPEAT // built in TaxAgentCriteria.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec "+ SysDataSP +" "
            + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
            + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
            + "@search = " + Utils.valNull(search) + ","
            + "@_pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
            + "@_pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
            + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
            + "@search = " + Utils.valNull(search) + ","
            + "@toFind=first, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@search = " + Utils.valNull(search) + ","
                + "@toFind=last, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }   
        
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@search = " + Utils.valNull(search) + ","
                + "@toFind=previous, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }   
        
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@search = " + Utils.valNull(search) + ","
                + "@toFind=next, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
    }


    /// TaxAgentCriteria fields to search.
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAgentCriteria_Search
    {
        public string Search()
        {
            return "exec "+ SysDataSP +" "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (CriteriaName_1 == null ? "" : ", @CriteriaName_1 = " + Utils.valNull(CriteriaName_1, false));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string CriteriaName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
