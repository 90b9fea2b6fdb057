/*
 * ItemShipment maps one row of dbo.tbItemShipment for Entity Framework and MVC, with data
 * annotations that drive validation and display. It writes its fields as URL-style name=value
 * strings, and it builds "exec" strings for a selection stored procedure to page through rows and
 * step between them. Parent rows (shipment, shipment item, currency) are fetched through DTO
 * helpers on first access and cached in private fields. ItemShipment_Search holds a search form's
 * exact values and range ends and turns them into one exec string. Every exec string embeds
 * session values read when the call is made, with "1" passed as the second argument to
 * Utils.GetSessionValue.
 */
using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity;

namespace ErpWeb.Services.Models
{
    [Table("tbItemShipment", Schema = "dbo")]
    public class ItemShipment
    {
        #region Variables
        /// <summary>
        /// Identity key set by the database on insert; ToStringUrlParameters leaves it out while it
        /// is below 1, as it is on a row not yet saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [DisplayAttribute(Name = "Id")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// Required parent key whose ForeignKey names the ShipmentShipmentFK navigation property;
        /// values below 1 make both that property and the serializers treat the row as having no
        /// shipment.
        /// </summary>
        [DisplayAttribute(Name = "Shipment")]

        [ForeignKey("ShipmentShipmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ShipmentFK { get; set; }
        /// <summary>
        /// The link to ShipmentItems is declared only from the navigation side, by the ForeignKey
        /// on ShipmentItemsShipmentItemsFK.
        /// </summary>
        [DisplayAttribute(Name = "Shipment Items")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ShipmentItemsFK { get; set; }
        /// <summary>
        /// Shown with two decimals, so 12.5 displays as 12.50; left out of the parameter string
        /// when null.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayAttribute(Name = "Cif Value")]

        public decimal? CifValue { get; set; }
        /// <summary>
        /// Optional key checked with HasValue, not with "&lt; 1" like the other two keys, so a
        /// value of 0 still triggers a currency lookup and is still serialized.
        /// </summary>
        [DisplayAttribute(Name = "Currency")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }
        [DisplayAttribute(Name = "Created By")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format applies only to display and editing; ToStringUrlParameters writes
        /// the date with DateTime.ToString() in the current culture.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        [DisplayAttribute(Name = "Created On")]

        public DateTime? CreatedOn { get; set; }
        [DisplayAttribute(Name = "Updated By")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        [DisplayAttribute(Name = "Updated On")]

        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Written into every parameter string, whether true or false.
        /// </summary>
        [Required]
        [DisplayAttribute(Name = "Deleted?")]

        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so it goes back with each form post; always serialized, even
        /// when 0.
        /// </summary>
        [DisplayAttribute(Name = "Sys Row Version")]

        [HiddenInputAttribute]
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Limited to 150 characters; appended to parameter strings as it stands, with no URL
        /// encoding, and skipped when null or empty.
        /// </summary>
        [DisplayAttribute(Name = "Sys Ref")]

        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion
        #region Other Properties

        #region Generic Properties

        public string _ModelName
        {
            get
            {
                return "ItemShipment";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbItemShipment";
            }
        }
        /// <summary>
        /// Gives "SELECT [ItemShipment].* FROM [tbItemShipment] [ItemShipment]", using the model
        /// name as the table alias and leaving out the schema.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [" + _ModelName + "].* FROM [" + _TableName + "] [" + _ModelName + "]";
            }
        }

        /// <summary>
        /// Drops the "?" and puts "ModelName=ItemShipment" before every "&amp;". With EntryID 5,
        /// IsDeleted false and SysRowVersion 0,
        /// "?&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0" becomes
        /// "ModelName=ItemShipment&amp;EntryID=5ModelName=ItemShipment&amp;IsDeleted=False…".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "ModelName=ItemShipment&").Replace("&IsDeleted=True", "");
        }
        /// <summary>
        /// withParents defaults to true here, so the parent rows are loaded and nested. "%2C",
        /// "%2c" and single quotes that already appear in the values are swapped for placeholder
        /// tokens; this method encodes nothing itself.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "ModelName=ItemShipment&").Replace("%2C", "TEMPCOMMAFORCLIENT").Replace("%2c", "tempcommaforclient").Replace("'", "TEMPQUOTEFORCLIENT");
        }

        /// <summary>
        /// Starts with "?" and appends "&amp;name=value" for each field that is set: the int keys
        /// when they are at least 1, the nullables when HasValue. With withParents, a key is
        /// replaced by "&amp;Shipment.EntryID=" plus the parent's own parameter string (which
        /// begins with "?") and a closing "&amp;". Reading the parent this way triggers its lazy
        /// load and recurses into the parent's own parents. Without withParents, ShipmentFK 7 gives
        /// "&amp;ShipmentFK=7".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "")
                + (ShipmentFK < 1 ? "" : (withParents ? ("&Shipment.EntryID=" + ShipmentShipmentFK.ToStringUrlParameters(withParents) + "&") : ("&ShipmentFK=" + ShipmentFK.ToString() + "")))
                + (ShipmentItemsFK < 1 ? "" : (withParents ? ("&ShipmentItems.EntryID=" + ShipmentItemsShipmentItemsFK.ToStringUrlParameters(withParents) + "&") : ("&ShipmentItemsFK=" + ShipmentItemsFK.ToString() + "")))
                + (!CifValue.HasValue ? "" : ("&CifValue=" + CifValue.ToString() + ""))
                + (!CurrencyFK.HasValue ? "" : (withParents ? ("&Currency.EntryID=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&") : ("&CurrencyFK=" + CurrencyFK.ToString() + "")))
                + (!CreatedBy.HasValue ? "" : ("&CreatedBy=" + CreatedBy.ToString() + ""))
                + (!CreatedOn.HasValue ? "" : ("&CreatedOn=" + CreatedOn.ToString() + ""))
                + (!UpdatedBy.HasValue ? "" : ("&UpdatedBy=" + UpdatedBy.ToString() + ""))
                + (!UpdatedOn.HasValue ? "" : ("&UpdatedOn=" + UpdatedOn.ToString() + ""))
                + "&IsDeleted=" + IsDeleted.ToString() + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (String.IsNullOrEmpty(SysRef) ? "" : ("&SysRef=" + SysRef + ""))
                + "";
        }
        /// <summary>
        /// Removes the "?" and every "&amp;", so the name=value pairs run together with no
        /// separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&IsDeleted=True", "");
        }
        #endregion Generic Properties





