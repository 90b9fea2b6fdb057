/*
 * Maps two tables, tbJudicialCaseFollower and tbStaffLoanRequestGuarantor, to model classes and
 * builds the raw SQL text used to read them. Each model loads its two parent rows on demand
 * through DTO reader methods, using a SELECT by ENTRYID, and caches them in private fields. Each
 * model also flattens its columns into an ampersand-separated key=value string, which the
 * ToString, ToStringJson and ToStringUrl variants then post-process. Static methods return EXEC
 * statements for a shared stored procedure, sysData by default, carrying the operation, the entity
 * name and the current user and session ids from session state. Each companion _Search class turns
 * only the filters that hold a value into extra named parameters of a 'Search' call. The SP
 * methods only return command text and do not execute it.
 */
#pragma warning disable CS1591
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {
    #region Models

    #region JudicialCaseFollower

    [Table("tbJudicialCaseFollower", Schema = "dbo")]
    public partial class JudicialCaseFollower
    {
        public JudicialCaseFollower() {
        }
        #region Foreign keys

        /// <summary>
        /// Cache for the parent case row. It is filled on the first successful read of
        /// JudicialCaseJudicialCaseFK and reused after that.
        /// </summary>
        JudicialCase judicialCaseFK;

        [ForeignKey("JudicialCaseFK")]
        [InverseProperty("JudicialCaseFollowerJudicialCaseFKs")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK {
            get {
                // A key below 1 means there is no parent, so this returns null without a query.
                // Otherwise it returns the cached row, or reads the row once with the key appended
                // to the SQL. If no row matches, FirstOrDefault gives null, the cache stays empty
                // and the next read queries again. Once cached, the object is kept even if
                // JudicialCaseFK later changes.
                return JudicialCaseFK < 1 ? null : judicialCaseFK ?? (judicialCaseFK = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE ENTRYID=" + JudicialCaseFK).FirstOrDefault());
            }
        }

        Noncorporate noncorporateFollower;

        [ForeignKey("Follower")]
        [InverseProperty("JudicialCaseFollowerFollowers")]
        public virtual Noncorporate NoncorporateFollower {
            get {
                // Uses the same load-once pattern as the case parent, keyed by Follower and read
                // from tbNoncorporate.
                return Follower < 1 ? null : noncorporateFollower ?? (noncorporateFollower = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE ENTRYID=" + Follower).FirstOrDefault());
            }
        }

        #endregion Foreign keys

        #region Properties

        private static string sysDataSP = "sysData";
        /// <summary>
        /// The field is static, so assigning a name switches the procedure for every
        /// JudicialCaseFollower SP string built afterwards in the process. The getter is private,
        /// so only this class reads the name back.
        /// </summary>
        public static string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }

        public override string ToString() {
            // Puts a backslash before each double quote and deletes every & and ?, so the fields
            // run together with no separator. Example: EntryID 5, Follower 3, JudicialCaseFK 0, no
            // audit values and SysRowVersion 0 first give
            // &EntryID=5&Follower=3&IsDeleted=False&SysRowVersion=0& and then
            // EntryID=5Follower=3IsDeleted=FalseSysRowVersion=0.
            return ToStringUrlParameters(false).Replace("\"", "\\\"").Replace("&", "").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true) {
            // Unlike ToString, this includes parents by default and leaves ? in place. It also
            // turns :undefined into :null and lower-cases the =True and =False of boolean fields,
            // so IsDeleted=False becomes IsDeleted=false.
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("&", "").Replace(":undefined", ":null").Replace("=True", "=true").Replace("=False", "=false");
        }

        public string ToStringUrlParameters(bool withParents = false) {
            // The string starts with & and every included field ends with &. EntryID and the two
            // keys are left out when below 1, the audit fields when null, and SysRef when null or
            // empty. IsDeleted and SysRowVersion are always written. With withParents true, each
            // positive key is replaced by the parent's ToStringUrlParameters output, fetched
            // through its navigation property, which can cost one query per uncached parent.
            return "&"
                    + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (JudicialCaseFK < 1 ? "" : withParents ? "JudicialCaseJudicialCaseFK=" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "&" : "JudicialCaseFK=" + JudicialCaseFK.ToString() + "&")
                    + (Follower < 1 ? "" : withParents ? "NoncorporateFollower=" + NoncorporateFollower.ToStringUrlParameters(withParents) + "&" : "Follower=" + Follower.ToString() + "&")
                    + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted=" + IsDeleted.ToString() + "&"
                    + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + "";
        }

        public string ToStringUrl() {
            // Removes every & but does not escape quotes or remove ?, so it matches ToString only
            // when no value contains a quote or ?.
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
        }

        public string _ModelName { get { return "JudicialCaseFollower"; } }
        public string _TableName { get { return "tbJudicialCaseFollower"; } }
        /// <summary>
        /// The {0} composite-format placeholder takes a clause placed after the derived table. Rows
        /// are numbered in _RowNo in ascending ENTRYID order, and _EntryID repeats ENTRYID.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM (SELECT a.*, a.ENTRYID As _EntryID, ROW_NUMBER() OVER (ORDER BY _EntryID ASC) AS _RowNo FROM tbJudicialCaseFollower a) AS tbl {0}"; } }

        #endregion Properties

        #region SPs

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // The user and session ids come from session state with an empty-string default and
            // are wrapped in single quotes here. The search text goes through valNull instead.
            // Page values are formatted culture-independently; with the defaults the text ends
            // with @PageNo=1, @PageSize=25.
            return " EXEC " + SysDataSP + " @Operation='Index', @Entity='JudicialCaseFollower', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            // The row id is sent in the @PageSize parameter, so RowFirst(42) ends with
            // @PageSize=42. RowLast, RowPrevious and RowNext build the same text and differ only
            // in @Operation.
            return " EXEC " + SysDataSP + " @Operation='RowFirst', @Entity='JudicialCaseFollower', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return " EXEC " + SysDataSP + " @Operation='RowLast', @Entity='JudicialCaseFollower', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return " EXEC " + SysDataSP + " @Operation='RowPrevious', @Entity='JudicialCaseFollower', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return " EXEC " + SysDataSP + " @Operation='RowNext', @Entity='JudicialCaseFollower', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion SPs
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 is left out of ToStringUrlParameters entirely.
        /// </summary>
        public int EntryID { get; set; }
        public int Follower { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A value below 1 makes JudicialCaseJudicialCaseFK return null without a query.
        /// </summary>
        public int JudicialCaseFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
    }

    /// <summary>
    /// Bind excludes SysDataSP from MVC model binding, so posted form fields cannot set the
    /// procedure name on an instance built from a request.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class JudicialCaseFollower_Search {
        public JudicialCaseFollower_Search() {
        }

        private string sysDataSP = "sysData";
        /// <summary>
        /// Unlike the static on the model, this is per instance, so changing it affects only this
        /// search object.
        /// </summary>
        public string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }

        public string Search() {
            // Starts with the fixed operation, entity, user and session parameters, then appends
            // one named parameter for each filter that has a value, each passed through valNull
            // with true. Example: EntryID_1 = 10 and Follower_2 = 4, with the rest null, append
            // only @EntryID_1 and then @Follower_2. With no filters set, the call carries just the
            // four fixed parameters.
            return " EXEC " + SysDataSP + " @Operation='Search', @Entity='JudicialCaseFollower', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!JudicialCaseFK_1.HasValue ? "" : ", @JudicialCaseFK_1=" + MyCode.Utils.valNull(JudicialCaseFK_1.ToString(), true))
                + (!JudicialCaseFK_2.HasValue ? "" : ", @JudicialCaseFK_2=" + MyCode.Utils.valNull(JudicialCaseFK_2.ToString(), true))
                + (!Follower_1.HasValue ? "" : ", @Follower_1=" + MyCode.Utils.valNull(Follower_1.ToString(), true))
                + (!Follower_2.HasValue ? "" : ", @Follower_2=" + MyCode.Utils.valNull(Follower_2.ToString(), true))
                + "";
        }

        #region Properties

        /// <summary>
        /// Every filter starts as null, which keeps its parameter out of the Search text until it
        /// is assigned.
        /// </summary>
        private int? entryID_1 = null;
        public int? EntryID_1 { set { entryID_1 = value; } get { return entryID_1; } }

        private int? entryID_2 = null;
        public int? EntryID_2 { set { entryID_2 = value; } get { return entryID_2; } }

        private int? judicialCaseFK_1 = null;
        public int? JudicialCaseFK_1 { set { judicialCaseFK_1 = value; } get { return judicialCaseFK_1; } }

        private int? judicialCaseFK_2 = null;
        public int? JudicialCaseFK_2 { set { judicialCaseFK_2 = value; } get { return judicialCaseFK_2; } }

        private int? follower_1 = null;
        public int? Follower_1 { set { follower_1 = value; } get { return follower_1; } }

        private int? follower_2 = null;
        public int? Follower_2 { set { follower_2 = value; } get { return follower_2; } }

        #endregion Properties
    }

    #endregion JudicialCaseFollower

    #region StaffLoanRequestGuarantor

    [Table("tbStaffLoanRequestGuarantor", Schema = "dbo")]
    public partial class StaffLoanRequestGuarantor
    {
        public StaffLoanRequestGuarantor() {
        }
        #region Foreign keys

        StaffLoanRequest staffLoanRequestFK;

        [ForeignKey("StaffLoanRequestFK")]
        [InverseProperty("StaffLoanRequestGuarantorStaffLoanRequestFKs")]
        public virtual StaffLoanRequest StaffLoanRequestStaffLoanRequestFK {
            get {
                // Works like the parents in JudicialCaseFollower: a key below 1 returns null, a
                // missing row is looked up again on each read, and a found row is cached.
                return StaffLoanRequestFK < 1 ? null : staffLoanRequestFK ?? (staffLoanRequestFK = DTO.StaffLoanRequest_X("SELECT * FROM tbStaffLoanRequest WHERE ENTRYID=" + StaffLoanRequestFK).FirstOrDefault());
            }
        }

        Customer customerGuarantorFK;

        [ForeignKey("GuarantorFK")]
        [InverseProperty("StaffLoanRequestGuarantorGuarantorFKs")]
        public virtual Customer CustomerGuarantorFK {
            get {
                // Keyed by GuarantorFK and read from tbCustomer, with the same caching rules.
                return GuarantorFK < 1 ? null : customerGuarantorFK ?? (customerGuarantorFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE ENTRYID=" + GuarantorFK).FirstOrDefault());
            }
        }

        #endregion Foreign keys

        #region Properties

        private static string sysDataSP = "sysData";
        /// <summary>
        /// This static is separate from the one in JudicialCaseFollower, so each model's procedure
        /// name is changed independently.
        /// </summary>
        public static string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }

        public override string ToString() {
            // Applies the same escaping and removal as JudicialCaseFollower.ToString, with parents
            // never expanded.
            return ToStringUrlParameters(false).Replace("\"", "\\\"").Replace("&", "").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true) {
            // The two extra booleans also come out as =True or =False, so they are lowered here
            // along with IsDeleted.
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("&", "").Replace(":undefined", ":null").Replace("=True", "=true").Replace("=False", "=false");
        }

        public string ToStringUrlParameters(bool withParents = false) {
            // Follows the same inclusion rules as JudicialCaseFollower. WasRepaidPromptly and
            // HasAgreedToGuarantorTermsAndConditions are always written, the latter after SysRef,
            // so a default instance still yields those two fields plus IsDeleted and
            // SysRowVersion.
            return "&"
                    + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (StaffLoanRequestFK < 1 ? "" : withParents ? "StaffLoanRequestStaffLoanRequestFK=" + StaffLoanRequestStaffLoanRequestFK.ToStringUrlParameters(withParents) + "&" : "StaffLoanRequestFK=" + StaffLoanRequestFK.ToString() + "&")
                    + (GuarantorFK < 1 ? "" : withParents ? "CustomerGuarantorFK=" + CustomerGuarantorFK.ToStringUrlParameters(withParents) + "&" : "GuarantorFK=" + GuarantorFK.ToString() + "&")
                    + "WasRepaidPromptly=" + WasRepaidPromptly.ToString() + "&"
                    + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted=" + IsDeleted.ToString() + "&"
                    + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + "HasAgreedToGuarantorTermsAndConditions=" + HasAgreedToGuarantorTermsAndConditions.ToString() + "&"
                    + "";
        }

        public string ToStringUrl() {
            // Strips every & only, as in the other model.
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
        }

        public string _ModelName { get { return "StaffLoanRequestGuarantor"; } }
        public string _TableName { get { return "tbStaffLoanRequestGuarantor"; } }
        /// <summary>
        /// Uses the same numbered-row template as the other model, over
        /// tbStaffLoanRequestGuarantor.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM (SELECT a.*, a.ENTRYID As _EntryID, ROW_NUMBER() OVER (ORDER BY _EntryID ASC) AS _RowNo FROM tbStaffLoanRequestGuarantor a) AS tbl {0}"; } }

        #endregion Properties

        #region SPs

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // Builds the same command text as JudicialCaseFollower.ALL, with the entity set to
            // StaffLoanRequestGuarantor and this class's own procedure name.
            return " EXEC " + SysDataSP + " @Operation='Index', @Entity='StaffLoanRequestGuarantor', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            // As in the other model, the id travels in @PageSize, and the four navigation methods
            // differ only in @Operation.
            return " EXEC " + SysDataSP + " @Operation='RowFirst', @Entity='StaffLoanRequestGuarantor', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return " EXEC " + SysDataSP + " @Operation='RowLast', @Entity='StaffLoanRequestGuarantor', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return " EXEC " + SysDataSP + " @Operation='RowPrevious', @Entity='StaffLoanRequestGuarantor', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return " EXEC " + SysDataSP + " @Operation='RowNext', @Entity='StaffLoanRequestGuarantor', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion SPs
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 makes CustomerGuarantorFK return null without a query and drops the
        /// field from ToStringUrlParameters.
        /// </summary>
        public int GuarantorFK { get; set; }
        public bool HasAgreedToGuarantorTermsAndConditions { get; set; }
        public bool IsDeleted { get; set; }
        public int StaffLoanRequestFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public bool WasRepaidPromptly { get; set; }
    }

    /// <summary>
    /// Applies the same binding exclusion as the other search class.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class StaffLoanRequestGuarantor_Search {
        public StaffLoanRequestGuarantor_Search() {
        }

        private string sysDataSP = "sysData";
        public string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }

        public string Search() {
            // Boolean filters go through ToString, so true reaches valNull as True. The two flags
            // have only a _1 form, while the id and key filters have both _1 and _2.
            return " EXEC " + SysDataSP + " @Operation='Search', @Entity='StaffLoanRequestGuarantor', @LoggedUserId='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!StaffLoanRequestFK_1.HasValue ? "" : ", @StaffLoanRequestFK_1=" + MyCode.Utils.valNull(StaffLoanRequestFK_1.ToString(), true))
                + (!StaffLoanRequestFK_2.HasValue ? "" : ", @StaffLoanRequestFK_2=" + MyCode.Utils.valNull(StaffLoanRequestFK_2.ToString(), true))
                + (!GuarantorFK_1.HasValue ? "" : ", @GuarantorFK_1=" + MyCode.Utils.valNull(GuarantorFK_1.ToString(), true))
                + (!GuarantorFK_2.HasValue ? "" : ", @GuarantorFK_2=" + MyCode.Utils.valNull(GuarantorFK_2.ToString(), true))
                + (!WasRepaidPromptly_1.HasValue ? "" : ", @WasRepaidPromptly_1=" + MyCode.Utils.valNull(WasRepaidPromptly_1.ToString(), true))
                + (!HasAgreedToGuarantorTermsAndConditions_1.HasValue ? "" : ", @HasAgreedToGuarantorTermsAndConditions_1=" + MyCode.Utils.valNull(HasAgreedToGuarantorTermsAndConditions_1.ToString(), true))
                + "";
        }

        #region Properties

        private int? entryID_1 = null;
        public int? EntryID_1 { set { entryID_1 = value; } get { return entryID_1; } }

        private int? entryID_2 = null;
        public int? EntryID_2 { set { entryID_2 = value; } get { return entryID_2; } }

        private int? staffLoanRequestFK_1 = null;
        public int? StaffLoanRequestFK_1 { set { staffLoanRequestFK_1 = value; } get { return staffLoanRequestFK_1; } }

        private int? staffLoanRequestFK_2 = null;
        public int? StaffLoanRequestFK_2 { set { staffLoanRequestFK_2 = value; } get { return staffLoanRequestFK_2; } }

        private int? guarantorFK_1 = null;
        public int? GuarantorFK_1 { set { guarantorFK_1 = value; } get { return guarantorFK_1; } }

        private int? guarantorFK_2 = null;
        public int? GuarantorFK_2 { set { guarantorFK_2 = value; } get { return guarantorFK_2; } }

        /// <summary>
        /// The flag is nullable so the search can leave it unfiltered. Null omits the parameter,
        /// while false still sends it.
        /// </summary>
        private bool? wasRepaidPromptly_1 = null;
        public bool? WasRepaidPromptly_1 { set { wasRepaidPromptly_1 = value; } get { return wasRepaidPromptly_1; } }

        private bool? hasAgreedToGuarantorTermsAndConditions_1 = null;
        public bool? HasAgreedToGuarantorTermsAndConditions_1 { set { hasAgreedToGuarantorTermsAndConditions_1 = value; } get { return hasAgreedToGuarantorTermsAndConditions_1; } }

        #endregion Properties
    }

    #endregion StaffLoanRequestGuarantor

    #endregion Models
}
#pragma warning restore CS1591
