/*
 * Maps one row of tbCustomerAlert to a model that also serves as the edit form's view model, so
 * each column property carries both mapping and validation/display attributes. The parent Customer
 * and AlertType records are loaded lazily on first access through DTO queries and cached in
 * private fields. ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and
 * then escape or strip characters for their target. The static builders compose stored-procedure
 * call strings from SysDataSP plus the current session's user and session ids, so any change to
 * SysDataSP must happen before they run.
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
    /// <summary>
    /// This CustomerAlert class is used to map the database object CustomerAlert to an object in the code: https://learn.microsoft.com/en-us/ef/ef5/fluent/using-annotations-and-attributes-to-map.
    /// And this class is also used in all the Services' GUIs (MVC Controller + Views) where it will be used as a view model:
    /// https://forums.asp.net/t/1651146.aspx?Whats+a+ViewModel+and+why+do+use+them+
    /// This version is for all non-search GUIs.
    /// </summary>
    [
    Table("tbCustomerAlert", Schema = "dbo"),
    ]
    public class CustomerAlert
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? alert_type_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string alert_type_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? direct_loan_payment_schedule_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string direct_loan_payment_schedule_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? start_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? stop_date { get; set; }

        /// <summary>
        /// Identity key: the database assigns the value on insert, so a new, unsaved alert holds 0,
        /// which ToStringUrlParameters writes as an empty EntryID.
        /// </summary>
        [
            Display(Name = "Id"),
            Key,
            DatabaseGenerated(DatabaseGeneratedOption.Identity),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
        ]
        public int EntryID { get; set; }

        /// <summary>
        /// Required and tied to CustomerCustomerFK; a value below 1 makes that navigation property
        /// return null and drops the CustomerFK segment from ToStringUrlParameters.
        /// </summary>
        [
            Display(Name = "Customer"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            Required,
            ForeignKey(nameof(CustomerCustomerFK)),
        ]
        public int CustomerFK { get; set; }

        [
            Display(Name = "Alert Type"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            Required
        ]
        public int AlertTypeFK { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode means the edit form also shows and posts the date as day,
        /// abbreviated month name and four-digit year, not only the display view.
        /// </summary>
        [
            Display(Name = "Date Raised"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true),
            Required
        ]
        public DateTime DateRaised { get; set; }

        [
            Display(Name = "Date Cleared"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true)
        ]
        public DateTime? DateCleared { get; set; }

        /// <summary>
        /// AllowHtml lets MVC request validation accept markup posted in this field; the text is
        /// then carried as entered into ToStringUrlParameters.
        /// </summary>
        [
            Display(Name = "Alert Details"),
            DataType(DataType.MultilineText),
            MaxLength(2000),
            AllowHtml
        ]
        public string AlertDetails { get; set; }

        [
            Display(Name = "Created By"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
        ]
        public int? CreatedBy { get; set; }

        [
            Display(Name = "Created On"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true)
        ]
        public DateTime? CreatedOn { get; set; }

        [
            Display(Name = "Updated By"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
        ]
        public int? UpdatedBy { get; set; }

        [
            Display(Name = "Updated On"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true)
        ]
        public DateTime? UpdatedOn { get; set; }

        [
            Display(Name = "Deleted?"),
            Required
        ]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the row version in the form so it is posted back unchanged with an
        /// edit.
        /// </summary>
        [
            Display(Name = "Sys Row Version"),
            HiddenInput
        ]
        public long SysRowVersion { get; set; }

        [
            Display(Name = "Sys Ref"),
            MaxLength(150)
        ]
        public string SysRef { get; set; }

        /// <summary>
        /// _ModelName follows the class name through nameof, while _TableName is a literal that has
        /// to be kept equal to the Table attribute by hand if either is renamed.
        /// </summary>
        public string _ModelName => nameof(CustomerAlert);
        public string _TableName => "tbCustomerAlert";
        /// <summary>
        /// Used to reference the alias 'Master'. Used in ORDER BY so as to have a secondary sort order to be only EntryID.
        /// </summary>
        public string _SelectSQL => "`Master`.EntryID";

        /// <inheritdoc cref="ToStringJson(bool)"/>
        public override string ToString() => ToStringUrlParameters().Replace("\r\n", Environment.NewLine).Replace(@"""", "&#34;").Replace(";", "");

        /// <inheritdoc cref="ToStringUrlParameters(bool)"/>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("\r\n", Environment.NewLine).Replace(@"""", "&#34;").Replace(@"%", "%25").Replace(@"&", "%26").Replace(@"+", "%2B");

        /// <summary>
        /// Builds a string containing all the column names and values, together in one string, separated by & like a URL.
        /// </summary>
        /// <param name="withParents">If you set this to true, the full parent objects will be included, if false only their primary keys will be included.</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Pairs are appended in fixed column order, and nullable columns still emit their key
            // with an empty value, so the same keys appear for every row whatever is filled in.
            var s = "";
            
            // EntryID is always first and has no leading '&'; an unsaved row with 0 gives
            // 'EntryID='.
            s += $"EntryID={(EntryID < 1 ? "" : EntryID.ToString())}";

            // The conditional binds looser than +, so when the key is below 1 the whole
            // '&CustomerFK=…' segment is left out rather than emitted empty. With withParents true
            // the loaded Customer's own parameter string is nested here, which can trigger a
            // database lookup; with CustomerFK 5 and no parents the segment is '&CustomerFK=5'.
            s += CustomerFK < 1 ? "" : $"&" +
                $"{nameof(CustomerFK)}={(withParents ? CustomerCustomerFK.ToStringUrlParameters(withParents) : CustomerFK.ToString())}";

            s += AlertTypeFK < 1 ? "" : $"&" +
                $"{nameof(AlertTypeFK)}={(withParents ? AlertTypeAlertTypeFK.ToStringUrlParameters(withParents) : AlertTypeFK.ToString())}";

            // The dates use DateTime.ToString with the current culture, so this text depends on
            // the server's culture settings, unlike the fixed format used by the form.
            s += $"&DateRaised={DateRaised.ToString()}";

            s += $"&DateCleared={( ! DateCleared.HasValue ? "" : DateCleared.ToString())}";

            s += $"&AlertDetails={(string.IsNullOrEmpty(AlertDetails) ? "" : AlertDetails)}";

            s += $"&CreatedBy={(!CreatedBy.HasValue ? "" : CreatedBy.ToString())}";

            s += $"&CreatedOn={(!CreatedOn.HasValue ? "" : CreatedOn.ToString())}";

            s += $"&UpdatedBy={(!UpdatedBy.HasValue ? "" : UpdatedBy.ToString())}";

            s += $"&UpdatedOn={(!UpdatedOn.HasValue ? "" : UpdatedOn.ToString())}";

            // IsDeleted is written with the bool's ToString, and its separator is ';.' rather than
            // '&'.
            s += $";.IsDeleted={IsDeleted}";

            s += $"&SysRowVersion={SysRowVersion}";

            s += $"&SysRef={(string.IsNullOrEmpty(SysRef) ? "" : SysRef)}";
            
            // The trailing ';' closes the record; ToString and ToStringUrl both remove every ';'
            // from the result.
            s += ";";

            return s;
        }
        
        /// <summary>
        /// Builds a string containing all the column names and values, together as a Url for reading objects via Api.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace(";", "").Replace(".IsDeleted=false", "").Replace("&", "");

        
        /// <summary>
        /// Returns null without a query when CustomerFK is below 1; otherwise the first Customer
        /// from DTO.Customer_X is stored in _CustomerCustomerFK and reused, so changing CustomerFK
        /// after the first read keeps returning the earlier Customer. A null lookup result is not
        /// stored, so each later read queries again.
        /// </summary>
        [
            InverseProperty(nameof(Customer.CustomerAlertCustomerFKs)),
            ForeignKey(nameof(CustomerFK))
        ]
        public virtual Customer CustomerCustomerFK => CustomerFK < 1 ? null : 
            (_CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(Constants.AndEntryIDEquals + CustomerFK.ToString()).FirstOrDefault()));
        
        /// <summary>
        /// Same lazy, cached pattern as CustomerCustomerFK, but the filter prefix passed to
        /// DTO.AlertType_X is Constants.WhereEntryId rather than Constants.AndEntryIDEquals.
        /// </summary>
        [
            InverseProperty(nameof(AlertType.CustomerAlertAlertTypeFKs)),
            ForeignKey(nameof(AlertTypeFK))
        ]
        public virtual AlertType AlertTypeAlertTypeFK => AlertTypeFK < 1 ? null : 
               (_AlertTypeAlertTypeFK ?? (_AlertTypeAlertTypeFK = DTO.AlertType_X(Constants.WhereEntryId + AlertTypeFK.ToString()).FirstOrDefault()));
        

        /// <summary>
        /// Backing caches for the two navigation properties; null means not loaded yet or not
        /// found.
        /// </summary>
        private Customer _CustomerCustomerFK;
        private AlertType _AlertTypeAlertTypeFK;
        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure name prefix for every call string
        /// this class builds in the process; only the setter is public.
        /// </summary>
        private static string _SysDataSP = "SPCustomerAlert";
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        /// <summary>
        /// Returns the SQL statement needed to get a page of &lt;CustomerAlert&gt;s.
        /// </summary>
        /// <param name="search">Filter clauses, e.g. <code>Constants.AndEntryIDEquals + id.ToString()</code></param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "call " + SysDataSP + "_ALL('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" 
            + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";

        /// <summary>
        /// Each Row builder produces 'call ' + SysDataSP + its suffix, with the session user id and
        /// session id quoted as the first two arguments, the search filter passed through
        /// Utils.valNull, and id last in invariant-culture form; with the default SysDataSP and id
        /// 42 this is a call to SPCustomerAlert_RowFirst ending in ',42)'.
        /// </summary>
        public static string RowFirst(int id, string search = "") => "call " + SysDataSP + "_RowFirst('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" 
            + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";

        public static string RowLast(int id, string search = "") => "call " + SysDataSP + "_RowLast('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" 
            + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";

        public static string RowPrevious(int id, string search = "") => "call " + SysDataSP + "_RowPrevious('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" 
            + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";

        public static string RowNext(int id, string search = "") => "call " + SysDataSP + "_RowNext('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" 
            + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
    }
}
