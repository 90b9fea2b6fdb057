/*
 * RestrictedIp maps a row of dbo.tbRestrictedIp, an IP address with a Cidr prefix length that may
 * be linked to a user, a customer or a noncorporate record. Each parent is loaded on first access
 * by a DTO query on its foreign key and kept in a private field. ToString, ToStringJson and
 * ToStringUrl all rewrite the string built by ToStringUrlParameters. Static builders produce the
 * text of a SysData stored-procedure call that carries the session's user and session id.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    //*************************************************************************
    // RESTRICTEDIP
    //*************************************************************************
    // RESTRICTEDIP_TABLE

    [Table("tbRestrictedIp", Schema = "dbo")]

    public partial class RestrictedIp
    {
        /// <summary>
        /// Each field caches the parent loaded by its navigation property below. Nothing here
        /// clears it, so changing the FK after the first read still returns the earlier parent.
        /// </summary>
        private UserData UserDataUserDataFKx;
        private Customer CustomerCustomerFKx;
        private Noncorporate NoncorporateNoncorporateFKx;

        public string _ModelName => "RestrictedIp";
        public string _TableName => "tbRestrictedIp";
        /// <summary>
        /// Column names in a comma-separated list with no spaces, one for each property declared at
        /// the end of the class.
        /// </summary>
        public string _SelectSQL => "EntryID,UserDataFK,CustomerFK,IpAddress,Cidr,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,EntryCount,NoncorporateFK";

        /// <summary>
        /// Turns the parameter string into path-like text: an EntryID of 5 yields
        /// "?&amp;EntryID=5&amp;", which becomes "//EntryID5/".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("?", "/").Replace("&", "/").Replace("=", "");
        /// <summary>
        /// Defaults to withParents true, so each loaded parent's own parameter string is nested in.
        /// Double quotes become two single quotes and square brackets become parentheses.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?", "/").Replace("&", "/").Replace("\"", "''").Replace("[", "(").Replace("]", ")");
        /// <summary>
        /// A set value is written as "&amp;Name=value&amp;" and an unset one as "&amp;Name=". A
        /// null FK leaves out its whole segment. EntryID and Cidr below 1 count as unset, so a Cidr
        /// of 0 prints empty. IsDeleted and SysRowVersion are always written. With withParents, a
        /// parent's segment calls that parent's method, which runs its lazy query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "?" + (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID + "&") + (!UserDataFK.HasValue ? "" : withParents ? "&UserDataUserDataFK=" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "&" : "&UserDataFK=" + UserDataFK + "&") + (!CustomerFK.HasValue ? "" : withParents ? "&CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "&CustomerFK=" + CustomerFK + "&") + (string.IsNullOrEmpty(IpAddress) ? "&IpAddress=" : "&IpAddress=" + IpAddress + "&") + (Cidr < 1 ? "&Cidr=" : "&Cidr=" + Cidr + "&") + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy + "&") + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn + "&") + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy + "&") + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn + "&") + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&") + (!EntryCount.HasValue ? "&EntryCount=" : "&EntryCount=" + EntryCount + "&") + (!NoncorporateFK.HasValue ? "" : withParents ? "&NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "&NoncorporateFK=" + NoncorporateFK + "&") + "&";

        /// <summary>
        /// Removing "?" and "&amp;" runs the pairs together, as in "EntryID=5IpAddress=…".
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");

        /// <summary>
        /// Returns null when UserDataFK is null. When the query finds no row, the cache stays null,
        /// so each later access queries again.
        /// </summary>
        [ForeignKey("UserDataFK")]
        [InverseProperty("RestrictedIpUserDataFKs")]
        public virtual UserData UserDataUserDataFK => UserDataFK != null ? UserDataUserDataFKx ?? (UserDataUserDataFKx = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK).FirstOrDefault()) : null;

        [ForeignKey("CustomerFK")]
        [InverseProperty("RestrictedIpCustomerFKs")]
        public virtual Customer CustomerCustomerFK => CustomerFK != null ? CustomerCustomerFKx ?? (CustomerCustomerFKx = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK).FirstOrDefault()) : null;

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("RestrictedIpNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK => NoncorporateFK != null ? NoncorporateNoncorporateFKx ?? (NoncorporateNoncorporateFKx = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault()) : null;

        /// <summary>
        /// Static, so one procedure name is shared by every caller of the builders below. From
        /// outside it can only be set.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysData";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "[" + SysDataSP + "] '@SearchXML=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",," + MyCode.Utils.valNull(search) + ",," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + "'"; }
        /// <summary>
        /// Same layout as ALL, but the row id fills the place of the paging pair.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "[" + SysDataSP + "] '@SearchXML=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",," + MyCode.Utils.valNull(search) + ",," + id.ToString(CultureInfo.InvariantCulture) + "'"; }
        public static string RowLast(int id, string search = "") { return "[" + SysDataSP + "] '@SearchXML=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",," + MyCode.Utils.valNull(search) + ",," + id.ToString(CultureInfo.InvariantCulture) + "'"; }
        public static string RowPrevious(int id, string search = "") { return "[" + SysDataSP + "] '@SearchXML=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",," + MyCode.Utils.valNull(search) + ",," + id.ToString(CultureInfo.InvariantCulture) + "'"; }
        public static string RowNext(int id, string search = "") { return "[" + SysDataSP + "] '@SearchXML=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",," + MyCode.Utils.valNull(search) + ",," + id.ToString(CultureInfo.InvariantCulture) + "'"; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public byte Cidr { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CustomerFK { get; set; }
        /// <summary>
        /// A byte, so it holds only 0 to 255.
        /// </summary>
        public byte? EntryCount { get; set; }
        /// <summary>
        /// Values below 1 are treated as unset by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public string IpAddress { get; set; }
        public bool IsDeleted { get; set; }
        public int? NoncorporateFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the parameter string, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? UserDataFK { get; set; }
    }
}
