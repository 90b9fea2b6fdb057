/*
 * Holds search criteria for vehicle plate number entries and turns them into the text of a SQL
 * SELECT. Numeric fields come in pairs, with the _1 value as a lower bound and the _2 value as an
 * upper bound. Text fields filter with LIKE on their _1 value. Search reads the filled properties,
 * the caller's session values and the SysDataSP column list, and returns the query as a string
 * without running it. A criterion left null adds no condition, so an empty model selects every
 * non-deleted row for the current session ID.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so the selected column list cannot come from posted form data
    /// and is set only by server code through its public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehiclePlateNumber_Search
    {
        /// <summary>
        /// The _1 properties are start values or text patterns, and each one maps to a single WHERE
        /// condition in Search when it is not null.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PlateNumberFull")]
        [MaxLength(50)]
        public string PlateNumberFull_1 { get; set; }

        [Display(Name = "IssuedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_1 { get; set; }

        [Display(Name = "FancyNumber")]
        [MaxLength(20)]
        public string FancyNumber_1 { get; set; }

        [Display(Name = "PlateNumberPrefix")]
        [MaxLength(10)]
        public string PlateNumberPrefix_1 { get; set; }

        [Display(Name = "PlateNumber")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlateNumber_1 { get; set; }

        [Display(Name = "PlateNumberSuffix")]
        [MaxLength(10)]
        public string PlateNumberSuffix_1 { get; set; }

        [Display(Name = "PlateLicenseTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlateLicenseTypeFK_1 { get; set; }

        /// <summary>
        /// Each numeric _2 property is an end value that GenericCompare checks against the matching
        /// _1 property with GreaterThanOrEqual. For example, EntryID_1 = 10 with EntryID_2 = 7
        /// fails validation with the end-value message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PlateNumberFull")]
        [MaxLength(50)]
        public string PlateNumberFull_2 { get; set; }

        [Display(Name = "IssuedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IssuedBy_2 { get; set; }

        [Display(Name = "FancyNumber")]
        [MaxLength(20)]
        public string FancyNumber_2 { get; set; }

        [Display(Name = "PlateNumberPrefix")]
        [MaxLength(10)]
        public string PlateNumberPrefix_2 { get; set; }

        [Display(Name = "PlateNumber")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlateNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlateNumber_2 { get; set; }

        [Display(Name = "PlateNumberSuffix")]
        [MaxLength(10)]
        public string PlateNumberSuffix_2 { get; set; }

        [Display(Name = "PlateLicenseTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlateLicenseTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlateLicenseTypeFK_2 { get; set; }

        /// <summary>
        /// The column list is spliced verbatim right after SELECT. The getter is private, so only
        /// Search reads it, and the default selects every column of alias a.
        /// </summary>
        public string SysDataSP { private get; set; } = "a.*\r\n";

        /// <summary>
        /// Builds the query by string concatenation. Conditions follow a fixed order and are joined
        /// with AND after the deleted and session filters.
        /// </summary>
        public string Search()
        {
            // Each __mirage_LastAction column repeats the same subquery: the first non-deleted log
            // row for this EntryID whose RowVersionX is at or above the row's own, in ascending
            // order. That gives the earliest log entry at or after the current version, and a row
            // with no such entry gets NULL. Numeric bounds pass through Utils.valNull with true
            // and text patterns with false. For example, EntryID_1 = 5 with EntryID_2 = null adds
            // only " AND a.[EntryID] >= " followed by valNull's output for "5".
            return "SELECT \r\n" + "\r\n" + SysDataSP + ",[dbo].udfGetEntryDisplayName2('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', null, DefaultNotFoundValue) as __EntryDisplayName\r\n" + "\r\n" + ", (SELECT TOP 1 t.TransactionID FROM Sys_Log_VehiclePlateNumber t WHERE t.deleted = 0 AND t.EntryID = a.EntryID AND t.RowVersionX >= a.RowVersionX ORDER BY t.RowVersionX Asc) __mirage_LastAction_TransactionID\r\n" + ", (SELECT TOP 1 t.LogAction   FROM Sys_Log_VehiclePlateNumber t WHERE t.deleted = 0 AND t.EntryID = a.EntryID AND t.RowVersionX >= a.RowVersionX ORDER BY t.RowVersionX Asc) __mirage_LastAction_LogAction\r\n" + ", (SELECT TOP 1 t.LogDate     FROM Sys_Log_VehiclePlateNumber t WHERE t.deleted = 0 AND t.EntryID = a.EntryID AND t.RowVersionX >= a.RowVersionX ORDER BY t.RowVersionX Asc) __mirage_LastAction_LogDate\r\n" + ", (SELECT TOP 1 t.LogUserFK  FROM Sys_Log_VehiclePlateNumber t WHERE t.deleted = 0 AND t.EntryID = a.EntryID AND t.RowVersionX >= a.RowVersionX ORDER BY t.RowVersionX Asc) __mirage_LastAction_LogUserFK\r\n" + ", (SELECT TOP 1 t.LogComputer FROM Sys_Log_VehiclePlateNumber t WHERE t.deleted = 0 AND t.EntryID = a.EntryID AND t.RowVersionX >= a.RowVersionX ORDER BY t.RowVersionX Asc) __mirage_LastAction_LogComputer\r\n" + ", (SELECT TOP 1 t.LogInfo     FROM Sys_Log_VehiclePlateNumber t WHERE t.deleted = 0 AND t.EntryID = a.EntryID AND t.RowVersionX >= a.RowVersionX ORDER BY t.RowVersionX Asc) __mirage_LastAction_LogInfo\r\n" + "\r\n" + "FROM [Sys_VehiclePlateNumber] AS a WITH (NOLOCK) \r\n" + "WHERE\r\n" + "\r\n" + "\r\n" + "a.deleted = 0\r\n" + "AND a.[SessionID] = " + Utils.GetSessionValue(Sessions.SessionID, "") + (EntryID_1 == null ? "" : " AND a.[EntryID] >= " + Utils.valNull((EntryID_1).ToString(), true)) + (EntryID_2 == null ? "" : " AND a.[EntryID] <= " + Utils.valNull((EntryID_2).ToString(), true)) + (PlateNumberFull_1 == null ? "" : " AND a.[PlateNumberFull] LIKE " + Utils.valNull((PlateNumberFull_1), false)) + (IssuedBy_1 == null ? "" : " AND a.[IssuedBy] >= " + Utils.valNull((IssuedBy_1).ToString(), true)) + (IssuedBy_2 == null ? "" : " AND a.[IssuedBy] <= " + Utils.valNull((IssuedBy_2).ToString(), true)) + (FancyNumber_1 == null ? "" : " AND a.[FancyNumber] LIKE " + Utils.valNull((FancyNumber_1), false)) + (PlateNumberPrefix_1 == null ? "" : " AND a.[PlateNumberPrefix] LIKE " + Utils.valNull((PlateNumberPrefix_1), false)) + (PlateNumber_1 == null ? "" : " AND a.[PlateNumber] >= " + Utils.valNull((PlateNumber_1).ToString(), true)) + (PlateNumber_2 == null ? "" : " AND a.[PlateNumber] <= " + Utils.valNull((PlateNumber_2).ToString(), true)) + (PlateNumberSuffix_1 == null ? "" : " AND a.[PlateNumberSuffix] LIKE " + Utils.valNull((PlateNumberSuffix_1), false)) + (PlateLicenseTypeFK_1 == null ? "" : " AND a.[PlateLicenseTypeFK] >= " + Utils.valNull((PlateLicenseTypeFK_1).ToString(), true)) + (PlateLicenseTypeFK_2 == null ? "" : " AND a.[PlateLicenseTypeFK] <= " + Utils.valNull((PlateLicenseTypeFK_2).ToString(), true));
        }
    }
}
