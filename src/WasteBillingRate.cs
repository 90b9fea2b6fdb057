/*
 * Maps one row of tbWasteBillingRate, a bill rate tied to a street address and a property usage,
 * with start and end dates, an optional occupant limit and frequency, audit columns, a deleted
 * flag and a row version. Instances render themselves as URL-style key=value strings, from which
 * ToString, ToStringUrl and ToStringJson are derived by character replacement. The three parent
 * rows are read lazily through DTO query helpers on first access and cached in private fields. The
 * static builders return "exec" command text for the stored procedure named in SysDataSP, which
 * must be assigned before any of them is called, and pass the current session's user and session
 * id.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Security.Claims;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
#pragma warning disable IDE1006  // NamingStyle    

    [Table("tbWasteBillingRate", Schema = "dbo")]
    public partial class WasteBillingRate
    {
        // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
        public enum Field
        {
            EntryID,
            AddressStreetFk,
            PropertyUsageFK,
            MaximumOccupants,
            BillRate,
            StartDate,
            EndDate,
            FrequencyFK,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion,
            SysRef
        }
        #region Fields...

        /// <summary>
        /// DebuggerBrowsable(Never) hides each of these fields from the debugger's variable
        /// windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AddressStreetFk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PropertyUsageFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MaximumOccupants;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _BillRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _StartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _EndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyFK;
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
        /// Caches for the lazily loaded parent rows; null means not loaded yet, and also means the
        /// last lookup found no row, in which case the next access queries again.
        /// </summary>
        private AddressStreet _AddressStreetAddressStreetFk;
        private PropertyUsage _PropertyUsagePropertyUsageFK;
        private Frequency _FrequencyFrequencyFK;
        #endregion

        #region Model Properties/Route  

        /// <summary>
        /// Read by ToStringJson, which removes every occurrence of this text from its output.
        /// </summary>
        public string _ModelName // return the Model Name (this partial class name)
        {
            get { return "WasteBillingRate"; }
        }
        public string _TableName // return the EF table name from the EF Schema Annotation at the top of this class
        {
            get { return "tbWasteBillingRate"; }
        }
        /// <summary>
        /// Command text for the procedure call with no parameters, unlike the SysDataSP builders
        /// below.
        /// </summary>
        public string _SelectSQL
        {
            get { return "exec msspWasteBillingRate5"; }
        }
        /// <summary>
        /// Drops '/', '?' and '&amp;' from the parent-free parameter string, so pairs run together:
        /// EntryID 5 and AddressStreetFk 3 give "EntryID=5AddressStreetFk=3" followed by the rest.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("/", "").Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so parent rows are loaded and embedded. '=' becomes
        /// ':' and '&amp;' becomes ", ", so "/?EntryID=5&amp;" turns into "EntryID:5, ". Nested
        /// parent strings pass through the same replacements.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("/", "").Replace("?", "").Replace("=", ":").Replace("&", ", ")
                .Replace(_ModelName, "");
        }

        /// <summary>
        /// A segment is left out when its key is below 1, its nullable is empty, BillRate is zero
        /// or SysRef is null or empty. StartDate, IsDeleted and SysRowVersion are always written.
        /// The '&amp;' after EntryID, MaximumOccupants, BillRate, EndDate and the four audit
        /// columns is appended whether or not the segment was written, while foreign-key and SysRef
        /// segments carry their own '&amp;'. With withParents true, a foreign key is replaced by
        /// the parent's own parameter string, which triggers the lazy load. Dates use the current
        /// culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            String path = "/"
                    + (EntryID < 1 ? "" : "?EntryID=" + EntryID.ToString()) + "&"
                    + (AddressStreetFk < 1 ? "" : withParents ? "AddressStreet" + "=" + AddressStreetAddressStreetFk.ToStringUrlParameters(withParents) + "&" : "AddressStreetFk=" + AddressStreetFk.ToString() + "&")
                    + (PropertyUsageFK < 1 ? "" : withParents ? "PropertyUsage" + "=" + PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + "&" : "PropertyUsageFK=" + PropertyUsageFK.ToString() + "&")
                    + (!MaximumOccupants.HasValue ? "" : "MaximumOccupants=" + MaximumOccupants.ToString()) + "&"
                    + (BillRate == 0 ? "" : "BillRate=" + BillRate.ToString()) + "&"
                    + "StartDate=" + StartDate.ToString() + "&"
                    + (!EndDate.HasValue ? "" : "EndDate=" + EndDate.ToString()) + "&"
                    + (!FrequencyFK.HasValue ? "" : withParents ? "Frequency" + "=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&" : "FrequencyFK=" + FrequencyFK.ToString() + "&")
                    + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString()) + "&"
                    + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString()) + "&"
                    + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString()) + "&"
                    + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString()) + "&"
                    + "IsDeleted=" + IsDeleted.ToString() + "&"
                    + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + ""
                    ;
            return path;
        }
        /// <summary>
        /// Gives the same text as ToString, using the same three removals.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                        .Replace("/", "")
                        .Replace("?", "")
                        .Replace("&", "")
                        ;
        }
        #endregion


        #region Public Virtuals

        /// <summary>
        /// EF mapping: AddressStreetFk is the foreign-key column, and the parent's collection is
        /// WasteBillingRateAddressStreetFks.
        /// </summary>
        [InverseProperty("WasteBillingRateAddressStreetFks")]
        [ForeignKey("AddressStreetFk")]
        public virtual AddressStreet AddressStreetAddressStreetFk
        {  // read-only
            get
            {
                // A key below 1 means no parent, so no query is made.
                if (AddressStreetFk < 1)
                    return null;
                // The first access runs the query through DTO.AddressStreet_X and keeps its first
                // row. Changing AddressStreetFk later does not clear the cached row.
                if (_AddressStreetAddressStreetFk == null)
                    _AddressStreetAddressStreetFk = (DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + AddressStreetFk.ToString())).FirstOrDefault();
                return _AddressStreetAddressStreetFk;
            }
        }

        /// <summary>
        /// Same loading pattern as AddressStreetAddressStreetFk, keyed on PropertyUsageFK and
        /// reading tbPropertyUsage.
        /// </summary>
        [ForeignKey("PropertyUsageFK")]
        [InverseProperty("WasteBillingRatePropertyUsageFKs")]
        public virtual PropertyUsage PropertyUsagePropertyUsageFK
        {  // read-only
            get
            {
                if (PropertyUsageFK < 1)
                    return null;
                if (_PropertyUsagePropertyUsageFK == null)
                    _PropertyUsagePropertyUsageFK = (DTO.PropertyUsage_X("SELECT * FROM tbPropertyUsage WHERE EntryID=" + PropertyUsageFK.ToString())).FirstOrDefault();
                return _PropertyUsagePropertyUsageFK;
            }
        }

        /// <summary>
        /// FrequencyFK is nullable, so the guard tests for null rather than for a value below 1. A
        /// key of 0 still runs the query, with EntryID=0.
        /// </summary>
        [ForeignKey("FrequencyFK")]
        [InverseProperty("WasteBillingRateFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK
        {  // read-only
            get
            {
                if (FrequencyFK == null)
                    return null;
                // As with the other parents, the cached row is kept after FrequencyFK changes.
                if (_FrequencyFrequencyFK == null)
                    _FrequencyFrequencyFK = (DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + FrequencyFK.ToString())).FirstOrDefault();
                return _FrequencyFrequencyFK;
            }
        }

        #endregion

        /// <summary>
        /// Pipe-delimited list of form and field metadata names. Each name, including the last, is
        /// followed by '|', so splitting on '|' yields a trailing empty entry.
        /// </summary>
        private static string _sysModelFormProperties = "EntryID|AccessLevel|SysModelName|SysModelFormProperties|SysModelFormBuild|SysModelField|SysModelFieldProperties|SysModelFieldID|SysModelFieldLabel|SysModelFieldHint|SysModelFieldFormView|SysModelFieldDataView|"
+ "SysModelFieldInputFormat|SysModelFieldInputMask|SysModelFieldDisplayFormat|SysModelFieldDisplayMask|SysModelFieldFormSelectSelect2|SysModelFieldAutoCompleteSP|SysModelFieldSelectTable|SysModelFieldCascadeControl|SysModelFieldCascadeParameter|SysModelFieldRegularExpression|"
+ "SysModelFieldRequired|SysModelFieldRequiredMessage|SysModelFieldMinValue|SysModelFieldMinValueMessage|SysModelFieldMaxValue|SysModelFieldMaxValueMessage|SysModelFieldMinLength|SysModelFieldMinLengthMessage|SysModelFieldMaxLength|SysModelFieldMaxLengthMessage|"
+ "SysModelFieldTabOrder|SysModelFieldStyle|SysModelFieldClass|SysModelFieldGroup|SysModelFieldGroupLabel|SysModelFieldGroupLayoutTable|SysModelFieldGroupStyle|SysModelFieldGroupClass|SysKey|ParentKeyFK|ParentKey|"
+ "ParentKeyPropertyNameFK|ParentKeyPropertyName|SysLanguageFK|";


        #region AllRows, and selected Row

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                    + ", @i_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                    ;
        }
        // The form CRUD.WasteBillingRate.cs calls with a condition of its own: the page of ALL, then the condition, as its sibling
        // WasteBillingRateAll(rowCount, columnName, ...) writes it.
        public static String ALL(String search, int pageNo, int pageSize, String where)
        {
            // A condition that CRUD.IsFilterCondition rejects stops the build with a plain
            // Exception before any text is returned.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            // The condition follows the complete exec text after " WHERE ".
            return ALL(search, pageNo, pageSize) + " WHERE " + where;
        }
        public static String RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same parameter list as RowFirst around the given id.
        /// </summary>
        public static String RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same parameter list as RowFirst around the given id.
        /// </summary>
        public static String RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same parameter list as RowFirst around the given id.
        /// </summary>
        public static String RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressStreetFk { get; set; }
        /// <summary>
        /// A zero rate is left out of the parameter string.
        /// </summary>
        public decimal BillRate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Null leaves EndDate out of the parameter string.
        /// </summary>
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Values below 1 count as "no row" in the parameter string, so a new unsaved instance
        /// writes no EntryID segment.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Null means no frequency. FrequencyFrequencyFK then returns null without a query.
        /// </summary>
        public int? FrequencyFK { get; set; }
        public bool IsDeleted { get; set; }
        public int? MaximumOccupants { get; set; }
        /// <summary>
        /// Like AddressStreetFk, a value below 1 means no parent and suppresses both the lookup and
        /// the segment.
        /// </summary>
        public int PropertyUsageFK { get; set; }
        public DateTime StartDate { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the parameter string, including zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
#pragma warning restore IDE1006  // NamingStyle         
}
