/*
 * Maps one row of tbMembershipCorporate, which ties a member corporate to an association with join
 * and leave dates, an optional membership category and audit columns. Parent rows (two Corporate
 * rows and a MembershipCategory) load lazily through DTO reader queries on first access and stay
 * cached in private fields, while child collections are queried again on every call. Static
 * builders write SQL text that calls the fsMembershipCorporate table functions for paging and
 * first/last/previous/next navigation. Each query is prefixed with the static SysDataSP and two
 * session values, so SysDataSP must be set before any query is built. MembershipCorporate_Search
 * turns whichever range bounds are filled into named parameters.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Globalization;
using System.Diagnostics.Eventing.Reader;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Net.NetworkInformation;

namespace ErpWeb.Services.Models
{
    [Table("tbMembershipCorporate", Schema = "dbo")]
    public partial class MembershipCorporate
    {
        /// <summary>
        /// Key value; the string builders print 0 in place of any value below 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// Non-nullable key to the member Corporate row; any value below 1 counts as no parent, so
        /// it is left out of the string forms and the lazy loader returns null without querying.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MemberCorporateFK;
        /// <summary>
        /// Same rule as MemberCorporateFK: a value below 1 means no association parent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AssociationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateJoined;
        /// <summary>
        /// Null means no category. Only null is tested here, not values below 1, so a value of 0 is
        /// still printed and still looked up.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MembershipCategoryFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateLeft;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;
        /// <summary>
        /// Lazy caches for the three parent properties. They are filled by the first lookup that
        /// finds a row and are never cleared here, so changing an FK after a read keeps returning
        /// the earlier parent.
        /// </summary>
        private Corporate _CorporateMemberCorporateFK;
        private Corporate _CorporateAssociationFK;
        private MembershipCategory _MembershipCategoryMembershipCategoryFK;
        private static String _SysData = "";

        public String _ModelName => "MembershipCorporate";
        public String _TableName => "tbMembershipCorporate";
        public String _SelectSQL => $"SELECT * FROM tbMembershipCorporate";
        /// <summary>
        /// Starts from the flat form without parents, turns double quotes into single quotes, then
        /// strips the type prefix and every closing parenthesis, including any that occur inside a
        /// text value.
        /// </summary>
        public override String ToString() => ToStringUrlParameters(false).Replace("\"", "'").Replace("MembershipCorporate(", "").Replace(")", "");
        /// <summary>
        /// Example: "MembershipCorporate(EntryID=5,SysRef='A')" becomes "{EntryID:5,SysRef:'A'}".
        /// The "='" replacement runs before the bare "=" replacement, so quoted values keep their
        /// opening quote.
        /// </summary>
        public String ToStringJson(Boolean withParents = true) => ToStringUrlParameters(withParents).Replace("\"", "'").Replace("MembershipCorporate(", "{").Replace(")", "}").Replace("='", ":'").Replace("=", ":");
        /// <summary>
        /// With withParents set, each present FK is replaced by its parent's own
        /// ToStringUrlParameters nested inside this one. Example, flat form: EntryID=5,
        /// MemberCorporateFK=0, AssociationFK=3 gives
        /// "MembershipCorporate(EntryID=5,AssociationFK=3,DateJoined='…',…)", with the member
        /// corporate omitted. The three non-column properties are never included.
        /// </summary>
        public String ToStringUrlParameters(Boolean withParents = false) => $"MembershipCorporate(" +
            $"EntryID={(EntryID >= 1 ? $"{EntryID}" : "0")}" +
            $"{(MemberCorporateFK < 1 ? "" : (withParents ? $",CorporateMemberCorporateFK={CorporateMemberCorporateFK.ToStringUrlParameters(withParents)}" : $",MemberCorporateFK={MemberCorporateFK}"))}" +
            $"{(AssociationFK < 1 ? "" : (withParents ? $",CorporateAssociationFK={CorporateAssociationFK.ToStringUrlParameters(withParents)}" : $",AssociationFK={AssociationFK}"))}" +
            $",DateJoined='{DateJoined}'" +
            $"{(MembershipCategoryFK == null ? "" : (withParents ? $",MembershipCategoryMembershipCategoryFK={MembershipCategoryMembershipCategoryFK.ToStringUrlParameters(withParents)}" : $",MembershipCategoryFK={MembershipCategoryFK}"))}" +
            $",DateLeft={(DateLeft == null ? "null" : $"'{DateLeft}'")}" +
            $",CreatedBy={(CreatedBy.HasValue ? $"{CreatedBy}" : "null")}" +
            $",CreatedOn={(CreatedOn.HasValue ? $"'{CreatedOn}'" : "null")}" +
            $",UpdatedBy={(UpdatedBy.HasValue ? $"{UpdatedBy}" : "null")}" +
            $",UpdatedOn={(UpdatedOn.HasValue ? $"'{UpdatedOn}'" : "null")}"
            + $",IsDeleted={IsDeleted}"
            + $",SysRowVersion={SysRowVersion}"
            + $",SysRef={(String.IsNullOrEmpty(SysRef) ? "null" : $"'{SysRef}'")}"
            + $")";
        /// <summary>
        /// Flat form with the prefix, closing parentheses and single quotes removed, leaving
        /// comma-separated name=value pairs.
        /// </summary>
        public String ToStringUrl() => ToStringUrlParameters().Replace("MembershipCorporate(", "").Replace(")", "").Replace("'", "");

        /// <summary>
        /// Returns null for an FK below 1. If the query finds no row, the cache stays null and the
        /// next read queries again.
        /// </summary>
        [ForeignKey("MemberCorporateFK")]
        [InverseProperty("MembershipCorporateMemberCorporateFKs")]
        public virtual Corporate CorporateMemberCorporateFK => MemberCorporateFK < 1 ? null : (_CorporateMemberCorporateFK ?? (_CorporateMemberCorporateFK = DTO.Corporate_X($"SELECT * FROM tbCorporate WHERE EntryID = {MemberCorporateFK}").FirstOrDefault()));
        [ForeignKey("AssociationFK")]
        [InverseProperty("MembershipCorporateAssociationFKs")]
        public virtual Corporate CorporateAssociationFK => AssociationFK < 1 ? null : (_CorporateAssociationFK ?? (_CorporateAssociationFK = DTO.Corporate_X($"SELECT * FROM tbCorporate WHERE EntryID = {AssociationFK}").FirstOrDefault()));
        /// <summary>
        /// Loads the category row on first read once MembershipCategoryFK has a value. It uses the
        /// same caching rule as the Corporate parents.
        /// </summary>
        [ForeignKey("MembershipCategoryFK")]
        [InverseProperty("MembershipCorporateMembershipCategoryFKs")]
        public virtual MembershipCategory MembershipCategoryMembershipCategoryFK => MembershipCategoryFK is null ? null : (_MembershipCategoryMembershipCategoryFK ?? (_MembershipCategoryMembershipCategoryFK = DTO.MembershipCategory_X($"SELECT * FROM tbMembershipCategory WHERE EntryID = {MembershipCategoryFK}").FirstOrDefault()));

        /// <summary>
        /// Builds one SQL batch: the SysDataSP prefix, the two session values and the caller's
        /// filter passed through Utils.valNull, then a SELECT of the licence applications that
        /// point at this EntryID, ordered by LicenseYear.
        /// </summary>
        public virtual async Task<ICollection<LicenseApplication>> LicenseApplicationProfessionalMembershipCorporateFKs(string sqlFilter = "")
        {
            String sql = $"{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(sqlFilter)}" +
                         $"SELECT * FROM tbLicenseApplication WHERE ProfessionalMembershipCorporateFK = {EntryID} ORDER BY LicenseYear";
            // The DTO reader's result is returned directly and is not cached, so every call reads
            // the table again.
            return DTO.LicenseApplication_X(sql);
        }

        /// <summary>
        /// Same batch layout as the licence-application query, but for billing rows keyed by
        /// MembershipCorporateFK and ordered by BillInvoiceDate.
        /// </summary>
        public virtual async Task<ICollection<MembershipCorporateBilling>> MembershipCorporateBillingMembershipCorporateFKs(string sqlFilter = "")
        {
            String sql = $"{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(sqlFilter)}" +
                         $"SELECT * FROM tbMembershipCorporateBilling WHERE MembershipCorporateFK = {EntryID} ORDER BY BillInvoiceDate";
            return DTO.MembershipCorporateBilling_X(sql);
        }


        /// <summary>
        /// Query text for the paged list. The search text goes through Utils.valNull, and the page
        /// number and size are formatted with the invariant culture so that no culture-specific
        /// characters reach the SQL.
        /// </summary>
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) => $"SELECT * FROM fsMembershipCorporate{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        /// <summary>
        /// The RowFirst, RowLast, RowPrevious and RowNext builders share this shape. They pass the
        /// search text and the current id to the matching fsMembershipCorporate_Row* function,
        /// which picks the neighbouring row.
        /// </summary>
        public static String RowFirst(int id, String search = "") => $"SELECT * FROM fsMembershipCorporate_RowFirst{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        public static String RowLast(int id, String search = "") => $"SELECT * FROM fsMembershipCorporate_RowLast{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        public static String RowPrevious(int id, String search = "") => $"SELECT * FROM fsMembershipCorporate_RowPrevious{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        public static String RowNext(int id, String search = "") => $"SELECT * FROM fsMembershipCorporate_RowNext{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AssociationFK { get { return _AssociationFK; } set { _AssociationFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime DateJoined { get { return _DateJoined; } set { _DateJoined = value; } }
        public DateTime? DateLeft { get { return _DateLeft; } set { _DateLeft = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        // Read by BusinessLogic.MedicalProfile-MembershipCorporate.cs; not columns of this table
        public int? MembershipCategoryTypeFK { get; set; }
        /// <summary>
        /// Auto-properties with no backing field. DTO readers fill them but the string builders
        /// ignore them, so they never appear in ToString, JSON or URL output.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int MemberCorporateFK { get { return _MemberCorporateFK; } set { _MemberCorporateFK = value; } }
        public int? MembershipCategoryFK { get { return _MembershipCategoryFK; } set { _MembershipCategoryFK = value; } }
        public String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }


    public partial class MembershipCorporate_Search
    {
        /// <summary>
        /// Each field pair is a lower and upper bound (_1, _2) for one column; a null bound is not
        /// sent at all.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _MemberCorporateFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _MemberCorporateFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AssociationFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AssociationFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateJoined_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateJoined_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _MembershipCategoryFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _MembershipCategoryFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateLeft_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateLeft_2;
        private String _SysData = "";

        public String _ModelName => "MembershipCorporate_Search";
        public String _SelectSQL => $"SELECT * FROM tbMembershipCorporate";

        /// <summary>
        /// Only non-null bounds become named parameters, so the database function uses its own
        /// defaults for the rest. Integer bounds go through Utils.valNull with the flag set to
        /// true. Date bounds are first converted with Utils.ToDateString and then go through
        /// Utils.valNull without the flag.
        /// </summary>
        public String Search()
        {
            // Example: EntryID_1 = 10 and DateLeft_2 set, all else null, yields the function
            // prefix followed by ", @EntryID_1 = …" and ", @DateLeft_2 = …", in the fixed order of
            // the lines below.
            return $"SELECT * FROM fsMembershipCorporate_Search{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}" +
              $"{(EntryID_1 is null ? "" : $", @EntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}")}" +
              $"{(EntryID_2 is null ? "" : $", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}")}" +
              $"{(MemberCorporateFK_1 is null ? "" : $", @MemberCorporateFK_1 = {Utils.valNull(MemberCorporateFK_1.ToString(), true)}")}" +
              $"{(MemberCorporateFK_2 is null ? "" : $", @MemberCorporateFK_2 = {Utils.valNull(MemberCorporateFK_2.ToString(), true)}")}" +
              $"{(AssociationFK_1 is null ? "" : $", @AssociationFK_1 = {Utils.valNull(AssociationFK_1.ToString(), true)}")}" +
              $"{(AssociationFK_2 is null ? "" : $", @AssociationFK_2 = {Utils.valNull(AssociationFK_2.ToString(), true)}")}" +
              $"{(DateJoined_1 is null ? "" : $", @DateJoined_1 = {Utils.valNull(Utils.ToDateString(DateJoined_1))}")}" +
              $"{(DateJoined_2 is null ? "" : $", @DateJoined_2 = {Utils.valNull(Utils.ToDateString(DateJoined_2))}")}" +
              $"{(MembershipCategoryFK_1 is null ? "" : $", @MembershipCategoryFK_1 = {Utils.valNull(MembershipCategoryFK_1.ToString(), true)}")}" +
              $"{(MembershipCategoryFK_2 is null ? "" : $", @MembershipCategoryFK_2 = {Utils.valNull(MembershipCategoryFK_2.ToString(), true)}")}" +
              $"{(DateLeft_1 is null ? "" : $", @DateLeft_1 = {Utils.valNull(Utils.ToDateString(DateLeft_1))}")}" +
              $"{(DateLeft_2 is null ? "" : $", @DateLeft_2 = {Utils.valNull(Utils.ToDateString(DateLeft_2))}")}";
        }
    }





}
