/*
 * Maps the maintenance records of an address-location amenity, each with a date, an optional
 * maintainer, a charge, a linked payment and a period. The static methods build exec text for the
 * procedure named in SysDataSP, passing the session user id and token, a search value, and either
 * paging numbers or one anchor id. The instance methods render the row as brace-wrapped key=value
 * pairs joined by &, which ToString, ToStringJson and ToStringUrl then reshape. Parents are
 * fetched lazily from DTO by EntryID and cached in private fields. AddressLocationAmenity reads
 * the static ByAddressLocationAmenityAddressLocationFK when it builds its child query.
 */
using System;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class is not partial, so every member of the model lives in this class body.
    /// </summary>
    [Table("tbAddressLocationAmenityMtce", Schema = "dbo")]
    public class AddressLocationAmenityMtce
    {
        /// <summary>
        /// An EntryID below 1 is rendered as EntryID='null' in the string forms, so an unsaved row
        /// still shows the key.
        /// </summary>
        public int EntryID { get; set; }
        public int AddressLocationAmenityFK { get; set; }
        /// <summary>
        /// MaintenanceDate is not nullable and is always written, in the current culture's date
        /// format.
        /// </summary>
        public DateTime MaintenanceDate { get; set; }
        public int? MaintainedBy { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public decimal? MaintenanceCharge { get; set; }
        public int? MaintenanceChargeIcePaymentFK { get; set; }
        public DateTime? PeriodStart { get; set; }
        public DateTime? PeriodEnd { get; set; }
        /// <summary>
        /// These cache the lazily loaded parents below, and each stays null until its property is
        /// read and a row is found.
        /// </summary>
        private AddressLocationAmenity _AddressLocationAmenityAddressLocationAmenityFK;
        private Customer _CustomerMaintainedBy;
        private IcePayment _IcePaymentMaintenanceChargeIcePaymentFK;
        /// <summary>
        /// This is the default procedure name that every static builder uses until SysDataSP is
        /// assigned.
        /// </summary>
        private static string _SysDataSP = "dbo.AddressLocationAmenityMtce_json";

        public string _ModelName { get { return @"AddressLocationAmenityMtce"; } }
        public string _TableName { get { return @"dbo.tbAddressLocationAmenityMtce"; } }
        public string _SelectSQL { get { return @"select * from vwAddressLocationAmenityMtce x "; } }

        #region -------------------- Properties -------------------- 
        public override string ToString()
        {
            // The & separators are removed, so the pairs follow one another directly:
            // {EntryID=5&AddressLocationAmenityFK=2&...} becomes
            // {EntryID=5AddressLocationAmenityFK=2...}.
            return ToStringUrlParameters().Replace("\":\"", "\":\"").Replace("\",\"", "\",\"").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Turns each & into ",", each = into ":" and each apostrophe into a double quote, so
            // MaintainedBy=3& becomes MaintainedBy":"3",". withParents defaults to true, so set
            // parents are loaded and nested.
            return ToStringUrlParameters(withParents).Replace("\":\"", "\":\"").Replace("\",\"", "\",\"")
                .Replace("&", "\",\"").Replace("=", "\":\"").Replace("'", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Pairs follow column order. Missing nullable values are written as 'null' in
            // apostrophes, while the keys AddressLocationAmenityFK, MaintainedBy and
            // MaintenanceChargeIcePaymentFK are left out entirely when absent. With withParents, a
            // present key is replaced by a pair named after its navigation property, which carries
            // the parent's own string and so triggers the lazy lookup.
            return "{" + (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + @"&" : "EntryID='null'&") +
            (this.AddressLocationAmenityFK < 1 ? "" :
            (withParents ? "AddressLocationAmenityAddressLocationAmenityFK=" + AddressLocationAmenityAddressLocationAmenityFK.ToStringUrlParameters(withParents) + @"&" : "AddressLocationAmenityFK=" + AddressLocationAmenityFK.ToString() + @"&")) +
            "MaintenanceDate=" + MaintenanceDate.ToString() + @"&" +
            (this.MaintainedBy == null ? "" :
            (withParents ? "CustomerMaintainedBy=" + CustomerMaintainedBy.ToStringUrlParameters(withParents) + @"&" : "MaintainedBy=" + MaintainedBy.ToString() + @"&")) +
            (string.IsNullOrEmpty(this.Notes) ? "Notes='null'&" : "Notes='" + Notes + @"&") +
            (this.CreatedBy == null ? "CreatedBy='null'&" : "CreatedBy='" + CreatedBy.ToString() + @"&") +
            (this.CreatedOn == null ? "CreatedOn='null'&" : "CreatedOn='" + CreatedOn.ToString() + @"&") +
            (this.UpdatedBy == null ? "UpdatedBy='null'&" : "UpdatedBy='" + UpdatedBy.ToString() + @"&") +
            (this.UpdatedOn == null ? "UpdatedOn='null'&" : "UpdatedOn='" + UpdatedOn.ToString() + @"&") +
            "IsDeleted=" + IsDeleted.ToString() + @"&" +
            "SysRowVersion=" + SysRowVersion.ToString() + @"&" +
            (string.IsNullOrEmpty(this.SysRef) ? "SysRef='null'&" : "SysRef='" + SysRef + @"&") +
            (this.MaintenanceCharge == null ? "MaintenanceCharge='null'&" : "MaintenanceCharge='" + MaintenanceCharge.ToString() + @"&") +
            (this.MaintenanceChargeIcePaymentFK == null ? "" :
            (withParents ? "IcePaymentMaintenanceChargeIcePaymentFK=" + IcePaymentMaintenanceChargeIcePaymentFK.ToStringUrlParameters(withParents) + @"&" : "MaintenanceChargeIcePaymentFK=" + MaintenanceChargeIcePaymentFK.ToString() + @"&")) +
            (this.PeriodStart == null ? "PeriodStart='null'&" : "PeriodStart='" + PeriodStart.ToString() + @"&") +
            (this.PeriodEnd == null ? "PeriodEnd='null'&" : "PeriodEnd='" + PeriodEnd.ToString() + @"&") +
            "}";
        }
        public string ToStringUrl()
        {
            // Removes only the braces and the & separators, so values keep their = signs and
            // apostrophes.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endregion
        #region -------------------- Child Objects -------------------- 
        #region -------------------- Parent -------------------- 
        [ForeignKey("AddressLocationAmenityFK")]
        [InverseProperty("AddressLocationAmenityMtceAddressLocationAmenityFKs")]
        public virtual AddressLocationAmenity AddressLocationAmenityAddressLocationAmenityFK 
        {
            get 
            {
                // A key below 1 means no parent, and no query is sent for it.
                if (AddressLocationAmenityFK < 1)
                    return null;
                else
                {
                    // Only a null cache triggers a lookup, so a parent that was not found is
                    // queried again on the next read. A cached parent is not refreshed if
                    // AddressLocationAmenityFK changes.
                    if (_AddressLocationAmenityAddressLocationAmenityFK == null)
                    {
                        // The filter is the literal Where EntryID = followed by the key, for
                        // example Where EntryID = 12, and only the first returned row is kept.
                        _AddressLocationAmenityAddressLocationAmenityFK = DTO.
		AddressLocationAmenity_X("Where EntryID = " + AddressLocationAmenityFK.ToString()).FirstOrDefault();
                    }
                    return _AddressLocationAmenityAddressLocationAmenityFK;
                }
            }
        }
        [ForeignKey("MaintainedBy")]
        [InverseProperty("AddressLocationAmenityMtceMaintainedBys")]
        public virtual Customer CustomerMaintainedBy 
        {
            get 
            {
                // MaintainedBy is nullable, so only null means no maintainer, and a value of 0 is
                // still looked up.
                if (MaintainedBy == null)
                    return null;
                else
                {
                    if (_CustomerMaintainedBy == null)
                    {
                        _CustomerMaintainedBy = DTO.
		Customer_X("Where EntryID = " + MaintainedBy.ToString()).FirstOrDefault();
                    }
                    return _CustomerMaintainedBy;
                }
            }
        }
        [ForeignKey("MaintenanceChargeIcePaymentFK")]
        [InverseProperty("AddressLocationAmenityMtceMaintenanceChargeIcePaymentFKs")]
        public virtual IcePayment IcePaymentMaintenanceChargeIcePaymentFK 
        {
            get 
            {
                // Uses the same load-once pattern for the payment linked to the maintenance
                // charge.
                if (MaintenanceChargeIcePaymentFK == null)
                    return null;
                else
                {
                    if (_IcePaymentMaintenanceChargeIcePaymentFK == null)
                    {
                        _IcePaymentMaintenanceChargeIcePaymentFK = DTO.
		IcePayment_X("Where EntryID = " + MaintenanceChargeIcePaymentFK.ToString()).FirstOrDefault();
                    }
                    return _IcePaymentMaintenanceChargeIcePaymentFK;
                }
            }
        }
        #endregion
        #endregion

        public static string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but only the
            // builders here read it. The value is static and shared by all instances.
            private get { return _SysDataSP; } set { _SysDataSP = value; }
        }

        #region ------  CRUD Parameterless ------ 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Example with session user 4, session id abc and default paging: the parameters are
            // @SessionSysUserEntryID = 4, @SessionSysUserToken = 'abc', @Search = the text
            // Utils.valNull returns, @PageNo = 1 and @PageSize = 25. The session id is wrapped in
            // apostrophes here, but the search text is not.
            string sql = @"exec " + SysDataSP + @" 
@SessionSysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionSysUserToken = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
@Search = " + Utils.valNull(search) + @", 
@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
@", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
;
            return sql;
        }
        #endregion

        #region ------  CRUD Filter ------ 
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same header as ALL, but replaces paging with @ID_First holding the id in
            // apostrophes, so id 15 gives @ID_First = '15'.
            string sql = @"exec " + SysDataSP + @" 
@SessionSysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionSysUserToken = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
@Search = " + Utils.valNull(search) + @", 
@ID_First = '" + id.ToString(CultureInfo.InvariantCulture) + "'"
;
            return sql;
        }
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst, except the anchor parameter is @ID_Last.
            string sql = @"exec " + SysDataSP + @" 
@SessionSysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionSysUserToken = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
@Search = " + Utils.valNull(search) + @", 
@ID_Last = '" + id.ToString(CultureInfo.InvariantCulture) + "'"
;
            return sql;
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst, except the anchor parameter is @ID_Prev.
            string sql = @"exec " + SysDataSP + @" 
@SessionSysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionSysUserToken = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
@Search = " + Utils.valNull(search) + @", 
@ID_Prev = '" + id.ToString(CultureInfo.InvariantCulture) + "'"
;
            return sql;
        }
        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst, except the anchor parameter is @ID_Next.
            string sql = @"exec " + SysDataSP + @" 
@SessionSysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionSysUserToken = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
@Search = " + Utils.valNull(search) + @", 
@ID_Next = '" + id.ToString(CultureInfo.InvariantCulture) + "'"
;
            return sql;
        }
        #endregion
        /// <summary>
        /// This value is static and shared.
        /// AddressLocationAmenity.AddressLocationAmenityMtceAddressLocationAmenityFKs puts it in
        /// front of its EntryID when building the child filter, and as an int? it adds nothing to
        /// that text while null.
        /// </summary>
        public static int? ByAddressLocationAmenityAddressLocationFK { get; set; }
    }
}
