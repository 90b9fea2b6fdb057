/*
 * Describes overnight parking fee records, their attachment types and the search forms for both,
 * and turns their values into text commands that execute a stored procedure, by default
 * sp_SelectData. Each _Search class holds start (_1) and end (_2) bounds bound from a form and
 * validated by data annotations. Its Search method concatenates those bounds into a
 * searchValueList parameter sequence whose order must match the comma-separated fieldNameList. The
 * attachment type entity maps to a dbo table and offers static builders for a paged listing and
 * for first, last, previous and next row navigation. Every command starts with the logged-in user
 * ID and session ID read from session state, with -1 as the fallback, and only the command text is
 * returned, leaving execution to the caller.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web; 
using System.Web.Mvc; 
using ErpWeb.Services.MyCode; 
using System.Globalization;

namespace ErpWeb.Services.Models

{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleOvernightParkingFee_Search
    {
        /// <summary>
        /// Properties ending in _1 are range starts and the matching _2 properties below are range
        /// ends, and Search sends each pair as consecutive values.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "VehicleOvernightParkingFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> VehicleOvernightParkingFK_1 { get; set; }
        [Display(Name = "CustomerFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> CustomerFK_1 { get; set; }
        /// <summary>
        /// Shown as currency with two decimals, also in edit fields, so 5 displays as 5.00.
        /// </summary>
        [Display(Name = "AmountDue"), DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]public Nullable<decimal> AmountDue_1 { get; set; }
        /// <summary>
        /// Dates display as day, abbreviated month and four-digit year, in both display and edit
        /// mode.
        /// </summary>
        [Display(Name = "DueDate"), DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]public Nullable<DateTime> DueDate_1 { get; set; }
        [Display(Name = "WebGUID")][MaxLength(50)]public string WebGUID_1 { get; set; }
        [Display(Name = "IsFullyPaid")]
        public Nullable<bool> IsFullyPaid_1 { get; set; }
        /// <summary>
        /// GenericCompare checks this end bound against EntryID_1 with GreaterThanOrEqual and
        /// reports the message when the end is below the start; the same check repeats for the
        /// other _2 ranges.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "VehicleOvernightParkingFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "VehicleOvernightParkingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public Nullable<int> VehicleOvernightParkingFK_2 { get; set; }
        [Display(Name = "CustomerFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public Nullable<int> CustomerFK_2 { get; set; }
        [Display(Name = "AmountDue"), DataType(DataType.Currency) ,DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true) ] [GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public Nullable<decimal> AmountDue_2 { get; set; }
        [Display(Name = "DueDate"), DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true) ] [GenericCompare(CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public Nullable<DateTime> DueDate_2 { get; set; }
        [Display(Name = "WebGUID")][MaxLength(50)]public string WebGUID_2 { get; set; }
        [Display(Name = "IsFullyPaid")]
        public Nullable<bool> IsFullyPaid_2 { get; set; }
        /// <summary>
        /// Procedure name placed after exec; the Bind exclusion on the class keeps model binding
        /// from filling it from request data.
        /// </summary>
        private string _SysDataSP = "sp_SelectData";
        public string SysDataSP
        {
            // The getter is private, so only this class's command builder reads the name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the exec text by position: each searchValueList slot lines up with one name in
        /// fieldNameList, so adding a field means adding both in the same place.
        /// </summary>
        public string Search()
        {
            // A Nullable int with no value gives an empty string from ToString, and that is what
            // valNull receives. Decimals use the invariant culture, so 12.5 is sent as 12.5 rather
            // than 12,5 under comma-decimal cultures. Date and WebGUID values follow the N prefix
            // with no quotes added here, and IsFullyPaid has neither prefix nor quotes, so their
            // quoting comes from what valNull returns.
            return "exec " + SysDataSP + " @loggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@loggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@fieldNameList=N'EntryID,EntryID,VehicleOvernightParkingFK,VehicleOvernightParkingFK,CustomerFK,CustomerFK,AmountDue,AmountDue,DueDate,DueDate,WebGUID,IsFullyPaid',@searchValueList=N'" + Utils.valNull(EntryID_1.ToString(), true) + "',@searchValueList1=N'" + Utils.valNull(EntryID_2.ToString(), true) + "',@searchValueList2=N'" + Utils.valNull(VehicleOvernightParkingFK_1.ToString(), true) + "',@searchValueList3=N'" + Utils.valNull(VehicleOvernightParkingFK_2.ToString(), true) + "',@searchValueList4=N'" + Utils.valNull(CustomerFK_1.ToString(), true) + "',@searchValueList5=N'" + Utils.valNull(CustomerFK_2.ToString(), true) + "',@searchValueList6=N'" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "',@searchValueList7=N'" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "',@searchValueList8=N" + Utils.valNull(Utils.ToDateString(DueDate_1)) + ",@searchValueList9=N" + Utils.valNull(Utils.ToDateString(DueDate_2)) + ",@searchValueList10=N" + Utils.valNull(WebGUID_1, false) + ",@searchValueList11=" + Utils.valNull(IsFullyPaid_1.ToString(), true);
        }
    }
}

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOvernightParkingFeeAAttachmentType", Schema = "dbo")]
    public partial class VehicleOvernightParkingFeeAAttachmentType
    {
        /// <summary>
        /// Identity key generated by the database; the regex limits posted values to digits.
        /// </summary>
        [Key][DatabaseGenerated(DatabaseGeneratedOption.Identity)][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Id")]public int EntryID { get; set; }
        /// <summary>
        /// Required name of up to 150 characters, and the only column the static builders filter
        /// on.
        /// </summary>
        [Required][MaxLength(150)][Display(Name = "Vehicle Overnight Parking Fee A Attachment Type Name")]public string VehicleOvernightParkingFeeAAttachmentTypeName { get; set; }
        [Required][Display(Name = "Required?")] public bool IsRequired { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Created By")]public Nullable<int> CreatedBy { get; set; }
        [DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode =true)][Display(Name = "Created On")]public Nullable<DateTime> CreatedOn { get; set; }
        [Display(Name = "Updated By")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> UpdatedBy { get; set; }
        [DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" ,ApplyFormatInEditMode=true)][Display(Name = "Updated On")]public Nullable<DateTime> UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so the value round-trips through edit forms.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Static, so one assignment changes the procedure name for every later call from any
        /// request in the application domain.
        /// </summary>
        private static string _SysDataSP = "sp_SelectData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text follows the N prefix with its quoting left to valNull's output, and
            // the integers are formatted with the invariant culture.
            return "exec " + SysDataSP + " @loggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@loggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@fieldNameList=N'VehicleOvernightParkingFeeAAttachmentTypeName',@searchValueList=N" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @loggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@loggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@fieldNameList=N'VehicleOvernightParkingFeeAAttachmentTypeName',@searchValueList=N" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Same command as RowFirst except that the id is sent as @idLast.
            return "exec " + SysDataSP + " @loggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@loggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@fieldNameList=N'VehicleOvernightParkingFeeAAttachmentTypeName',@searchValueList=N" + Utils.valNull(search) + ",@idLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Same command as RowFirst except that the id is sent as @idPrevious.
            return "exec " + SysDataSP + " @loggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@loggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@fieldNameList=N'VehicleOvernightParkingFeeAAttachmentTypeName',@searchValueList=N" + Utils.valNull(search) + ",@idPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @loggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@loggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@fieldNameList=N'VehicleOvernightParkingFeeAAttachmentTypeName',@searchValueList=N" + Utils.valNull(search) + ",@idNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleOvernightParkingFeeAAttachmentType_Search
    {
        /// <summary>
        /// Search form for attachment types, with _1 as start and _2 as end bounds, as in the fee
        /// search above.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "VehicleOvernightParkingFeeAAttachmentTypeName")][MaxLength(150)]public string VehicleOvernightParkingFeeAAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_1 { get; set; }
        /// <summary>
        /// Checked against EntryID_1 with GreaterThanOrEqual, so an end ID below the start fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "VehicleOvernightParkingFeeAAttachmentTypeName")][MaxLength(150)]public string VehicleOvernightParkingFeeAAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_2 { get; set; }
        /// <summary>
        /// A per-instance procedure name, unlike the static one on the entity, so changing it
        /// affects only this search object.
        /// </summary>
        private string _SysDataSP = "sp_SelectData";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Sends four values in the order of its four field names: EntryID start, EntryID end, the
        /// name and IsRequired.
        /// </summary>
        public string Search()
        {
            // The ID bounds are wrapped in N'...' here, the name is passed to valNull with false
            // and follows N with no added quotes, and IsRequired gets no prefix at all.
            return "exec " + SysDataSP + " @loggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@loggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@fieldNameList=N'EntryID,EntryID,VehicleOvernightParkingFeeAAttachmentTypeName,IsRequired',@searchValueList=N'" + Utils.valNull(EntryID_1.ToString(), true) + "',@searchValueList1=N'" + Utils.valNull(EntryID_2.ToString(), true) + "',@searchValueList2=N" + Utils.valNull(VehicleOvernightParkingFeeAAttachmentTypeName_1, false) + ",@searchValueList3=" + Utils.valNull(IsRequired_1.ToString(), true);
        }
    }
}
