/*
 * Maps a row of dbo.tbTypeOfCrime and produces text forms of it and SQL strings for it.
 * ToStringUrlParameters builds the key=value list, and ToString, ToStringJson and ToStringUrl each
 * reshape that list with Replace calls. CrimeReportingTypeOfCrimeFKs loads child rows by this
 * row's EntryID. The static scrolling methods only return EXEC text for the procedure named by the
 * static SysDataSP, which must be assigned before any of them is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // TypeOfCrime
    [Table("tbTypeOfCrime", Schema="dbo")]
    public partial class TypeOfCrime
    {
        #region Methods
        public string _ModelName { //use get-only property to avoid confusion
            get { return "TypeOfCrime"; }
        }
        public string _TableName { //use get-only property to avoid confusion
            get { return "dbo.tbTypeOfCrime"; }
        }
        public string _SelectSQL { //use get-only property to avoid confusion
            get { return @"SELECT ""TypeOfCrime"".* FROM ""dbo"".""tbTypeOfCrime"""; }
        }
        public override string ToString()
        {
            // Collapses doubled separators, then removes every ampersand, so with EntryID 5 and
            // name Theft the text begins ?EntryID=5TypeOfCrimeName=TheftCreatedBy= with nothing
            // between pairs.
            return ToStringUrlParameters().Replace("&&", "&").Replace("?&", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Backslashes are doubled before braces are escaped; in the other order the backslash
            // placed before each brace would itself be doubled. Ampersands are kept here.
            return ToStringUrlParameters(withParents).Replace("&&", "&").Replace("?&", "?").Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");
        }
        /// <summary>
        /// Every pair ends with an ampersand, including the last. EntryID below 1 and a null or
        /// empty name are left out, while the four nullable audit columns always appear, with an
        /// empty value when null; dates follow the current culture and IsDeleted prints as True or
        /// False.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"?"
                + (EntryID < 1 ? "" : @"EntryID=" + EntryID + "&")
                + (string.IsNullOrEmpty(TypeOfCrimeName) ? "" : @"TypeOfCrimeName=" + TypeOfCrimeName + "&")
                + (!CreatedBy.HasValue ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy + "&")
                + (!CreatedOn.HasValue ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn + "&")
                + (!UpdatedBy.HasValue ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy + "&")
                + (!UpdatedOn.HasValue ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn + "&")
                + @"IsDeleted=" + IsDeleted + "&"
                + @"SysRowVersion=" + SysRowVersion + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&&", "").Replace("&", "");
        }
        #endregion

        #region Relationships
        // has many
        public virtual async Task<ICollection<CrimeReporting>> CrimeReportingTypeOfCrimeFKs(string sqlFilter = "")
        {
            // EntryID is bound as a SQL parameter, while sqlFilter is appended after one space, so
            // it must be SQL that can follow the WHERE condition, such as an AND clause. The rows
            // are handed to DTO.CrimeReporting.
            return DTO.CrimeReporting(await Utils.V(@"SELECT * FROM [dbo].[tbCrimeReporting] WHERE ""TypeOfCrimeFK""=@EntryID" + (String.IsNullOrEmpty(sqlFilter) ? "" : " " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        #endregion
        
        #region Scrolling
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // pageNo and pageSize use the invariant culture, so ALL("", 2, 25) ends with
            // @PageNo=2, @PageSize=25; the user and session values are read with "1" as the
            // fallback argument.
            return "EXEC " + ErpWeb.Services.Models.TypeOfCrime.SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchText=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + ErpWeb.Services.Models.TypeOfCrime.SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchText=" + Utils.valNull(search) + ", @CurrentRowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + ErpWeb.Services.Models.TypeOfCrime.SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchText=" + Utils.valNull(search) + ", @CurrentRowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + ErpWeb.Services.Models.TypeOfCrime.SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchText=" + Utils.valNull(search) + ", @CurrentRowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + ErpWeb.Services.Models.TypeOfCrime.SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchText=" + Utils.valNull(search) + ", @CurrentRowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        /// <summary>
        /// Left out of the URL text when null or empty.
        /// </summary>
        public string TypeOfCrimeName { get; set; }
    }
}
