/*
 * Maps a record that ties a billed vehicle to a customer over a start and optional stop date, and
 * builds "exec" command strings for one stored procedure. Each command builder reads the current
 * user entry ID and session ID from session values, defaulting to "0", and picks the operation
 * with @Function. The entity can write itself as a query string, optionally nesting its parent
 * vehicle and customer. Those parents are loaded on demand with SQL text and cached in private
 * fields. A separate search class turns optional lower and upper bounds into a SEARCH command,
 * adding only the bounds that are set.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Web;
    using System.Web.Mvc;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using static Common;
    using ErpWeb.Services.MyCode;
    using System.Runtime.CompilerServices;

    [Table("tbBilledVehicleCustomer", Schema = "dbo")]
    public class BilledVehicleCustomer
    {
        public BilledVehicleCustomer() { }

        /// <summary>
        /// The getter is private and the setter public, so callers can point every builder in this
        /// class at another procedure but cannot read the name back. Being static, one assignment
        /// affects all users in the app domain.
        /// </summary>
        public static string SysDataSP { private get; set; } = "erp_BilledVehicleCustomer";

        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Function='ALL'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, String search = "") { return "exec " + SysDataSP + " @Function='RowFirst'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, String search = "") { return "exec " + SysDataSP + " @Function='RowLast'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, String search = "") { return "exec " + SysDataSP + " @Function='RowPrevious'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, String search = "") { return "exec " + SysDataSP + " @Function='RowNext'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// This is the identity key, assigned by the database. ToStringUrlParameters treats values
        /// below 1 as unset and writes an empty value for them.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity), Display(Name = ("Id"))]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey here names the navigation property BilledVehicleBilledVehicleFK below,
        /// which loads and caches the parent row.
        /// </summary>
        [ForeignKey("BilledVehicleBilledVehicleFK")]
        [Display(Name = ("Billed Vehicle")), Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BilledVehicleFK { get; set; }

        [Display(Name = ("Customer")), Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerFK { get; set; }

        /// <summary>
        /// DateStarted is non-nullable and required, unlike the other dates. It shows as
        /// dd-MMM-yyyy in edit forms too.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("Date Started")), Required]
        public DateTime DateStarted { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("Date Stopped"))]
        public DateTime? DateStopped { get; set; }

        [Display(Name = ("Created By"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("Created On"))]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = ("Updated By"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("Updated On"))]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = ("Deleted?")), Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the row version in the form so it round-trips when the record is
        /// posted back.
        /// </summary>
        [HiddenInput]
        [Display(Name = ("Sys Row Version"))]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = ("Sys Ref"))]
        public string SysRef { get; set; }

        /// <summary>
        /// These three properties return an empty string for every instance.
        /// </summary>
        public string _ModelName { get { return ""; } }
        public string _TableName { get { return ""; } }
        public string _SelectSQL { get { return ""; } }

        /// <summary>
        /// Uses the parent-free form of ToStringUrlParameters. It removes double and single quotes
        /// and escapes each &amp; as &amp;amp;.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "").Replace("&", "&amp;").Replace("'", ""); }
        /// <summary>
        /// Defaults to including parents, so nested vehicle and customer strings are loaded and
        /// embedded. The &amp; replacement runs before the quote replacement, so the &amp; inside
        /// the inserted &amp;#39; is not escaped a second time.
        /// </summary>
        public string ToStringJson(Boolean withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "").Replace("&", "&amp;").Replace("\n", "\\n").Replace("'", "&#39;").Replace("\r", "&#13;"); }
        /// <summary>
        /// Foreign keys below 1 are left out entirely. Other fields always appear, with an empty
        /// value when null. Example with EntryID 5, BilledVehicleFK 3, CustomerFK 0 and withParents
        /// false: "?EntryID=5&amp;BilledVehicleFK=3&amp;DateStarted=…&amp;DateStopped=&amp;…". With
        /// withParents true, a key becomes "BilledVehicleFK=[…]&amp;", which triggers the lazy
        /// parent load. Dates use the current culture's ToString. A trailing &amp; follows SysRef
        /// only when it is non-empty.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "" +
            "" + "?" +
            "EntryID=" + (EntryID < 1 ? "" : "" + EntryID.ToString()) + "&" +
            (BilledVehicleFK < 1 ? "" : (withParents ? "BilledVehicleFK=[" + BilledVehicleBilledVehicleFK.ToStringUrlParameters(withParents) + "]&" : "BilledVehicleFK=" + BilledVehicleFK.ToString() + "&")) +
            (CustomerFK < 1 ? "" : (withParents ? "CustomerFK=[" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "]&" : "CustomerFK=" + CustomerFK.ToString() + "&")) +
            "DateStarted=" + "" + DateStarted.ToString() + "&" +
            "DateStopped=" + (!DateStopped.HasValue ? "" : "" + DateStopped.ToString()) + "&" +
            "CreatedBy=" + (!CreatedBy.HasValue ? "" : "" + CreatedBy.ToString()) + "&" +
            "CreatedOn=" + (!CreatedOn.HasValue ? "" : "" + CreatedOn.ToString()) + "&" +
            "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : "" + UpdatedBy.ToString()) + "&" +
            "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : "" + UpdatedOn.ToString()) + "&" +
            "IsDeleted=" + "" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + "" + SysRowVersion.ToString() + "&" +
            "SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : "" + SysRef + "&") +
            "";
        }
        /// <summary>
        /// Every "?" and "&amp;" is stripped, including any inside values such as SysRef. Pairs
        /// therefore run together, as in "EntryID=5BilledVehicleFK=3…".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", ""); }

        /// <summary>
        /// Returns null when the key is below 1. On first access it runs a SELECT by EntryID
        /// through DTO.BilledVehicle_X and caches the first row. If no row matches, the cache stays
        /// null and every later access queries again. Once a row is cached, it is returned even if
        /// BilledVehicleFK is later changed.
        /// </summary>
        [InverseProperty("BilledVehicleCustomerBilledVehicleFKs")]
        [ForeignKey("BilledVehicleFK")]
        public virtual BilledVehicle BilledVehicleBilledVehicleFK => BilledVehicleFK < 1 ? null : BilledVehicleBilledVehicleFK2 ?? (BilledVehicleBilledVehicleFK2 = DTO.BilledVehicle_X("SELECT * FROM tbBilledVehicle WHERE EntryID=" + BilledVehicleFK.ToString()).FirstOrDefault());
        /// <summary>
        /// This is the cache behind BilledVehicleBilledVehicleFK. It is filled only by that getter.
        /// </summary>
        private BilledVehicle BilledVehicleBilledVehicleFK2;

        /// <summary>
        /// Works like the vehicle property: null below 1, otherwise one query through
        /// DTO.Customer_X, cached in CustomerCustomerFK2 when a row is found.
        /// </summary>
        [InverseProperty("BilledVehicleCustomerCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK => CustomerFK < 1 ? null : CustomerCustomerFK2 ?? (CustomerCustomerFK2 = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault());
        private Customer CustomerCustomerFK2;
        /// <summary>
        /// This property and the ten after it carry no attributes and are not written by
        /// ToStringUrlParameters.
        /// </summary>
        public string BilledCustomer { get; set; }
        public string BilledCustomerCellphone1 { get; set; }
        public string BilledCustomerCellphone2 { get; set; }
        public string BilledCustomerContactPerson { get; set; }
        public string BilledCustomerEmail { get; set; }
        public string BilledCustomerFaximile { get; set; }
        public string BilledCustomerPhysicalAddress { get; set; }
        public string BilledCustomerPostalAddress { get; set; }
        public string BilledCustomerTelephone { get; set; }
        public string BilledCustomerVerbose { get; set; }
        public int BilledVehicleCustomerID { get; set; }
    }

    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from a request, so posted search
    /// forms cannot change the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BilledVehicleCustomer_Search
    {
        /// <summary>
        /// Unlike the entity's static name, this is per instance, so changing it affects only this
        /// search object.
        /// </summary>
        public string SysDataSP { private get; set; } = "erp_BilledVehicleCustomer";

        public string Search() { return "exec " + SysDataSP + " @Function='SEARCH'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!BilledVehicleFK_1.HasValue ? "" : ",@BilledVehicleFK_1=" + Utils.valNull(BilledVehicleFK_1.ToString(), true)) + (!BilledVehicleFK_2.HasValue ? "" : ",@BilledVehicleFK_2=" + Utils.valNull(BilledVehicleFK_2.ToString(), true)) + (!CustomerFK_1.HasValue ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)) + (!CustomerFK_2.HasValue ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true)) + (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (!DateStopped_1.HasValue ? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (!DateStopped_2.HasValue ? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))); }

        /// <summary>
        /// Each _1 property is paired with a _2 property of the same field. Only the _2 side
        /// carries the comparison rule.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("EntryID"))]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("BilledVehicleFK"))]
        public int? BilledVehicleFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("CustomerFK"))]
        public int? CustomerFK_1 { get; set; }

        /// <summary>
        /// The date bounds show as dd-MMM-yyyy, in edit mode as well as display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("DateStarted"))]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("DateStopped"))]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// GenericCompare checks that EntryID_2 is greater than or equal to EntryID_1, with the
        /// message shown when it is not. The same rule applies to each _2 property below.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = ("EntryID"))]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = ("BilledVehicleFK"))]
        public int? BilledVehicleFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = ("CustomerFK"))]
        public int? CustomerFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = ("DateStarted"))]
        public DateTime? DateStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = ("DateStopped"))]
        public DateTime? DateStopped_2 { get; set; }
    }
}
