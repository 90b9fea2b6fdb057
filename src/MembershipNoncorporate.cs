/*
 * Represents one membership row that links a noncorporate member to a corporate association and an
 * optional category. Scalar properties sit on backing fields, and the three parent navigation
 * properties query their table by key on first read and cache the row. ToStringUrlParameters
 * builds brace-wrapped, JSON-like text that ToString, ToStringJson and ToStringUrl rewrite into
 * other shapes. The child-collection methods check their filter and sort text, then build a SELECT
 * keyed on EntryID. The static methods only build EXEC text for a paging and row-navigation stored
 * procedure, filling in user and session values.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// 'MembershipNoncorporate' table object.
    /// </summary>
    [Table("tbMembershipNoncorporate", Schema = "dbo")]
    public class MembershipNoncorporate
    {
        /// <summary>
        /// Key fields start at 0, which the code below reads as "no record" or "no parent".
        /// Nullable fields start null, and DateJoined takes the local time at which the instance
        /// was constructed.
        /// </summary>
        int _EntryID = 0;
        int _MemberNoncorporateFK = 0;
        int _AssociationFK = 0;
        DateTime _DateJoined = DateTime.Now;
        int? _MembershipCategoryFK = null;
        DateTime? _DateLeft = null;
        int? _CreatedBy = null;
        DateTime? _CreatedOn = null;
        int? _UpdatedBy = null;
        DateTime? _UpdatedOn = null;
        bool _IsDeleted = false;
        long _SysRowVersion = 0;
        string _SysRef = null;
        /// <summary>
        /// These cache the parent rows loaded by the navigation properties below. Nothing in this
        /// class clears them.
        /// </summary>
        Noncorporate _NoncorporateMemberNoncorporateFK = null;
        Corporate _CorporateAssociationFK = null;
        MembershipCategory _MembershipCategoryMembershipCategoryFK = null;
        /// <summary>
        /// Schema name that ALL and the Row* builders wrap in square brackets in front of the
        /// procedure name.
        /// </summary>
        static string SysDataSP = "BRAROTEC_Service_Membership";

        /// <summary>
        ///  Clean name of the model without special characters.
        /// </summary>
        public string _ModelName { get { return "MembershipNoncorporate"; } }

        /// <summary>
        /// Clean db table name without schema.
        /// </summary>
        public string _TableName { get { return "tbMembershipNoncorporate"; } }

        /// <summary>
        /// Select All query, no columns removed.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                // Unlike ALL, this passes no user or session values, and it uses a fixed page size
                // of 1000 instead of the caller's paging.
                return "exec BRAROTEC_Service_Membership.spMembershipNoncorporate_Search @PageSize=1000, @isForcedDisplay = 1, @ViewTypeFK = NULL";
            }
        }

        /// <summary>
        /// Returns object string representation.
        /// </summary>
        public override string ToString()
        {
            // Rewrites the text into key=value pairs and drops only the opening brace. For
            // example, {"EntryID":"5", becomes EntryID=5, and the closing brace stays.
            return ToStringUrlParameters().Replace(":", "=").Replace("\"", "").Replace("{", "");
        }

        /// <summary>
        /// Returns object JSON representation.
        /// </summary>
        /// <param name="withParents">withParents: Shows node with parents</param>
        public string ToStringJson(bool withParents=true)
        {
            // Unlike ToString, this nests parent text by default. After the same colon and quote
            // rewriting, it puts a backslash before each single quote and removes tabs.
            return ToStringUrlParameters(withParents).Replace(":", "=").Replace("\"", "")
                .Replace("'", @"\'").Replace("''", "null").Replace("\t", "");
        }

        /// <summary>
        /// Returns object URL parameters representation.
        /// </summary>
        /// <param name="withParents">withParents: Shows node with parents</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are left out entirely when a key is below 1 or the category is null, while
            // the other nullable fields are written as null. With withParents set, the parent's
            // own text replaces the key, which triggers the lazy parent lookup and recurses with
            // the same flag. Example with withParents false, EntryID 0 and MemberNoncorporateFK 7:
            // the text starts {"MemberNoncorporateFK":"7","DateJoined":"...". Dates use the
            // current culture's default format, not the ISO converter used by JSON serialization.
            return "{" +
                       ((EntryID < 1) ? "" : "\"EntryID\":\"" + EntryID + "\"" + "," ) +
                       ((MemberNoncorporateFK < 1) ? "" : ((withParents) ? "\"NoncorporateMemberNoncorporateFK\":" + NoncorporateMemberNoncorporateFK.ToStringUrlParameters(withParents) + "," : "\"MemberNoncorporateFK\":\"" + MemberNoncorporateFK.ToString() + "\"" + ",")  ) +
                       ((AssociationFK < 1) ? "" : ((withParents) ? "\"CorporateAssociationFK\":" + CorporateAssociationFK.ToStringUrlParameters(withParents) + "," : "\"AssociationFK\":\"" + AssociationFK.ToString() + "\"" + ",")  ) +
                       "\"DateJoined\":\"" + DateJoined + "\"" + "," +
                       ((MembershipCategoryFK == null) ? "" : ((withParents) ? "\"MembershipCategoryMembershipCategoryFK\":" + MembershipCategoryMembershipCategoryFK.ToStringUrlParameters(withParents) + "," : "\"MembershipCategoryFK\":\"" + MembershipCategoryFK.ToString() + "\"" + ",")  ) +
                       ((DateLeft == null) ? "\"DateLeft\":null," : "\"DateLeft\":\"" + DateLeft + "\"" + ",") +
                       ((CreatedBy == null) ? "\"CreatedBy\":null," : "\"CreatedBy\":\"" + CreatedBy + "\"" + ",") +
                       ((CreatedOn == null) ? "\"CreatedOn\":null," : "\"CreatedOn\":\"" + CreatedOn + "\"" + ",") +
                       ((UpdatedBy == null) ? "\"UpdatedBy\":null," : "\"UpdatedBy\":\"" + UpdatedBy + "\"" + ",") +
                       ((UpdatedOn == null) ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\"" + UpdatedOn + "\"" + ",") +
                       "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "," +
                       "\"SysRowVersion\":" + SysRowVersion + "," +
                       ((string.IsNullOrEmpty(SysRef)) ? "\"SysRef\":null" : "\"SysRef\":\"" + SysRef + "\"" + ",") +
                       "}";
         }

        /// <summary>
        /// Returns object URL representation.
        /// </summary>
        public string ToStringUrl()
        {
            // Strips braces and double quotes but keeps the colons, so "EntryID":"5", becomes
            // EntryID:5,.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", ""); ;
        }

        /// <summary>
        /// EntryID. Primary Key
        /// </summary>
        [Key]
        public int EntryID
        {
            get { return _EntryID;}
            set { _EntryID = value;}
        }
        /// <summary>
        /// MemberNoncorporateFK
        /// </summary>
        public int MemberNoncorporateFK
        {
            get { return _MemberNoncorporateFK;}
            // Changing this key does not clear a parent already cached in
            // _NoncorporateMemberNoncorporateFK, so the navigation property keeps returning the
            // old row.
            set { _MemberNoncorporateFK = value;}
        }
        /// <summary>
        /// Noncorporate
        /// </summary>
        [ForeignKey("MemberNoncorporateFK")]
        [InverseProperty("MembershipNoncorporateMemberNoncorporateFKs")]
        public virtual Noncorporate NoncorporateMemberNoncorporateFK
        {
            get
            {
                // A key below 1 means no parent, so null is returned without a query. Otherwise
                // the first matching row is stored in the cache field. If no row is found, null is
                // stored, so every later read queries again.
                if (MemberNoncorporateFK < 1)
                    return null;
                else
                    return _NoncorporateMemberNoncorporateFK ?? (_NoncorporateMemberNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + MemberNoncorporateFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// AssociationFK
        /// </summary>
        public int AssociationFK
        {
            get { return _AssociationFK;}
            set { _AssociationFK = value;}
        }
        /// <summary>
        /// Corporate
        /// </summary>
        [ForeignKey("AssociationFK")]
        [InverseProperty("MembershipNoncorporateAssociationFKs")]
        public virtual Corporate CorporateAssociationFK
        {
            get
            {
                // Same pattern as the Noncorporate parent, here against tbCorporate using
                // AssociationFK.
                if (AssociationFK < 1)
                    return null;
                else
                    return _CorporateAssociationFK ?? (_CorporateAssociationFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + AssociationFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// DateJoined
        /// </summary>
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime DateJoined
        {
            // Holds its construction-time default until it is set, so a new unsaved row still
            // reports a join date.
            get { return _DateJoined;}
            set { _DateJoined = value;}
        }
        /// <summary>
        /// MembershipCategoryFK
        /// </summary>
        public int? MembershipCategoryFK
        {
            get { return _MembershipCategoryFK;}
            set { _MembershipCategoryFK = value;}
        }
        /// <summary>
        /// MembershipCategory
        /// </summary>
        [ForeignKey("MembershipCategoryFK")]
        [InverseProperty("MembershipNoncorporateMembershipCategoryFKs")]
        public virtual MembershipCategory MembershipCategoryMembershipCategoryFK
        {
            get
            {
                // The category key is nullable, so only a missing value skips the lookup. A value
                // of 0 or below would still be queried, unlike the two int keys above.
                if (!MembershipCategoryFK.HasValue)
                    return null;
                else
                    return _MembershipCategoryMembershipCategoryFK ?? (_MembershipCategoryMembershipCategoryFK = DTO.MembershipCategory_X("SELECT * FROM tbMembershipCategory WHERE EntryID=" + MembershipCategoryFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// DateLeft
        /// </summary>
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime? DateLeft
        {
            get { return _DateLeft;}
            set { _DateLeft = value;}
        }
        /// <summary>
        /// CreatedBy
        /// </summary>
        public int? CreatedBy
        {
            get { return _CreatedBy;}
            set { _CreatedBy = value;}
        }
        /// <summary>
        /// CreatedOn
        /// </summary>
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn;}
            set { _CreatedOn = value;}
        }
        /// <summary>
        /// UpdatedBy
        /// </summary>
        public int? UpdatedBy
        {
            get { return _UpdatedBy;}
            set { _UpdatedBy = value;}
        }
        /// <summary>
        /// UpdatedOn
        /// </summary>
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn;}
            set { _UpdatedOn = value;}
        }
        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            // The text output writes this as a bare lowercase true or false.
            get { return _IsDeleted;}
            set { _IsDeleted = value;}
        }
        /// <summary>
        /// SysRowVersion
        /// </summary>
        public long SysRowVersion
        {
            // Always written unquoted in the text output, 0 included, unlike the optional fields.
            get { return _SysRowVersion;}
            set { _SysRowVersion = value;}
        }
        /// <summary>
        /// SysRef
        /// </summary>
        public string SysRef
        {
            // The text output treats an empty string the same as null.
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        /// <summary>
        /// 'LicenseApplication' table child values.
        /// </summary>
        /// <param name="sqlFilter">sqlFilter: SQL sentence for filtering records</param>
        public virtual async System.Threading.Tasks.Task<ICollection<LicenseApplication>> LicenseApplicationProfessionalMembershipNoncorporateFKs(string sqlFilter = "")
        {
            // Passing two arguments selects the two-parameter overload, which does all the
            // checking and querying.
            string sqlSort = "";
            return await LicenseApplicationProfessionalMembershipNoncorporateFKs(sqlFilter, sqlSort);
        }

        /// <summary>
        /// 'LicenseApplication' table child values. A parameter for sorting results.
        /// </summary>
        /// <param name="sqlFilter">sqlFilter: SQL sentence for filtering records</param>
        /// <param name="sqlSort">sqlSort: SQL sentence for sort expression</param>
        public virtual async System.Threading.Tasks.Task<ICollection<LicenseApplication>> LicenseApplicationProfessionalMembershipNoncorporateFKs(string sqlFilter = "", string sqlSort = "")
        {
            // Filter and sort text are both checked with CRUD.IsFilterCondition before anything
            // else. Either failure throws the same generic message, even when the record is
            // unsaved.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlSort)) throw new Exception("Invalid filter");
            // An unsaved record (EntryID 0) gives null, not an empty collection, so callers must
            // test for null. Negative IDs still run the query.
            if (_EntryID == 0)
                return null;

            // Turns null into "" so the ternaries in the query builder only need to compare with
            // "".
            if (string.IsNullOrEmpty(sqlFilter))
                sqlFilter = "";

            if (string.IsNullOrEmpty(sqlSort))
                sqlSort = "";

            // Example: with EntryID 12, filter Status=1 and sort Id DESC, the query becomes SELECT
            // * FROM [dbo].[tbLicenseApplication] WHERE ProfessionalMembershipNoncorporateFK=12
            // AND Status=1 ORDER BY Id DESC. Filter and sort text that passed the check above are
            // appended as written.
            Task<List<LicenseApplication>> taskLicenseApplication = DTO.LicenseApplication("SELECT * FROM [dbo].[tbLicenseApplication] WHERE ProfessionalMembershipNoncorporateFK=" + _EntryID.ToString() + (sqlFilter == "" ? "" : " AND " + sqlFilter) + (sqlSort == "" ? "" : " ORDER BY " + sqlSort));

            // The List from DTO is returned through the ICollection interface.
            return await taskLicenseApplication;
        }
        /// <summary>
        /// 'MembershipNoncorporateBilling' table child values.
        /// </summary>
        /// <param name="sqlFilter">sqlFilter: SQL sentence for filtering records</param>
        public virtual async System.Threading.Tasks.Task<ICollection<MembershipNoncorporateBilling>> MembershipNoncorporateBillingMembershipNoncorporateFKs(string sqlFilter = "")
        {
            // The empty sort leaves the ORDER BY clause out, so rows come back in whatever order
            // the database returns them.
            string sqlSort = "";
            return await MembershipNoncorporateBillingMembershipNoncorporateFKs(sqlFilter, sqlSort);
        }

        /// <summary>
        /// 'MembershipNoncorporateBilling' table child values. A parameter for sorting results.
        /// </summary>
        /// <param name="sqlFilter">sqlFilter: SQL sentence for filtering records</param>
        /// <param name="sqlSort">sqlSort: SQL sentence for sort expression</param>
        public virtual async System.Threading.Tasks.Task<ICollection<MembershipNoncorporateBilling>> MembershipNoncorporateBillingMembershipNoncorporateFKs(string sqlFilter = "", string sqlSort = "")
        {
            // Same order as the LicenseApplication query: validate both strings, return null for
            // an unsaved row, then query.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlSort)) throw new Exception("Invalid filter");
            if (_EntryID == 0)
                return null;

            if (string.IsNullOrEmpty(sqlFilter))
                sqlFilter = "";

            if (string.IsNullOrEmpty(sqlSort))
                sqlSort = "";

            // Example: with EntryID 12 and no filter or sort, the query is SELECT * FROM
            // [dbo].[tbMembershipNoncorporateBilling] WHERE MembershipNoncorporateFK=12.
            Task<List<MembershipNoncorporateBilling>> taskMembershipNoncorporateBilling = DTO.MembershipNoncorporateBilling("SELECT * FROM [dbo].[tbMembershipNoncorporateBilling] WHERE MembershipNoncorporateFK=" + _EntryID.ToString() + (sqlFilter == "" ? "" : " AND " + sqlFilter) + (sqlSort == "" ? "" : " ORDER BY " + sqlSort));

            return await taskMembershipNoncorporateBilling;
        }

        /// <summary>
        /// Returns the SQL script for a page of records.
        /// </summary>
        /// <param name="search">search: search expression</param>
        /// <param name="pageNo">pageNo: page number</param>
        /// <param name="pageSize">pageSize: records per page</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user ID from the session is inserted unquoted, and the literal NULL is used when
            // it is absent. The session ID goes through SingleQuotesExceptNull, and the search
            // text through valNull. Page numbers use InvariantCulture, so pageNo 2 and pageSize 25
            // end the text with @PageNo = 2, @PageSize = 25.
            return "EXEC [" + SysDataSP + "].spMembershipNoncorporate_Search " +
                   "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                   "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " +
                   "@Search = " + Utils.valNull(search) + ", " +
                   "@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                   "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the SQL script for the first record.
        /// </summary>
        /// <param name="id">id: current record</param>
        /// <param name="search">search: search expression</param>
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but the paging parameters are replaced by the current id passed
            // as @RowFirst. The four Row* builders differ only in this final parameter name.
            return "EXEC [" + SysDataSP + "].spMembershipNoncorporate_Search " +
                   "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                   "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " +
                   "@Search = " + Utils.valNull(search) + ", " +
                   "@RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the SQL script for the last record.
        /// </summary>
        /// <param name="id">id: current record</param>
        /// <param name="search">search: search expression</param>
        public static string RowLast(int id, string search = "")
        {
            // Passes the current id as @RowLast with the same session and search prefix.
            return "EXEC [" + SysDataSP + "].spMembershipNoncorporate_Search " +
                   "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                   "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " +
                   "@Search = " + Utils.valNull(search) + ", " +
                   "@RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the SQL script for the previous record.
        /// </summary>
        /// <param name="id">id: current record</param>
        /// <param name="search">search: search expression</param>
        public static string RowPrevious(int id, string search = "")
        {
            // Passes the current id as @RowPrevious, so the procedure receives the record the user
            // is on.
            return "EXEC [" + SysDataSP + "].spMembershipNoncorporate_Search " +
                   "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                   "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " +
                   "@Search = " + Utils.valNull(search) + ", " +
                   "@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the SQL script for the next record.
        /// </summary>
        /// <param name="id">id: current record</param>
        /// <param name="search">search: search expression</param>
        public static string RowNext(int id, string search = "")
        {
            // Passes the current id as @RowNext and is otherwise identical to RowPrevious.
            return "EXEC [" + SysDataSP + "].spMembershipNoncorporate_Search " +
                   "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                   "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " +
                   "@Search = " + Utils.valNull(search) + ", " +
                   "@RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns BusinessLogic.MembershipCorporate-MembershipNoncorporate.cs reads on MembershipNoncorporate.
        public string MobilePhone { get; set; }
        /// <summary>
        /// These are plain auto-properties with no backing field, left out of the text output. This
        /// name is not filled from, and not kept in step with, NoncorporateMemberNoncorporateFK.
        /// </summary>
        public string NoncorporateMemberNoncorporateFKName { get; set; }
    }
}
