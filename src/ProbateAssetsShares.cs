/*
 * Maps one row of tbProbateAssetsShares and turns it into strings: hand-built JSON-like text, a
 * URL-style form, and "exec" commands for the stored procedure named in SysDataSP. Parent Probate,
 * Corporate and ProbateAttachment rows load lazily through DTO queries and are cached in private
 * fields. When the serializers are asked for parents, they read those navigation properties, so
 * serializing can query the database. ProbateAssetsShares_Search builds the same kind of command
 * from optional filter values, sending only those that are set.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // ProbateAssetsShares
    
    [Table("tbProbateAssetsShares", Schema = "dbo")]
    public partial class ProbateAssetsShares
    {
        public ProbateAssetsShares()
        {
        }
        
        #region Properties
        
        /// <summary>
        /// These members return fixed text that does not depend on the instance's values.
        /// _SelectSQL reads every row of the table with no IsDeleted condition.
        /// </summary>
        public string _ModelName
        {
            get { return "ProbateAssetsShares"; }
        }
        
        public string _TableName
        {
            get { return "tbProbateAssetsShares"; }
        }
        
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbProbateAssetsShares"; }
        }

        #endregion
        
        #region toString
        
        /// <summary>
        /// Applies three replacements to the parent-free form: it drops a {"d": prefix, collapses
        /// }}} to }}, and turns "}" into "". For example, Notes = "}" yields ,"Notes":"}", which
        /// becomes ,"Notes":"".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{\"d\":", "").Replace("}}}", "}}").Replace("\"}\"", "\"\"");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{\"d\":", "").Replace("}}}", "}}")
                .Replace("\\\"", "\\u0022").Replace("\"", "\\\"").Replace("\\u0022", "\"");
        }

        /// <summary>
        /// Field order is fixed. EntryID, ProbateFK, CorporateFK and Quantity below 1, or a price
        /// of 0, are written as "". Unset nullables and empty strings are written as null.
        /// PriceDate, IsDeleted and SysRowVersion are always written. Dates and the decimal use
        /// current-culture ToString. With EntryID 0 and ProbateFK 7, parents off, the text starts
        /// {"EntryID":"","ProbateFK":"7".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                    + (EntryID < 1 ? "\"EntryID\":\"\"" : "\"EntryID\":\"" + EntryID.ToString() + "\"")
                    + (ProbateFK < 1 ? ",\"ProbateFK\":\"\"" : withParents ? ",\"ProbateFK\":" + ProbateProbateFK.ToStringUrlParameters(withParents) + "" : ",\"ProbateFK\":\"" + ProbateFK.ToString() + "\"")
                    + (CorporateFK < 1 ? ",\"CorporateFK\":\"\"" : withParents ? ",\"CorporateFK\":" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "" : ",\"CorporateFK\":\"" + CorporateFK.ToString() + "\"")
                    + (string.IsNullOrEmpty(QuotedStockSymbol) ? ",\"QuotedStockSymbol\":null" : ",\"QuotedStockSymbol\":\"" + QuotedStockSymbol + "\"")
                    + (Quantity < 1 ? ",\"Quantity\":\"\"" : ",\"Quantity\":\"" + Quantity.ToString() + "\"")
                    + (CurrentPricePerShare == 0 ? ",\"CurrentPricePerShare\":\"\"" : ",\"CurrentPricePerShare\":\"" + CurrentPricePerShare.ToString() + "\"")
                    + ",\"PriceDate\":\"" + PriceDate.ToString() + "\""
                    + (string.IsNullOrEmpty(Notes) ? ",\"Notes\":null" : ",\"Notes\":\"" + Notes + "\"")
                    + (!ProbateAttachmentFK.HasValue ? ",\"ProbateAttachmentFK\":null" : withParents ? ",\"ProbateAttachmentFK\":" + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "" : ",\"ProbateAttachmentFK\":\"" + ProbateAttachmentFK.ToString() + "\"")
                    + (!CreatedBy.HasValue ? ",\"CreatedBy\":null" : ",\"CreatedBy\":\"" + CreatedBy.ToString() + "\"")
                    + (!CreatedOn.HasValue ? ",\"CreatedOn\":null" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"")
                    + (!UpdatedBy.HasValue ? ",\"UpdatedBy\":null" : ",\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"")
                    + (!UpdatedOn.HasValue ? ",\"UpdatedOn\":null" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"")
                    + ",\"IsDeleted\":\"" + IsDeleted.ToString()
                    + "\",\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\""
                    + (string.IsNullOrEmpty(SysRef) ? ",\"SysRef\":null" : ",\"SysRef\":\"" + SysRef + "\"")
                    + "}"
                ;
        }
        
        /// <summary>
        /// Removes every brace and double quote, so {"EntryID":"5","ProbateFK":"7" becomes
        /// EntryID:5,ProbateFK:7. Quotes inside Notes or SysRef are stripped the same way.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{\"d\":", "").Replace("}", "").Replace("\"", "");
        }
        #endregion
        #region Relationships
        
        /// <summary>
        /// To get the foreign keys related to this Probate Assets Shares ProbateAssetsSharesFK 
        /// </summary>
        public virtual async Task<ICollection<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistributionProbateAssetsSharesFKs(string sqlFilter = "")
        {
             // The command does not use this row's EntryID; only sqlFilter is passed, as ALL's
             // search. ALL's defaults then request page 1 with 25 rows.
             return await DTO.ProbateAssetsSharesDistribution(ProbateAssetsSharesDistribution.ALL(sqlFilter));
        }
        
        #region 1 - 1..n Probate
        
        /// <summary>
        /// To get Probate using the ProbateFK 
        /// </summary>
        [ForeignKey("ProbateFK")]
        [InverseProperty("ProbateAssetsSharesProbateFKs")]
        public virtual Probate ProbateProbateFK
        {
            get
            {
                // A key below 1 returns null without querying.
                if (ProbateFK < 1) return null;
                // The first non-null result is cached in _Probate. If no row matches, the cache
                // stays null and every later read queries again. The cached parent is kept even if
                // ProbateFK is changed afterwards.
                return _Probate ?? (_Probate = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID = " + ProbateFK.ToString()).FirstOrDefault());
            }
        }
        
        /// <summary>
        /// Lazy cache behind ProbateProbateFK, filled on first successful read.
        /// </summary>
        private Probate _Probate = null;
        #endregion
        
        #region 1 - 1..n Corporate
        
        /// <summary>
        /// To get Corporate using the CorporateFK 
        /// </summary>
        [ForeignKey("CorporateFK")]
        [InverseProperty("ProbateAssetsSharesCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                // Same rule as the Probate lookup: a key below 1 returns null without querying.
                if (CorporateFK < 1) return null;
                // Cached in _Corporate after the first row found; a miss is retried on each read.
                return _Corporate ?? (_Corporate = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK.ToString()).FirstOrDefault());
            }
        }
        
        private Corporate _Corporate = null;
        #endregion
        
        #region 1 - 1..n ProbateAttachment
        
        /// <summary>
        /// To get ProbateAttachment using the ProbateAttachmentFK 
        /// </summary>
        [ForeignKey("ProbateAttachmentFK")]
        [InverseProperty("ProbateAssetsSharesProbateAttachmentFKs")]
        public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK
        {
            get
            {
                // This check uses HasValue only, so a stored 0 still runs a query for EntryID = 0.
                if (!ProbateAttachmentFK.HasValue) return null;
                // Cached in _ProbateAttachment once a row is found; a changed key does not refresh
                // it.
                return _ProbateAttachment ?? (_ProbateAttachment = DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE EntryID = " + ProbateAttachmentFK.ToString()).FirstOrDefault());
            }
        }
        
        private ProbateAttachment _ProbateAttachment = null;
        #endregion
        #endregion
        /// <summary>
        /// Static, so one value is shared by every instance and every static builder below. Setting
        /// it changes the procedure that all of them call.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.TestObjects";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@ClassName='ProbateAssetsShares',@Search = " + MyCode.Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@ClassName='ProbateAssetsShares',@Search = " + MyCode.Utils.valNull(search) + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@ClassName='ProbateAssetsShares',@Search = " + MyCode.Utils.valNull(search) + ",@EntryIDLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@ClassName='ProbateAssetsShares',@Search = " + MyCode.Utils.valNull(search) + ",@EntryIDPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@ClassName='ProbateAssetsShares',@Search = " + MyCode.Utils.valNull(search) + ",@EntryIDNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CorporateFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal CurrentPricePerShare { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public DateTime PriceDate { get; set; }
        public int? ProbateAttachmentFK { get; set; }
        public int ProbateFK { get; set; }
        public int Quantity { get; set; }
        public string QuotedStockSymbol { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsShares_Search
    {
        
        #region Properties
        /// <summary>
        /// An instance value, so each search object can target its own procedure. The Bind
        /// exclusion on the class stops MVC model binding from filling it from request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.TestObjects";
        public string Search() { 
        return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
        + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
        + (!ProbateFK_1.HasValue ? "" : ",@ProbateFK_1=" + MyCode.Utils.valNull(ProbateFK_1.ToString(), true))
        + (!ProbateFK_2.HasValue ? "" : ",@ProbateFK_2=" + MyCode.Utils.valNull(ProbateFK_2.ToString(), true))
        + (!CorporateFK_1.HasValue ? "" : ",@CorporateFK_1=" + MyCode.Utils.valNull(CorporateFK_1.ToString(), true))
        + (!CorporateFK_2.HasValue ? "" : ",@CorporateFK_2=" + MyCode.Utils.valNull(CorporateFK_2.ToString(), true))
        + (QuotedStockSymbol_1 == null ? "" : ",@QuotedStockSymbol_1=" + MyCode.Utils.valNull(QuotedStockSymbol_1, false))
        + (!Quantity_1.HasValue ? "" : ",@Quantity_1=" + MyCode.Utils.valNull(Quantity_1.ToString(), true))
        + (!Quantity_2.HasValue ? "" : ",@Quantity_2=" + MyCode.Utils.valNull(Quantity_2.ToString(), true))
        + (!CurrentPricePerShare_1.HasValue ? "" : ",@CurrentPricePerShare_1=" + MyCode.Utils.valNull(CurrentPricePerShare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (!CurrentPricePerShare_2.HasValue ? "" : ",@CurrentPricePerShare_2=" + MyCode.Utils.valNull(CurrentPricePerShare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (!PriceDate_1.HasValue ? "" : ",@PriceDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PriceDate_1)))
        + (!PriceDate_2.HasValue ? "" : ",@PriceDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PriceDate_2)))
        + (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1, false))
        + (!ProbateAttachmentFK_1.HasValue ? "" : ",@ProbateAttachmentFK_1=" + MyCode.Utils.valNull(ProbateAttachmentFK_1.ToString(), true))
        + (!ProbateAttachmentFK_2.HasValue ? "" : ",@ProbateAttachmentFK_2=" + MyCode.Utils.valNull(ProbateAttachmentFK_2.ToString(), true))
        ;
        }
        #endregion
    }
}
