/*
 * Maps one address location usage row from table tbAddressLocationUsage to an object, links it by
 * key to its address location, property usage, customer and bill details, and turns it into text.
 * ToStringUrlParameters is the only serializer: ToString, ToStringJson and ToStringUrl just
 * rewrite its output by string replacement, so any change to its markers affects all three. The
 * parent properties load their rows lazily through DTO queries and keep them in private fields.
 * The static ALL and Row builders make SQL variable prefixes from the session user and session id,
 * named after the shared static SysDataSP, which must be set before they run.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressLocationUsage", Schema = "dbo")]
    public partial class AddressLocationUsage
    {
        /// <summary>
        /// Holds the parent loaded by AddressLocationAddressLocationFK; once filled it is returned
        /// as is, even if AddressLocationFK changes later, and the other three parent fields work
        /// the same way.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;
        private PropertyUsage _PropertyUsagePropertyUsageFK;
        private Customer _CustomerUsageBy;
        private BillDetails _BillDetailsBillDetailsFK;
        private static string _DbSchema = "dbo";
        public string _ModelName { get { return "AddressLocationUsage"; } }
        public string _TableName { get { return "tbAddressLocationUsage"; } }
        /// <summary>
        /// Reads from the vwAddressLocationUsage view rather than the table, aliased as
        /// AddressLocationUsage.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT * FROM [dbo].[vwAddressLocationUsage] AS [AddressLocationUsage]"; } }

        /// <summary>
        /// Removes the $ value terminators, so ?EntryID=5$&amp;AddressLocationFK=3$ becomes
        /// ?EntryID=5&amp;AddressLocationFK=3; the trailing &amp;end is kept.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?key", "key")
                                          .Replace("&fieldsState", "?")
                                          .Replace("$", "");
        }
        /// <summary>
        /// Defaults to withParents true, so each parent is nested as its own parameter string, and
        /// unlike ToString it keeps the $ terminators.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?key", "key")
                                          .Replace("&fieldsState", "?")
                                          .Replace("&children=True", "children: []")
                                          .Replace("&children=False", "children: []")
                                          .Replace("&parentChildren=", "parentChildren:");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every written value ends with $ so callers can strip it. Required keys below 1 are
            // left out entirely, nullable fields write the word null, and an EntryID below 1 gives
            // an empty EntryID=. DateStarted is always written, and a null gives DateStarted=$
            // rather than null. With withParents, a key is replaced by the parent's own string
            // followed by &, which triggers that parent's lazy database load.
            return "?" +
                (this.EntryID < 1 ? "EntryID=" : "EntryID=" + this.EntryID.ToString() + "$") +
                (this.AddressLocationFK < 1 ? "" : (withParents ? "&AddressLocationAddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "&AddressLocationFK=" + this.AddressLocationFK.ToString() + "$")) +
                (this.PropertyUsageFK < 1 ? "" : (withParents ? "&PropertyUsagePropertyUsageFK=" + this.PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + "&" : "&PropertyUsageFK=" + this.PropertyUsageFK.ToString() + "$")) +
                (this.UsageBy < 1 ? "" : (withParents ? "&CustomerUsageBy=" + this.CustomerUsageBy.ToStringUrlParameters(withParents) + "&" : "&UsageBy=" + this.UsageBy.ToString() + "$")) +
                "&DateStarted=" + this.DateStarted.ToString() + "$" +
                (this.DateStopped == null ? "&DateStopped=null" : "&DateStopped=" + this.DateStopped.ToString() + "$") +
                (this.BillDetailsFK == null ? "" : (withParents ? "&BillDetailsBillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "&BillDetailsFK=" + this.BillDetailsFK.ToString() + "$")) +
                (string.IsNullOrEmpty(this.Notes) ? "&Notes=" : "&Notes=" + this.Notes + "$") +
                (this.CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString() + "$") +
                (this.CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString() + "$") +
                (this.UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "$") +
                (this.UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "$") +
                "&IsDeleted=" + this.IsDeleted.ToString() + "$" +
                "&SysRowVersion=" + this.SysRowVersion.ToString() + "$" +
                (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "&SysRef=" + this.SysRef + "$") +
                "&end";
        }
        public string ToStringUrl()
        {
            // Strips every ?, &end and $, including any inside Notes or SysRef, giving for example
            // EntryID=5&AddressLocationFK=3&DateStarted=...&SysRef=.
            return ToStringUrlParameters().Replace("?", "").Replace("&end", "").Replace("$", "");
        }
        [InverseProperty("AddressLocationUsageAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                // A key below 1 means there is no parent, so no query runs and null is returned.
                if (this.AddressLocationFK < 1) return null;
                // The lookup runs only while the field is empty; if no row matches, FirstOrDefault
                // leaves it null and the next read queries again.
                if (this._AddressLocationAddressLocationFK == null) this._AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + this.AddressLocationFK.ToString()).FirstOrDefault();
                return this._AddressLocationAddressLocationFK;
            }
        }
        [InverseProperty("AddressLocationUsagePropertyUsageFKs")]
        [ForeignKey("PropertyUsageFK")]
        public virtual PropertyUsage PropertyUsagePropertyUsageFK
        {
            get
            {
                // Same rule as the address location lookup: a key below 1 gives null without a
                // query.
                if (this.PropertyUsageFK < 1) return null;
                if (this._PropertyUsagePropertyUsageFK == null) this._PropertyUsagePropertyUsageFK = DTO.PropertyUsage_X("SELECT * FROM tbPropertyUsage WHERE EntryID=" + this.PropertyUsageFK.ToString()).FirstOrDefault();
                return this._PropertyUsagePropertyUsageFK;
            }
        }
        [ForeignKey("UsageBy")]
        [InverseProperty("AddressLocationUsageUsageBys")]
        public virtual Customer CustomerUsageBy
        {
            get
            {
                // UsageBy holds the customer key, and a value below 1 means no customer.
                if (this.UsageBy < 1) return null;
                if (this._CustomerUsageBy == null) this._CustomerUsageBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.UsageBy.ToString()).FirstOrDefault();
                return this._CustomerUsageBy;
            }
        }
        [InverseProperty("AddressLocationUsageBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // BillDetailsFK is nullable, so only null skips the query; a value of 0 still runs
                // the lookup.
                if (this.BillDetailsFK == null) return null;
                if (this._BillDetailsBillDetailsFK == null) this._BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + this.BillDetailsFK.ToString()).FirstOrDefault();
                return this._BillDetailsBillDetailsFK;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE @" + SysDataSP + " varchar(50) = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SysDataSP_ varchar(30) = '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search = " + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE @" + SysDataSP + " varchar(50) = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SysDataSP_ varchar(30) = '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search = " + Utils.valNull(search) +
                ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "DECLARE @" + SysDataSP + " varchar(50) = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SysDataSP_ varchar(30) = '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search = " + Utils.valNull(search) +
                ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE @" + SysDataSP + " varchar(50) = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SysDataSP_ varchar(30) = '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search = " + Utils.valNull(search) +
                ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "DECLARE @" + SysDataSP + " varchar(50) = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SysDataSP_ varchar(30) = '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search = " + Utils.valNull(search) +
                ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Required key; values below 1 count as unset for both the parent lookup and the parameter
        /// string, and the same holds for PropertyUsageFK and UsageBy.
        /// </summary>
        public int AddressLocationFK { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Nullable, yet the parameter string always writes it, unlike DateStopped.
        /// </summary>
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int PropertyUsageFK { get; set; }
        /// <summary>
        /// Static, so one name is shared by every instance and request; it must be assigned before
        /// the SQL builders are called, because it becomes the declared variable's name.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int UsageBy { get; set; }
    }
}
