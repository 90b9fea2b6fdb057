/*
 * Maps one row of the dbo.tbBalanceCheck table and renders it as delimited text and as SQL command
 * text. ToStringUrlParameters builds the base encoding, and ToString, ToStringJson and ToStringUrl
 * only rewrite its separators. The two navigation properties load their parent row through DTO on
 * first read and cache it in private fields; the withParents mode nests each parent's own
 * encoding. The static methods build EXEC text for the procedure named by SysDataSP, carrying the
 * current session's user and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbBalanceCheck", Schema = "dbo")]
    public partial class BalanceCheck
    {
        public int EntryID { get; set; }
        public string TagId { get; set; }
        public string DeviceID { get; set; }
        public int? NfcCardFK { get; set; }
        public int? UserDeviceFK { get; set; }
        public string GoogleStreetName { get; set; }
        public decimal? Lat { get; set; }
        public decimal? Lng { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        private NfcCard _NfcCardFK;
        private UserDevice _UserDeviceFK;

        /// <summary>
        /// Static, so it is shared by every instance; assigning SysDataSP changes the procedure
        /// used by all the query builders below.
        /// </summary>
        private static string _SysDataSP = "dbo.spSysDataTable";
        public static string SysDataSP
        {
            get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _ModelName { get { return "BalanceCheck"; } }
        public string _TableName { get { return "tbBalanceCheck"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbBalanceCheck] /*SPLIT*/WHERE [tbBalanceCheck].[IsDeleted] = 0"; } }

        public override string ToString()
        {
            // Drops the ᴥ terminators, so values run straight into the next name:
            // "&EntryID=5ᴥTagId=~null~ᴥ" becomes "|EntryID=5TagId=~null~".
            return ToStringUrlParameters(false).Replace("&", "|").Replace("'", "$").Replace("ᴥ", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Keeps ᴥ as the terminator but also turns every ? into ᴥ, so a ? inside a value
            // cannot be told apart from a terminator afterwards.
            return ToStringUrlParameters(withParents).Replace("&", "|").Replace("'", "$").Replace("?", "ᴥ").Replace("=", "♫").Replace("~", "Ծ");
        }

        //URL Parameter
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 and empty strings are written as ~null~, while null foreign keys
            // are left out entirely. With withParents, reading the parent property may query the
            // database, its encoding is nested in place of the key, and it ends with & instead of
            // ᴥ. SysRowVersion is always written.
            return "&" + (EntryID < 1 ? "EntryID=~null~ᴥ" : "EntryID=" + EntryID.ToString() + "ᴥ") + (string.IsNullOrEmpty(TagId) ? "TagId=~null~ᴥ" : "TagId=" + TagId.ToString() + "ᴥ") + (string.IsNullOrEmpty(DeviceID) ? "DeviceID=~null~ᴥ" : "DeviceID=" + DeviceID.ToString() + "ᴥ") + (NfcCardFK == null ? "" : (withParents ? "NfcCardNfcCardFK=" + NfcCardNfcCardFK.ToStringUrlParameters(withParents) + "&" : "NfcCardFK=" + NfcCardFK.ToString() + "ᴥ")) + (UserDeviceFK == null ? "" : (withParents ? "UserDeviceUserDeviceFK=" + UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "&" : "UserDeviceFK=" + UserDeviceFK.ToString() + "ᴥ")) + (string.IsNullOrEmpty(GoogleStreetName) ? "GoogleStreetName=~null~ᴥ" : "GoogleStreetName=" + GoogleStreetName.ToString() + "ᴥ") + (Lat == null ? "Lat=~null~ᴥ" : "Lat=" + Lat.ToString() + "ᴥ") + (Lng == null ? "Lng=~null~ᴥ" : "Lng=" + Lng.ToString() + "ᴥ") + (string.IsNullOrEmpty(Notes) ? "Notes=~null~ᴥ" : "Notes=" + Notes.ToString() + "ᴥ") + (CreatedBy == null ? "CreatedBy=~null~ᴥ" : "CreatedBy=" + CreatedBy.ToString() + "ᴥ") + (CreatedOn == null ? "CreatedOn=~null~ᴥ" : "CreatedOn=" + CreatedOn.ToString() + "ᴥ") + (UpdatedBy == null ? "UpdatedBy=~null~ᴥ" : "UpdatedBy=" + UpdatedBy.ToString() + "ᴥ") + (UpdatedOn == null ? "UpdatedOn=~null~ᴥ" : "UpdatedOn=" + UpdatedOn.ToString() + "ᴥ") + "IsDeleted=" + "ᴥ" +IsDeleted.ToString()+ "ᴥ" +"SysRowVersion=" + SysRowVersion.ToString() + "ᴥ" + (string.IsNullOrEmpty(SysRef) ? "SysRef=~null~ᴥ" : "SysRef=" + SysRef.ToString() + "ᴥ") + "";
        }
        public string ToStringUrl()
        {
            // Strips &, ᴥ and ~, so "EntryID=~null~ᴥ" becomes "EntryID=null" and pairs are no
            // longer separated.
            return ToStringUrlParameters(false).Replace("&", "").Replace("ᴥ", "").Replace("~", "");
        }

        [ForeignKey("NfcCardFK")]
        [InverseProperty("BalanceCheckNfcCardFKs")]
        public virtual NfcCard NfcCardNfcCardFK
        {
            get
            {
                // A null result from FirstOrDefault is not cached, because ?? runs again on the
                // next read, so a missing parent row is queried on every read.
                if (NfcCardFK.HasValue)
                    return _NfcCardFK ?? (_NfcCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID = " + NfcCardFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        [ForeignKey("UserDeviceFK")]
        [InverseProperty("BalanceCheckUserDeviceFKs")]
        public virtual UserDevice UserDeviceUserDeviceFK
        {
            get
            {
                // Caches the loaded UserDevice the same way as NfcCardNfcCardFK, including a fresh
                // query on each read while no row is found.
                if (UserDeviceFK.HasValue)
                    return _UserDeviceFK ?? (_UserDeviceFK = DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE EntryID = " + UserDeviceFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page values use the invariant culture, so pageNo 2 and pageSize 25 always give ",
            // @PageNo = 2, @PageSize = 25".
            return "EXEC " + SysDataSP + " @UserEntry = '"+ Utils.GetSessionValue(Sessions.UserEntryID)+ "', @Session = '" + Utils.GetSessionValue(Sessions.SessionID)+ "', @Search = " + Utils.valNull(search) +", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share one prefix and differ only in which
        /// parameter receives id; the procedure resolves the row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntry = '" + Utils.GetSessionValue(Sessions.UserEntryID)+ "', @Session = '" + Utils.GetSessionValue(Sessions.SessionID)+ "', @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntry = '" + Utils.GetSessionValue(Sessions.UserEntryID)+ "', @Session = '" + Utils.GetSessionValue(Sessions.SessionID)+ "', @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntry = '" + Utils.GetSessionValue(Sessions.UserEntryID)+ "', @Session = '" + Utils.GetSessionValue(Sessions.SessionID)+ "', @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntry = '" + Utils.GetSessionValue(Sessions.UserEntryID)+ "', @Session = '" + Utils.GetSessionValue(Sessions.SessionID)+ "', @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The properties from here on are not written by any of the encodings above. RunDate is
        /// not nullable, so it holds DateTime.MinValue until it is set.
        /// </summary>
        public int? ChildCustomerBankAccountFK { get; set; }
        public int? ChildDistributionAccountFK { get; set; }
        public int? CreditCyclePeriodFK { get; set; }
        public int? ParentCustomerBankAccountFK { get; set; }
        public int? ParentDistributionAccountFK { get; set; }
        public DateTime RunDate { get; set; }
        public decimal? AmountAllocatedFCY { get; set; }
        public decimal? AmountAllocatedLCY { get; set; }
        public decimal? AmountCommittedFCY { get; set; }
        public decimal? AmountCommittedLCY { get; set; }
    }
}
