/*
 * Maps a customer's occupancy of an address location, with a start date, an optional end date and
 * an optional property usage. Three navigation properties fetch the parent location, the customer
 * and the property usage through DTO lookups on first access, then cache them in private fields.
 * ToStringUrlParameters is the shared serializer. With withParents it nests each parent's own
 * serialized output, which triggers those lookups. The static builders return EXEC text with named
 * parameters and execute nothing.
 */
using System.Linq;
using System;

using SD = System.Diagnostics;
using SDA = System.ComponentModel.DataAnnotations;
using SDAS = System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [SDAS.Table("tbAddressLocationOccupant", Schema = "dbo")]
    public partial class AddressLocationOccupant
    {
        /// <summary>
        /// These backing fields are hidden from debugger variable windows.
        /// </summary>
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int _AddressLocationFK;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int _CustomerFK;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private DateTime _StartDate;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private DateTime? _EndDate;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int? _PropertyUsageFK;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// These caches stay null when a lookup finds no row, so the next access queries again.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;
        private Customer _CustomerCustomerFK;
        private PropertyUsage _PropertyUsagePropertyUsageFK;

        /// <summary>
        /// Holds a SELECT that formats both dates as 'yyyy-MM-dd' text. Unlike _SelectSQL, it
        /// leaves the column names unqualified.
        /// </summary>
        private static string _SysDataSP = @"SELECT EntryID, AddressLocationFK, CustomerFK,  FORMAT(StartDate, 'yyyy-MM-dd') StartDate, FORMAT(EndDate, 'yyyy-MM-dd') EndDate, PropertyUsageFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM [tbAddressLocationOccupant]";

        public string _ModelName
        {
            get { return "AddressLocationOccupant"; }
        }
        public string _TableName
        {
            get { return "[tbAddressLocationOccupant]"; }
        }
        public string _SelectSQL
        {
            // FORMAT yields NULL for a NULL EndDate, so an open-ended occupancy keeps an empty end
            // date.
            get { return @"SELECT tbAddressLocationOccupant.EntryID, tbAddressLocationOccupant.AddressLocationFK, tbAddressLocationOccupant.CustomerFK, FORMAT(tbAddressLocationOccupant.StartDate, 'yyyy-MM-dd') StartDate, FORMAT(tbAddressLocationOccupant.EndDate, 'yyyy-MM-dd') EndDate, tbAddressLocationOccupant.PropertyUsageFK, tbAddressLocationOccupant.CreatedBy, tbAddressLocationOccupant.CreatedOn, tbAddressLocationOccupant.UpdatedBy, tbAddressLocationOccupant.UpdatedOn, tbAddressLocationOccupant.IsDeleted, tbAddressLocationOccupant.SysRowVersion, tbAddressLocationOccupant.SysRef FROM tbAddressLocationOccupant"; }
        }

        public override string ToString() {
            return ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true) {
                return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "").Replace("=", ": ").Replace("\"", "'").Replace("}", "} ");
        }

        /// <summary>
        /// Foreign keys below 1, or a null PropertyUsageFK, are left out. With withParents, the key
        /// is renamed to the navigation property and its value is that parent's serialized string.
        /// StartDate is always written, and a null EndDate or audit field gives an empty value.
        /// Dates use the default DateTime text of the current culture, not the yyyy-MM-dd used by
        /// the SQL. Example with EntryID 9, AddressLocationFK 3, CustomerFK 0 and withParents
        /// false: '?EntryID=9&amp;AddressLocationFK=3&amp;StartDate=...'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            +"EntryID="+(EntryID >= 1 ? EntryID.ToString():"0") + "&"
            + (AddressLocationFK < 1 ? "" : (withParents ? "AddressLocationAddressLocationFK=" +AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK="+ AddressLocationFK + "&"))
            + (CustomerFK < 1 ? "" : (withParents ? "CustomerCustomerFK=" +CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK="+ CustomerFK + "&"))
            + "StartDate="+StartDate + "&"
            + (!EndDate.HasValue ? "EndDate=&" : "EndDate="+EndDate + "&")
            + (!PropertyUsageFK.HasValue ? "" : (withParents ? "PropertyUsagePropertyUsageFK=" +PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + "&" : "PropertyUsageFK="+PropertyUsageFK + "&"))
            + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy="+CreatedBy + "&")
            + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn="+CreatedOn + "&")
            + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy="+UpdatedBy + "&")
            + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn="+UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef="+ SysRef + "&");
        }

        /// <summary>
        /// Drops '?' and every '&amp;', so the pairs are joined with no separators.
        /// </summary>
        public string ToStringUrl(){
            return ToStringUrlParameters().Replace("?","").Replace("&","");
        }


        [SDAS.ForeignKey("AddressLocationFK")]
        [SDAS.InverseProperty("AddressLocationOccupantAddressLocationFKs")]

        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            // Returns null for keys below 1 without a query. Otherwise it returns the cached
            // object, or the first row of the lookup, which is stored as it is returned.
            get { return AddressLocationFK >= 1 ? this._AddressLocationAddressLocationFK ?? (this._AddressLocationAddressLocationFK=DTO.AddressLocation_X(@"SELECT * FROM tbAddressLocation WHERE [tbAddressLocation].EntryID=" + this.AddressLocationFK.ToString()).FirstOrDefault()) : null; }
        }


        [SDAS.ForeignKey("CustomerFK")]
        [SDAS.InverseProperty("AddressLocationOccupantCustomerFKs")]

        public virtual Customer CustomerCustomerFK
        {
            get { return CustomerFK >= 1 ? this._CustomerCustomerFK ?? (this._CustomerCustomerFK=DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE [tbCustomer].EntryID=" + this.CustomerFK.ToString()).FirstOrDefault()) : null; }
        }


        [SDAS.ForeignKey("PropertyUsageFK")]
        [SDAS.InverseProperty("AddressLocationOccupantPropertyUsageFKs")]

        public virtual PropertyUsage PropertyUsagePropertyUsageFK
        {
            // Tests only HasValue, so a PropertyUsageFK of 0 still runs the lookup, and the
            // serializer writes it as 0.
            get { return PropertyUsageFK.HasValue ? this._PropertyUsagePropertyUsageFK ?? (this._PropertyUsagePropertyUsageFK=DTO.PropertyUsage_X(@"SELECT * FROM tbPropertyUsage WHERE [tbPropertyUsage].EntryID=" + this.PropertyUsageFK.ToString()).FirstOrDefault()) : null; }
        }


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}



    }
}
