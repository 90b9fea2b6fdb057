/*
 * Maps rows of the dbo table to objects and builds T-SQL exec strings for one stored procedure
 * that lists, pages, steps through and searches those rows. Each call carries the current user and
 * session taken from session values. The main class turns its columns into a query-string form,
 * which ToString, ToStringJson and ToStringUrl reshape by replacing characters. A link method
 * loads related attachment rows keyed on this row's EntryID. A separate search class holds
 * optional filters and adds only the non-null ones as named procedure parameters.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleHackneyAttachmentType", Schema = "dbo")]
    public partial class VehicleHackneyAttachmentType
    {
        /// <summary>
        /// The field is static, so assigning SysDataSP changes the procedure for every instance and
        /// every static read builder at once; only this class can read it.
        /// </summary>
        static string _SysDataSP = "sptbVehicleHackneyAttachmentType";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public VehicleHackneyAttachmentType()
        {
        }

        public string _ModelName { get { return "VehicleHackneyAttachmentType"; } }
        public string _TableName { get { return "tbVehicleHackneyAttachmentType"; } }
        public string _SelectSQL { get { return SELECT_SQL; } }

        public override string ToString()
        {
            // Removing "?" and "&" runs the fields together, and commas become dots. For example,
            // EntryID=5 and name "A" with defaults yield
            // "EntryID=5VehicleHackneyAttachmentTypeName=AIsRequired=False^IsDeleted=False^SysRowVersion=0".
            return ToStringUrlParameters().Replace(",", ".").Replace("?", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The ampersands between fields are kept here; the replacements only turn "^^" into a
            // quote, "%20" into a space and "^null" into null.
            return ToStringUrlParameters(withParents).Replace(",", ".").Replace("?", "").Replace("^^", "\"").Replace("%20", " ").Replace("^null", "null");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are added only when set: EntryID below 1, an empty name and null audit values
            // are left out. IsRequired, IsDeleted and SysRowVersion always appear, and the last
            // two carry a "^" before their ampersand. Values are concatenated as-is, with no URL
            // encoding, and dates use the current culture's format.
            return "?"
                + $@"{(EntryID < 1 ? "" : $"&EntryID=" + EntryID + "")}"
              + $@"{(string.IsNullOrEmpty(VehicleHackneyAttachmentTypeName) ? "" : "&VehicleHackneyAttachmentTypeName=" + VehicleHackneyAttachmentTypeName + "")}"
              + "&IsRequired=" + IsRequired + ""
              + $@"{(CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")}"
              + $@"{(CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")}"
              + $@"{(UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")}"
              + $@"{(UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")}"
              + "^&IsDeleted=" + IsDeleted
              + "^&SysRowVersion=" + SysRowVersion
              + "";
        }
        public string ToStringUrl()
        {
            // Unlike ToString, commas and the "^" markers are kept.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #region Links


        /// <summary>
        /// Passes "AttachmentType", this row's EntryID and sqlFilter to DataHelper, so EntryID must
        /// be set for the lookup to refer to this row.
        /// </summary>
        public virtual async Task<ICollection<VehicleHackneyAttachment>> VehicleHackneyAttachmentAttachmentTypes(String sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<VehicleHackneyAttachment>(null, "AttachmentType", EntryID, sqlFilter);
        }
        #endregion
        #region SQL
        /// <summary>
        /// The trailing space keeps any clause appended directly after the table name separate from
        /// it.
        /// </summary>
        static string SELECT_SQL = "SELECT * FROM tbVehicleHackneyAttachmentType" + @" ";
        #endregion
        #region Read
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page numbers are formatted with the invariant culture, so a value such as 1000 is
            // written without group separators. The search text goes through valNull before it is
            // concatenated.
            return "exec " + SysDataSP + " '" + GetSessionValue(Sessions.UserEntryID) + "', @EntryID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'First' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Last' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Previous' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Next' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 count as unset in ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VehicleHackneyAttachmentTypeName { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleHackneyAttachmentType_Search
    {
        /// <summary>
        /// This is an instance field, unlike the main class's static one; the Bind Exclude above
        /// stops MVC model binding from setting SysDataSP from request data.
        /// </summary>
        string _SysDataSP = "sptbVehicleHackneyAttachmentType";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public string Search()
        {
            // Each filter is appended only when it is non-null. For example, with only EntryID_1=3
            // the call ends with ", @EntryID_1=" followed by "3".valNull(true). Booleans render as
            // "True" or "False" before valNull.
            return "exec " + SysDataSP + " 'Search', @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))
     + $@"{(EntryID_1 == null ? "" : ", @EntryID_1=" + EntryID_1.ToString().valNull(true) + "")}"
     + $@"{(EntryID_2 == null ? "" : ", @EntryID_2=" + EntryID_2.ToString().valNull(true) + "")}"
     + $@"{(VehicleHackneyAttachmentTypeName_1 == null ? "" : ", @VehicleHackneyAttachmentTypeName_1=" + VehicleHackneyAttachmentTypeName_1.valNull() + "")}"
     + $@"{(IsRequired_1 == null ? "" : ", @IsRequired_1=" + IsRequired_1.ToString().valNull(true) + "")}"
     + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VehicleHackneyAttachmentTypeName_1 { get; set; }
    }
}
