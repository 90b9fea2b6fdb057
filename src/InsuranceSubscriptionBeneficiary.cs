/*
 * Maps one row of tbInsuranceSubscriptionBeneficiary, which links an insurance subscription to a
 * beneficiary customer, and builds SQL text and key-value strings from that row. Column values
 * live in private backing fields. The two navigation getters fetch their parent rows through DTO
 * queries on first read and cache them. Every string helper starts from ToStringUrlParameters,
 * which emits "&name=value&" segments that the other helpers then rewrite. Static helpers, and the
 * separate search class, compose calls to the data function named by SysDataSP, passing the
 * current session's user and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// EntryID is the identity key. InsuranceSubscriptionFK and BeneficiaryFK hold the keys of a
    /// tbInsuranceSubscription row and a tbCustomer row, which the lazy getters near the end of the
    /// class resolve.
    /// </summary>
    [Table("tbInsuranceSubscriptionBeneficiary", Schema = "dbo")]
    public class InsuranceSubscriptionBeneficiary
    {
        /// <summary>
        /// The backing fields are hidden from the debugger so each value shows once, through its
        /// public property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int EntryIDValue, InsuranceSubscriptionFKValue, BeneficiaryFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? CreatedByValue, UpdatedByValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? CreatedOnValue, UpdatedOnValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool IsDeletedValue;

        /// <summary>
        /// SysRowVersion is always emitted by ToStringUrlParameters, even when it is zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Int64 SysRowVersionValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string SysRefValue;

        public InsuranceSubscriptionBeneficiary() { }

        /// <summary>
        /// This cache starts as null and is filled by the
        /// InsuranceSubscriptionInsuranceSubscriptionFK getter. Nothing in this class resets it, so
        /// changing InsuranceSubscriptionFK after a read leaves the first loaded row in place.
        /// </summary>
        InsuranceSubscription InsuranceSubscriptionInsuranceSubscriptionFKRelatedField = null;

        /// <summary>
        /// The database assigns EntryID, so a new unsaved object holds 0. The string helpers treat
        /// any value below 1 as absent.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get => EntryIDValue; set => EntryIDValue = value; }

        /// <summary>
        /// On a scalar key, the ForeignKey attribute names the navigation property that this key
        /// feeds.
        /// </summary>
        [ForeignKey("InsuranceSubscriptionInsuranceSubscriptionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Insurance Subscription")]
        public int InsuranceSubscriptionFK { get => InsuranceSubscriptionFKValue; set => InsuranceSubscriptionFKValue = value; }

        /// <summary>
        /// This cache for the beneficiary customer follows the same rules as the subscription cache
        /// above.
        /// </summary>
        Customer CustomerBeneficiaryFKRelatedField = null;

        [Display(Name = "Beneficiary")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BeneficiaryFK { get => BeneficiaryFKValue; set => BeneficiaryFKValue = value; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get => CreatedByValue; set => CreatedByValue = value; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get => CreatedOnValue; set => CreatedOnValue = value; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get => UpdatedByValue; set => UpdatedByValue = value; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get => UpdatedOnValue; set => UpdatedOnValue = value; }

        /// <summary>
        /// IsDeleted is written into every parameter string, whether it is true or false.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get => IsDeletedValue; set => IsDeletedValue = value; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get => SysRowVersionValue; set => SysRowVersionValue = value; }

        /// <summary>
        /// A null or empty SysRef is left out of every generated string.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get => SysRefValue; set => SysRefValue = value; }

        public string _ModelName
        {
            get
            {
                return "InsuranceSubscriptionBeneficiary";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbInsuranceSubscriptionBeneficiary";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT [InsuranceSubscriptionBeneficiary].[EntryID] AS [InsuranceSubscriptionBeneficiary.EntryID], [InsuranceSubscriptionBeneficiary].[InsuranceSubscriptionFK] AS [InsuranceSubscriptionBeneficiary.InsuranceSubscriptionFK], [InsuranceSubscriptionBeneficiary].[BeneficiaryFK] AS [InsuranceSubscriptionBeneficiary.BeneficiaryFK] FROM [tbInsuranceSubscriptionBeneficiary] AS [InsuranceSubscriptionBeneficiary] /**where**/";
            }
        }

        /// <summary>
        /// Removes every ampersand from the parameter string. For EntryID 5,
        /// InsuranceSubscriptionFK 3, BeneficiaryFK 0 and the other fields unset, the parameter
        /// string
        /// "&amp;&amp;EntryID=5&amp;&amp;InsuranceSubscriptionFK=3&amp;&amp;IsDeleted=False&amp;&amp;SysRowVersion=0&amp;"
        /// becomes "EntryID=5InsuranceSubscriptionFK=3IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&InsuranceSubscriptionFK=0", "")
                .Replace("&BeneficiaryFK=0", "")
                .Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here but to false in ToStringUrlParameters. With true, each
        /// positive foreign key is replaced by the parent's own parameter string, which can run a
        /// database query. The EntryID and SysRef markers become quoted keys, and every remaining
        /// ampersand becomes a ", \"" separator.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&InsuranceSubscriptionFK=0", "")
                .Replace("&BeneficiaryFK=0", "")
                .Replace("&EntryID=", "\"EntryID\": \"")
                .Replace("&SysRef=", "\", \"SysRef\": \"")
                .Replace("&", ", \"");
        }

        /// <summary>
        /// Each present value is wrapped as "&amp;name=value&amp;", so neighbouring segments meet
        /// as "&amp;&amp;" and the string starts with "&amp;". Integer keys below 1, null nullable
        /// values and an empty SysRef are skipped. IsDeleted and SysRowVersion are always included.
        /// When withParents is true, each key segment is replaced by the parent's
        /// ToStringUrlParameters output, which forces the lazy load and recurses upward. The dates
        /// use DateTime.ToString, so their text follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string result = "&" +
            (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") + (
                InsuranceSubscriptionFK < 1 ? "" : (withParents ? "&" + InsuranceSubscriptionInsuranceSubscriptionFK.ToStringUrlParameters(withParents) + "&" : "&InsuranceSubscriptionFK=" + InsuranceSubscriptionFK.ToString() + "&")) + (
                BeneficiaryFK < 1 ? "" : (withParents ? "&" + CustomerBeneficiaryFK.ToStringUrlParameters(withParents) + "&" : "&BeneficiaryFK=" + BeneficiaryFK.ToString() + "&")) + (
                !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") + (
                !CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") + (
                !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + (
                !UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "&IsDeleted=" + IsDeleted.ToString() + "&" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&") +
                "";
            return result;
        }

        /// <summary>
        /// The first Replace already removes every ampersand. The result is therefore ToString's
        /// concatenation, minus the "=0" key removals that ToString applies.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&", "")
                .Replace("&", "")
                .Replace("&", "");
        }

        /// <summary>
        /// A key below 1 returns null without running a query. Otherwise the first matching row is
        /// cached. If no row matches, the cache stays null and the next read queries again.
        /// </summary>
        [InverseProperty("InsuranceSubscriptionBeneficiaryInsuranceSubscriptionFKs")]
        [ForeignKey("InsuranceSubscriptionFK")]
        public virtual InsuranceSubscription InsuranceSubscriptionInsuranceSubscriptionFK
        {
            get
            {
                if (InsuranceSubscriptionFK < 1)
                    return null;

                if (InsuranceSubscriptionInsuranceSubscriptionFKRelatedField == null)
                {
                    InsuranceSubscriptionInsuranceSubscriptionFKRelatedField = DTO.InsuranceSubscription_X("SELECT * FROM tbInsuranceSubscription WHERE EntryID=" + InsuranceSubscriptionFK.ToString()).FirstOrDefault();
                }
                return InsuranceSubscriptionInsuranceSubscriptionFKRelatedField;
            }
        }

        /// <summary>
        /// Behaves like the subscription getter, but resolves BeneficiaryFK against tbCustomer and
        /// caches the result in CustomerBeneficiaryFKRelatedField.
        /// </summary>
        [InverseProperty("InsuranceSubscriptionBeneficiaryBeneficiaryFKs")]
        [ForeignKey("BeneficiaryFK")]
        public virtual Customer CustomerBeneficiaryFK
        {
            get
            {
                if (BeneficiaryFK < 1)
                    return null;

                if (CustomerBeneficiaryFKRelatedField == null)
                {
                    CustomerBeneficiaryFKRelatedField = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BeneficiaryFK.ToString()).FirstOrDefault();
                }
                return CustomerBeneficiaryFKRelatedField;
            }
        }

        /// <summary>
        /// The function name is static, so it is shared by every instance in the process. Setting
        /// it changes the target of all later ALL and Row* calls. Its getter is private, so only
        /// this class reads it.
        /// </summary>
        static string SysDataSPValue = "ePos_pr_InsuranceSubscriptionBeneficiary";
        public static string SysDataSP { private get => SysDataSPValue; set => SysDataSPValue = value; }

        /// <summary>
        /// Produces "SELECT * FROM &lt;function&gt;(&lt;user&gt;,
        /// &lt;session&gt;,&lt;search&gt;,&lt;pageNo&gt;,&lt;pageSize&gt;)". The session value goes
        /// through SingleQuotesExceptNull and the search text through valNull. The page numbers use
        /// the invariant culture, so the defaults give ",1,25)" whatever the server locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP +
                "(" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "," + Utils.valNull(search) +
                "," + pageNo.ToString(CultureInfo.InvariantCulture) +
                "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Builds a four-argument call (user, session, search, id) instead of ALL's paging
        /// arguments. For the same id and search, RowLast, RowPrevious and RowNext build exactly
        /// this same text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }

    /// <summary>
    /// The Bind exclusion stops MVC model binding from setting SysDataSP from request values.
    /// Unlike the entity's shared static name, this one is held per instance.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class InsuranceSubscriptionBeneficiary_Search
    {
        /// <summary>
        /// Each column has a start value (the _1 properties) and an end value (the _2 properties).
        /// All of them are nullable, so an empty form field means no filter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? EntryIDValue, InsuranceSubscriptionFKValue, BeneficiaryFKValue,
            EntryID_GreaterThanOrEqualValue,
            InsuranceSubscriptionFK_GreaterThanOrEqualValue,
            BeneficiaryFK_GreaterThanOrEqualValue;

        string SysDataSPValue = "ePos_pr_InsuranceSubscriptionBeneficiary";
        public string SysDataSP { private get => SysDataSPValue; set => SysDataSPValue = value; }

        public InsuranceSubscriptionBeneficiary_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => EntryIDValue; set => EntryIDValue = value; }

        [Display(Name = "InsuranceSubscriptionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceSubscriptionFK_1 { get => InsuranceSubscriptionFKValue; set => InsuranceSubscriptionFKValue = value; }

        [Display(Name = "BeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BeneficiaryFK_1 { get => BeneficiaryFKValue; set => BeneficiaryFKValue = value; }

        /// <summary>
        /// GenericCompare rejects an end value below its paired start value. For example, EntryID_1
        /// 9 with EntryID_2 3 fails validation with the shown message.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get => EntryID_GreaterThanOrEqualValue; set => EntryID_GreaterThanOrEqualValue = value; }

        [Display(Name = "InsuranceSubscriptionFK")]
        [GenericCompare(CompareToPropertyName = "InsuranceSubscriptionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceSubscriptionFK_2 { get => InsuranceSubscriptionFK_GreaterThanOrEqualValue; set => InsuranceSubscriptionFK_GreaterThanOrEqualValue = value; }

        [Display(Name = "BeneficiaryFK")]
        [GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BeneficiaryFK_2 { get => BeneficiaryFK_GreaterThanOrEqualValue; set => BeneficiaryFK_GreaterThanOrEqualValue = value; }

        /// <summary>
        /// Every filter that has a value appends "&amp;Name=" plus valNull(value, true) directly
        /// after the session argument. Both bounds of a range use the same name, so EntryID_1 3 and
        /// EntryID_2 9 add two "&amp;EntryID=" segments. With no filters set, the text ends as
        /// "&lt;function&gt;(&lt;user&gt;, &lt;session&gt;)".
        /// </summary>
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP +
                "(" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "" + (EntryID_1.HasValue ? "&EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                "" + (EntryID_2.HasValue ? "&EntryID=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                "" + (InsuranceSubscriptionFK_1.HasValue ? "&InsuranceSubscriptionFK=" + Utils.valNull(InsuranceSubscriptionFK_1.ToString(), true) : "") +
                "" + (InsuranceSubscriptionFK_2.HasValue ? "&InsuranceSubscriptionFK=" + Utils.valNull(InsuranceSubscriptionFK_2.ToString(), true) : "") +
                "" + (BeneficiaryFK_1.HasValue ? "&BeneficiaryFK=" + Utils.valNull(BeneficiaryFK_1.ToString(), true) : "") +
                "" + (BeneficiaryFK_2.HasValue ? "&BeneficiaryFK=" + Utils.valNull(BeneficiaryFK_2.ToString(), true) : "") + ")";
        }
    }
}