        #region SQL SETTINGS
        /// <summary>
        /// Static, so one assignment changes the procedure name for every later ALL and Row* call
        /// in the process; the getter is private, so only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbSys_ErpWebNew_App_Select";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @ModelName='ItemShipment', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchVal=" + Utils.valNull(search) + ", @PageNo =" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize =" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='ItemShipment', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchVal=" + Utils.valNull(search) + ", @EntryID=-1, @StartFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='ItemShipment', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchVal=" + Utils.valNull(search) + ", @EntryID=-2, @StartFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='ItemShipment', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchVal=" + Utils.valNull(search) + ", @EntryID=-3, @StartFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='ItemShipment', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchVal=" + Utils.valNull(search) + ", @EntryID=-4, @StartFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endregion SQL SETTINGS
        #endregion Other Properties
        #region Related Data

        public virtual async Task<ICollection<CustomsDuty>> CustomsDutyItemShipmentFKs(String sqlFilter = "")
        {
            return DTO.CustomsDuty_X("exec dbSys_ErpWebNew_App_Select @ModelName='CustomsDuty', @SearchThis='ItemShipmentFK=" + this.EntryID.ToString() + "', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @SearchVal=" + Utils.valNull(sqlFilter) + "");

        }







        #region Navigational Properties

        /// <summary>
        /// Cache for the loaded shipment; it is not cleared when ShipmentFK changes, so a later
        /// change to the key still returns the old parent.
        /// </summary>
        private ErpWeb.Services.Models.Shipment _ShipmentShipmentFK;
        [ForeignKey("ShipmentFK")]
        [InverseProperty("ItemShipmentShipmentFKs")]
        public virtual ErpWeb.Services.Models.Shipment ShipmentShipmentFK
        {
            // Returns null for keys below 1. Otherwise it runs the query on first access and keeps
            // the first row. If no row comes back, the field stays null and the query runs again
            // on the next read.
            get { return ShipmentFK < 1 ? null : (_ShipmentShipmentFK == null ? _ShipmentShipmentFK = DTO.Shipment_X("exec dbSys_ErpWebNew_App_Select @ModelName='Shipment', @EntryID=" + this.ShipmentFK.ToString() + "").FirstOrDefault() : _ShipmentShipmentFK); }
        }


