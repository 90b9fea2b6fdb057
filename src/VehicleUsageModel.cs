/*
 * Maps one vehicle-usage row, linking a vehicle to a usage category over a start and optional stop
 * date, to the dbo.tbVehicleUsage table, with attributes that drive MVC form display and
 * validation. The two parent navigation getters load the parent record on first read through DTO
 * queries keyed by the foreign-key integers, then cache it in private fields. The ToString family
 * flattens the row into a query-string-like text, optionally nesting each parent's own text. The
 * static builders, and the companion VehicleUsage_Search class, return SQL text that calls the
 * table-valued function named by SysDataSP, passing the current user and session ids read from
 * Utils session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleUsage", Schema = "dbo")]
    public class VehicleUsage
    {
        /// <summary>
        /// Cache behind VehicleVehicleFK; stays null until the first read that finds a row.
        /// </summary>
        private Vehicle m_VehicleVehicleFK;
        /// <summary>
        /// Cache behind VehicleUsageCategoryVehicleUsageCategoryFK, filled the same way as the
        /// vehicle cache.
        /// </summary>
        private VehicleUsageCategory m_VehicleUsageCategoryVehicleUsageCategoryFK;

        // Constructor(s)
        public VehicleUsage() { }

        // Enity Fields

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }


        /// <summary>
        /// Names the navigation property declared below, so the framework pairs this integer with
        /// VehicleVehicleFK.
        /// </summary>
        [ForeignKey("VehicleVehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Vehicle")]
        [Required()]
        public int VehicleFK { get; set; }


        /// <summary>
        /// Unlike VehicleFK, this key has no ForeignKey attribute here; the navigation property
        /// points back to it instead.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Vehicle Usage Category")]
        [Required()]
        public int VehicleUsageCategoryFK { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Usage Started")]
        [Required()]
        public DateTime DateUsageStarted { get; set; }


        /// <summary>
        /// Null means the usage is still open; there is no check here that it falls after
        /// DateUsageStarted.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Usage Stopped")]
        public DateTime? DateUsageStopped { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }


        /// <summary>
        /// Soft-delete flag, kept as a column and emitted by ToStringUrlParameters.
        /// </summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        /// <summary>
        /// HiddenInput makes MVC editor templates render this as a hidden field, so the value
        /// round-trips through a form without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }



        [ForeignKey("VehicleFK")]
        [InverseProperty("VehicleUsageVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            // A key below 1 is treated as "no parent" and returns null without touching the
            // database.
            get
            {
                Vehicle _Item = null;
                if (VehicleFK >= 1)
                {
                    _Item = this.m_VehicleVehicleFK;
                    if (_Item == null)
                    {
                        // FirstOrDefault gives null when no row matches, and null is stored back,
                        // so a missing parent is queried again on every read.
                        _Item = this.m_VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + this.VehicleFK.ToString()).FirstOrDefault();
                    }
                }
                return _Item;
            }
        }

        [ForeignKey("VehicleUsageCategoryFK")]
        [InverseProperty("VehicleUsageVehicleUsageCategoryFKs")]
        public virtual VehicleUsageCategory VehicleUsageCategoryVehicleUsageCategoryFK
        {
            // Same lazy pattern as VehicleVehicleFK: a key below 1 gives null, and a found row is
            // cached for later reads.
            get
            {
                VehicleUsageCategory _Item = null;
                if (VehicleUsageCategoryFK >= 1)
                {
                    _Item = this.m_VehicleUsageCategoryVehicleUsageCategoryFK;
                    if (_Item == null)
                    {
                        _Item = this.m_VehicleUsageCategoryVehicleUsageCategoryFK = DTO.VehicleUsageCategory_X("SELECT * FROM tbVehicleUsageCategory WHERE EntryID = " + this.VehicleUsageCategoryFK.ToString()).FirstOrDefault();
                    }
                }
                return _Item;
            }
        }





        /// <summary>
        /// Fixed metadata strings; _SelectSQL names every mapped column in declaration order.
        /// </summary>
        public string _ModelName => "VehicleUsage";

        public string _TableName => "tbVehicleUsage";

        public string _SelectSQL => "SELECT tbVehicleUsage.EntryID, tbVehicleUsage.VehicleFK, tbVehicleUsage.VehicleUsageCategoryFK, tbVehicleUsage.DateUsageStarted, tbVehicleUsage.DateUsageStopped, tbVehicleUsage.CreatedBy, tbVehicleUsage.CreatedOn, tbVehicleUsage.UpdatedBy, tbVehicleUsage.UpdatedOn, tbVehicleUsage.IsDeleted, tbVehicleUsage.SysRowVersion, tbVehicleUsage.SysRef  FROM tbVehicleUsage";


        public override string ToString()
        {
            // Builds from the non-nested parameter text and then removes every "&", so the
            // name=value pairs run together.
            return ToStringUrlParameters(withParents: false).Replace("Withparents=False&", "").Replace("withparents=false&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Turns the parameter text into a loose key:value form, for example "EntryID=5&"
            // becomes "EntryID:5,". Any "/" in values, such as in culture-formatted dates, becomes
            // "_".
            return ToStringUrlParameters(withParents: withParents).Replace("Withparents=False&", "").Replace("withparents=false&", "?").Replace("/", "_").Replace("&", ",").Replace("=", ":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 yields "EntryID=" with no value, while a foreign key below 1
            // drops its pair entirely. With withParents true, the parent's own full text, leading
            // and trailing "?" included, becomes the value. For example, EntryID 5 and VehicleFK 3
            // without parents start "?EntryID=5&VehicleFK=3&". Dates use the current culture's
            // ToString. An empty SysRef leaves "SysRef=" with no trailing "&" before the closing
            // "?".
            return "?"
            + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&"
            + (VehicleFK >= 1 ? withParents ? "VehicleFK=" + this.VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" : "VehicleFK=" + VehicleFK.ToString() + "&" : "")
            + (VehicleUsageCategoryFK >= 1 ? withParents ? "VehicleUsageCategoryFK=" + this.VehicleUsageCategoryVehicleUsageCategoryFK.ToStringUrlParameters(withParents) + "&" : "VehicleUsageCategoryFK=" + VehicleUsageCategoryFK.ToString() + "&" : "")
            + "DateUsageStarted=" + DateUsageStarted.ToString() + "&"
            + "DateUsageStopped=" + (DateUsageStopped == null ? "" : DateUsageStopped.ToString()) + "&"
            + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
            + "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
            + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
            + "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + "SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")
             + "?";
        }

        public string ToStringUrl()
        {
            // Strips every "?" and "&" from the non-nested parameter text; the second Replace("?")
            // finds nothing left to remove.
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("?", "").Replace("&", "");
        }


        /// <summary>
        /// Shared by all static builders below; the private getter lets callers redirect the
        /// function name without reading it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysData";


        /// <summary>
        /// Arguments passed in order: user id, session id, model name, the search value through
        /// Utils.valNull, page number and page size. The numbers are formatted with the invariant
        /// culture, so the text does not depend on the server locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
            Utils.GetSessionValue(Sessions.SessionID) + "','" +
            "VehicleUsage', " +
            Utils.valNull(search) + ", '" +
            pageNo.ToString(CultureInfo.InvariantCulture) + "', '" +
            pageSize.ToString(CultureInfo.InvariantCulture) + "')";
        }

        /// <summary>
        /// Reuses the ALL argument layout but puts a code in the page-number slot and the row id in
        /// the page-size slot; -2 selects the first row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
            Utils.GetSessionValue(Sessions.SessionID) + "','" +
            "VehicleUsage', " +
            Utils.valNull(search) + ", '-2', '" +
            id.ToString(CultureInfo.InvariantCulture) + "')";
        }

        /// <summary>
        /// Same layout as RowFirst with code -3 for the last row.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
            Utils.GetSessionValue(Sessions.SessionID) + "','" +
            "VehicleUsage', " +
            Utils.valNull(search) + ", '-3', '" +
            id.ToString(CultureInfo.InvariantCulture) + "')";
        }

        /// <summary>
        /// Same layout with code -4, asking for the row before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
            Utils.GetSessionValue(Sessions.SessionID) + "','" +
            "VehicleUsage', " +
            Utils.valNull(search) + ", '-4', '" +
            id.ToString(CultureInfo.InvariantCulture) + "')";
        }

        /// <summary>
        /// Same layout with code -5, asking for the row after id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
            Utils.GetSessionValue(Sessions.SessionID) + "','" +
            "VehicleUsage', " +
            Utils.valNull(search) + ", '-5', '" +
            id.ToString(CultureInfo.InvariantCulture) + "')";
        }
    }

    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps request data from setting the function name
    /// this class puts into its SQL.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleUsage_Search
    {
        // Enity Fields
        [Display(Name = ("EntryID"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// The _1 properties hold the start of each search range, and the _2 properties hold the
        /// end.
        /// </summary>
        [Display(Name = ("VehicleFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = ("VehicleUsageCategoryFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleUsageCategoryFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("DateUsageStarted"))]
        public DateTime? DateUsageStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("DateUsageStopped"))]
        public DateTime? DateUsageStopped_1 { get; set; }


        /// <summary>
        /// Each _2 property is tied by GenericCompare, with GreaterThanOrEqual, to its matching _1
        /// property.
        /// </summary>
        [Display(Name = ("EntryID"))]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = ("VehicleFK"))]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = ("VehicleUsageCategoryFK"))]
        [GenericCompare(CompareToPropertyName = "VehicleUsageCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleUsageCategoryFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("DateUsageStarted"))]
        [GenericCompare(CompareToPropertyName = "DateUsageStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateUsageStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("DateUsageStopped"))]
        [GenericCompare(CompareToPropertyName = "DateUsageStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateUsageStopped_2 { get; set; }



        /// <summary>
        /// Per-instance counterpart of VehicleUsage.SysDataSP with the same default and private
        /// getter.
        /// </summary>
        public string SysDataSP { private get; set; } = "SysData";

        public string Search()
        {
            // Each non-null criterion adds a ",Column|operator|value" token after the session id.
            // Dates pair ">=" for the _1 value with "<=" for the _2 value to form an inclusive
            // range, after conversion through Utils.ToDateString. With every criterion null, only
            // the function name, user id and session id remain.
            return $"SELECT * FROM {SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}" +
            (EntryID_1 == null ? "" : ",EntryID|numequal|" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",EntryID|numequal|" + Utils.valNull(EntryID_2.ToString(), true)) +
            (VehicleFK_1 == null ? "" : ",VehicleFK|numequal|" + Utils.valNull(VehicleFK_1.ToString(), true)) +
            (VehicleFK_2 == null ? "" : ",VehicleFK|numequal|" + Utils.valNull(VehicleFK_2.ToString(), true)) +
            (VehicleUsageCategoryFK_1 == null ? "" : ",VehicleUsageCategoryFK|numequal|" + Utils.valNull(VehicleUsageCategoryFK_1.ToString(), true)) +
            (VehicleUsageCategoryFK_2 == null ? "" : ",VehicleUsageCategoryFK|numequal|" + Utils.valNull(VehicleUsageCategoryFK_2.ToString(), true)) +
            (DateUsageStarted_1 == null ? "" : ",DateUsageStarted|datetime>=|" + Utils.valNull(Utils.ToDateString(DateUsageStarted_1))) +
            (DateUsageStarted_2 == null ? "" : ",DateUsageStarted|datetime<=|" + Utils.valNull(Utils.ToDateString(DateUsageStarted_2))) +
            (DateUsageStopped_1 == null ? "" : ",DateUsageStopped|datetime>=|" + Utils.valNull(Utils.ToDateString(DateUsageStopped_1))) +
            (DateUsageStopped_2 == null ? "" : ",DateUsageStopped|datetime<=|" + Utils.valNull(Utils.ToDateString(DateUsageStopped_2)));
        }

    }
}
