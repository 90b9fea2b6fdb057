/*
 * Maps one row of table dbo.tbLucRate, which holds a rate per square meter tied to a street, a
 * property usage and an optional frequency over a start date and an optional end date. It also
 * builds the text of stored-procedure calls that read those rows. Plain properties hold the column
 * values, and the three parent properties use those key values to fetch and cache the related
 * record through DTO on first read. All the string helpers start from ToStringUrlParameters and
 * rewrite its separators, so a change to its format reaches every other form. LucRate_Search turns
 * optional paired criteria into one EXEC call on the same procedure.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Business Class for LucRate
    /// </summary>
	[Table("tbLucRate", Schema = "dbo")]
    public partial class LucRate
    {
        public string _ModelName { get { return "LucRate"; } }
        public string _TableName { get { return "tbLucRate"; } }
        /// <summary>
        /// Fixed query text over the table's columns, returned as is with no filter or paging.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [ID], [AddressStreetFk], [PropertyUsageFK], [RatePerSquareMeter], [StartDate], [EndDate], [FrequencyFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion],[SysRef] FROM [dbo].[tbLucRate]"; } }

        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AddressStreetFk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PropertyUsageFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _RatePerSquareMeter;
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
        private string _SysRef;

        private AddressStreet _AddressStreetAddressStreetFk;
        private PropertyUsage _PropertyUsagePropertyUsageFK;
        private Frequency _FrequencyFrequencyFK;
        /// <summary>
        /// Holds the database name placed before ".[dbo].[spLucRate]" in every generated EXEC,
        /// reached through the static SysDataSP property.
        /// </summary>
        private static string _SysDataSP = "SysDataSP";
        #endregion Fields

        #region Helpers
        public override string ToString()
        {
            // The leading "?" is removed and every "&" becomes "?", so
            // "?EntryID=5&&AddressStreetFk=3&" turns into "EntryID=5??AddressStreetFk=3?". Parents
            // are not loaded because withParents is false.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Applies the same rewriting as ToString, then drops every "=" and lowercases the
            // literal NULL. Because withParents defaults to true, each parent is read through its
            // lazy property and nested after "new ".
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("=", "").Replace("NULL", "null").Replace("&#39;", "");
        }
        /// <summary>
        /// Writes fields in a fixed column order as "&amp;Name=value&amp;", so neighbouring fields
        /// are joined by "&amp;&amp;", and the string always ends with "&amp;EOF=1". Keys below 1,
        /// or without a value, are left out entirely, while audit fields without a value keep their
        /// name with an empty value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID of 0 or below is written as "null" rather than as its number.
            String url = "?EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "null&");
            // A key below 1 adds nothing. With withParents, the street's own full parameter
            // string, including its "?" and EOF marker, is nested after "new ", which reads
            // AddressStreetAddressStreetFk and may query the database.
            url += (AddressStreetFk < 1 ? ""
                : withParents ? ("&AddressStreetFk=new " + AddressStreetAddressStreetFk.ToStringUrlParameters(withParents) + "&")
                : ("&AddressStreetFk=" + AddressStreetFk.ToString() + "&"));

            url += (PropertyUsageFK < 1 ? ""
                : withParents ? ("&PropertyUsageFK=new " + PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + "&")
                : ("&PropertyUsageFK=" + PropertyUsageFK.ToString() + "&"));

            // Decimal and date values use the current culture's ToString, so separators and date
            // layout follow the thread culture.
            url += "&RatePerSquareMeter=" + RatePerSquareMeter.ToString() + "&";

            url += "&StartDate=" + StartDate.ToString() + "&";

            // A missing EndDate writes "null" with no closing "&", so the next field follows with
            // a single "&", as in "&EndDate=null&FrequencyFK=".
            url += "&EndDate=" + (!EndDate.HasValue ? "null" : (EndDate.ToString() + "&"));

            // Checked by HasValue only, so a FrequencyFK of 0 is still written, unlike the two
            // keys above, which must be at least 1.
            url += (!FrequencyFK.HasValue ? "" : withParents ? ("&FrequencyFK=new " + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&")
                : "&FrequencyFK=" + FrequencyFK.ToString() + "&");

            // A missing value leaves "&CreatedBy=" with an empty value, followed by a single "&"
            // before the next field; the three audit fields below behave the same way.
            url += "&CreatedBy=" + (!CreatedBy.HasValue ? "" : (CreatedBy.ToString() + "&"));

            url += "&CreatedOn=" + (!CreatedOn.HasValue ? "" : (CreatedOn.ToString() + "&"));

            url += "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : (UpdatedBy.ToString() + "&"));

            url += "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : (UpdatedOn.ToString() + "&"));

            url += "&IsDeleted=" + IsDeleted.ToString() + "&";

            url += "&SysRowVersion=" + SysRowVersion.ToString() + "&";

            url += "&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : (SysRef) + "&");

            url += "&EOF=1";
            return url;
        }
        public string ToStringUrl()
        {
            // Removes "?", the "EOF=1" marker and every "&", so the fields run together with no
            // separator, as in "EntryID=5AddressStreetFk=3RatePerSquareMeter=".
            return ToStringUrlParameters(false).Replace("?", "").Replace("EOF=1", "").Replace("&", "");
        }
        #endregion Helpers

        #region Properties
        /// <summary>
        /// Reads the street row only when nothing is cached and the key is at least 1, keeping the
        /// first match or null. The loaded object is returned on later reads, and a key below 1
        /// returns null whatever is cached.
        /// </summary>
        [ForeignKey("AddressStreetFk")]
        [InverseProperty("LucRateAddressStreetFks")]
        public virtual AddressStreet AddressStreetAddressStreetFk
        {
            get
            {
                if (_AddressStreetAddressStreetFk == null && AddressStreetFk >= 1)
                {
                    // FirstOrDefault gives null when no row matches, and a cached null lets the
                    // next read query again.
                    _AddressStreetAddressStreetFk = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + AddressStreetFk.ToString()).FirstOrDefault();
                }
                return AddressStreetFk >= 1 ? _AddressStreetAddressStreetFk : null;
            }
        }

        /// <summary>
        /// Uses the same lazy read and cache as the street property, against tbPropertyUsage.
        /// </summary>
        [ForeignKey("PropertyUsageFK")]
        [InverseProperty("LucRatePropertyUsageFKs")]
        public virtual PropertyUsage PropertyUsagePropertyUsageFK
        {
            get
            {
                if (_PropertyUsagePropertyUsageFK == null && PropertyUsageFK >= 1)
                {
                    _PropertyUsagePropertyUsageFK = DTO.PropertyUsage_X("SELECT * FROM tbPropertyUsage WHERE EntryID=" + PropertyUsageFK.ToString()).FirstOrDefault();
                }
                return PropertyUsageFK >= 1 ? _PropertyUsagePropertyUsageFK : null;
            }
        }

        /// <summary>
        /// Loads only when FrequencyFK has a value, without the at-least-1 test of the other keys,
        /// so a key of 0 still issues a query. A missing key returns null.
        /// </summary>
        [ForeignKey("FrequencyFK")]
        [InverseProperty("LucRateFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            {
                if (_FrequencyFrequencyFK == null && FrequencyFK != null && FrequencyFK.HasValue)
                {
                    _FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + FrequencyFK.ToString()).FirstOrDefault();
                }
                return FrequencyFK.HasValue ? _FrequencyFrequencyFK : null;
            }
        }

        #endregion Properties
        #region DTO Procedures
        /// <summary>
        /// Only returns SQL text; the caller executes it. The user and session ids come from
        /// Utils.GetSessionValue with "1" as its second argument, and the paging numbers use the
        /// invariant culture so they stay plain digits.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".[dbo].[spLucRate] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + " , @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Matches ALL but without paging. RowFirst, RowLast, RowPrevious and RowNext differ only
        /// in the parameter name that carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spLucRate] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @FirstRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spLucRate] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @LastRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spLucRate] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @PreviousRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spLucRate] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @NextRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal AmountPerSquareUnit { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// LocationTypeFK, OccupantStatusFL and AmountPerSquareUnit are auto-properties that appear
        /// neither in _SelectSQL nor in the parameter string, so they never show in ToString,
        /// ToStringJson or ToStringUrl.
        /// </summary>
        public int LocationTypeFK { get; set; }
        public int OccupantStatusFL { get; set; }
        /// <summary>
        /// Static, so one assignment changes the database name used by ALL and every Row method for
        /// all instances.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressStreetFk { get { return _AddressStreetFk; } set { _AddressStreetFk = value; } }
        public DateTime? EndDate { get { return _EndDate; } set { _EndDate = value; } }
        public int? FrequencyFK { get { return _FrequencyFK; } set { _FrequencyFK = value; } }
        public int PropertyUsageFK { get { return _PropertyUsageFK; } set { _PropertyUsageFK = value; } }
        public decimal RatePerSquareMeter { get { return _RatePerSquareMeter; } set { _RatePerSquareMeter = value; } }
        public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
    }
    public partial class LucRate_Search
    {
        public LucRate_Search() { }

        #region Fields

        /// <summary>
        /// Each criterion is held as a nullable pair with suffixes 1 and 2; a null member is not
        /// sent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetFk1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetFk2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PropertyUsageFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PropertyUsageFK2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RatePerSquareMeter1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RatePerSquareMeter2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _EndDate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _EndDate2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyFK2;

        /// <summary>
        /// An instance field, separate from the static value on LucRate.
        /// </summary>
        private string _SysDataSP = "SysDataSP";

        #endregion Fields

        #region Search sql 

        /// <summary>
        /// A bound is appended as its named parameter only when it holds a value, so a fresh
        /// LucRate_Search yields just the user and session parameters. Integer and decimal bounds
        /// go through Utils.valNull with true, and decimals are formatted in the invariant culture
        /// so 12.5 stays "12.5". Date bounds pass through Utils.ToDateString first.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + ".[dbo].[spLucRate] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))

                + (EntryID_1.HasValue ? ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true) : "")

                + (AddressStreetFk_1.HasValue ? ", @AddressStreetFk1=" + Utils.valNull(AddressStreetFk_1.ToString(), true) : "")
                + (AddressStreetFk_2.HasValue ? ", @AddressStreetFk2=" + Utils.valNull(AddressStreetFk_2.ToString(), true) : "")

                + (PropertyUsageFK_1.HasValue ? ", @PropertyUsageFK1=" + Utils.valNull(PropertyUsageFK_1.ToString(), true) : "")
                + (PropertyUsageFK_2.HasValue ? ", @PropertyUsageFK2=" + Utils.valNull(PropertyUsageFK_2.ToString(), true) : "")

                + (RatePerSquareMeter_1.HasValue ? ", @RatePerSquareMeter1=" + Utils.valNull(RatePerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (RatePerSquareMeter_2.HasValue ? ", @RatePerSquareMeter2=" + Utils.valNull(RatePerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

                + (StartDate_1.HasValue ? ", @StartDate1=" + Utils.valNull(Utils.ToDateString(StartDate_1)) : "")
                + (StartDate_2.HasValue ? ", @StartDate2=" + Utils.valNull(Utils.ToDateString(StartDate_2)) : "")

                + (EndDate_1.HasValue ? ", @EndDate1=" + Utils.valNull(Utils.ToDateString(EndDate_1)) : "")
                + (EndDate_2.HasValue ? ", @EndDate2=" + Utils.valNull(Utils.ToDateString(EndDate_2)) : "")

                + (FrequencyFK_1.HasValue ? ", @FrequencyFK1=" + Utils.valNull(FrequencyFK_1.ToString(), true) : "")
                + (FrequencyFK_2.HasValue ? ", @FrequencyFK2=" + Utils.valNull(FrequencyFK_2.ToString(), true) : "")

;
        }

        #endregion Search sql 
    }
}