        private ErpWeb.Services.Models.ShipmentItems _ShipmentItemsShipmentItemsFK;
        [ForeignKey("ShipmentItemsFK")]
        [InverseProperty("ItemShipmentShipmentItemsFKs")]
        public virtual ErpWeb.Services.Models.ShipmentItems ShipmentItemsShipmentItemsFK
        {
            // Same load-once pattern as the shipment getter, keyed on ShipmentItemsFK.
            get { return ShipmentItemsFK < 1 ? null : (_ShipmentItemsShipmentItemsFK == null ? _ShipmentItemsShipmentItemsFK = DTO.ShipmentItems_X("exec dbSys_ErpWebNew_App_Select @ModelName='ShipmentItems', @EntryID=" + this.ShipmentItemsFK.ToString() + "").FirstOrDefault() : _ShipmentItemsShipmentItemsFK); }
        }


        private ErpWeb.Services.Models.Currency _CurrencyCurrencyFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("ItemShipmentCurrencyFKs")]
        public virtual ErpWeb.Services.Models.Currency CurrencyCurrencyFK
        {
            // Loads only when CurrencyFK has a value, so 0 queries for EntryID 0; it caches the
            // first row like the other getters.
            get { return !CurrencyFK.HasValue ? null : (_CurrencyCurrencyFK == null ? _CurrencyCurrencyFK = DTO.Currency_X("exec dbSys_ErpWebNew_App_Select @ModelName='Currency', @EntryID=" + this.CurrencyFK.ToString() + "").FirstOrDefault() : _CurrencyCurrencyFK); }
        }

        #endregion Navigational Properties



        #endregion Related Data

    }
    /// <summary>
    /// Excludes SysDataSP from model binding, so request data cannot set the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ItemShipment_Search
    {
        public ItemShipment_Search()
        {
        }
        /// <summary>
        /// Per instance here, unlike the static property on ItemShipment, so changing it affects
        /// only this search object.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbSys_ErpWebNew_App_Select";

        #region For Search Start
        /// <summary>
        /// The "_1" properties hold either an exact value or the start of a range whose end is the
        /// matching "_2" property.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "ShipmentFK")]
        public Nullable<int> ShipmentFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "ShipmentItemsFK")]
        public Nullable<int> ShipmentItemsFK_1 { get; set; }

        [DataTypeAttribute(DataType.Currency)]
        [DisplayAttribute(Name = "CifValue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> CifValue_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "CurrencyFK")]
        public Nullable<int> CurrencyFK_1 { get; set; }

        #endregion For Search End

        #region For Search Range Start
        /// <summary>
        /// GenericCompare requires the range end to be greater than or equal to EntryID_1; the same
        /// rule guards each "_2" property below.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ShipmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "ShipmentFK")]
        public Nullable<int> ShipmentFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ShipmentItemsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "ShipmentItemsFK")]
        public Nullable<int> ShipmentItemsFK_2 { get; set; }

        [DataTypeAttribute(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "CifValue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayAttribute(Name = "CifValue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> CifValue_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DisplayAttribute(Name = "CurrencyFK")]
        public Nullable<int> CurrencyFK_2 { get; set; }

        #endregion For Search Range End

        public string Search()
        {
            return "exec " + SysDataSP + " @ModelName='ItemShipment', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (!EntryID_1.HasValue ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) + "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
                + (!ShipmentFK_1.HasValue ? "" : ", @ShipmentFK=" + Utils.valNull(ShipmentFK_1.ToString(), true) + "")
                + (!ShipmentFK_2.HasValue ? "" : ", @ShipmentFK_2=" + Utils.valNull(ShipmentFK_2.ToString(), true) + "")
                + (!ShipmentItemsFK_1.HasValue ? "" : ", @ShipmentItemsFK=" + Utils.valNull(ShipmentItemsFK_1.ToString(), true) + "")
                + (!ShipmentItemsFK_2.HasValue ? "" : ", @ShipmentItemsFK_2=" + Utils.valNull(ShipmentItemsFK_2.ToString(), true) + "")
                + (!CifValue_1.HasValue ? "" : ", @CifValue=" + Utils.valNull(CifValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
                + (!CifValue_2.HasValue ? "" : ", @CifValue_2=" + Utils.valNull(CifValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
                + (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK=" + Utils.valNull(CurrencyFK_1.ToString(), true) + "")
                + (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) + "")
                + "";
        }
    }
}
