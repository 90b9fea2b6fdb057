/*
 * Maps one row of dbo.tbMobileApp, renders it as text and builds stored-procedure call strings for
 * it and its related rows. Every text form starts from ToStringUrlParameters, and the other To*
 * methods rewrite that output with chained Replace calls. The navigation methods put the current
 * session's user and session values and this row's EntryID into a *_ALL procedure call, hand it to
 * a DTO loader and await the collection. The static builders read the shared SysDataSP and the
 * session values each time they are called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute maps the class to dbo.tbMobileApp, while _SelectSQL names
    /// dbo.vMobileApps, so reads can come from a different object than the table.
    /// </summary>
    [Table("tbMobileApp", Schema = "dbo")]
    public class MobileApp
    {
        public int EntryID { get; set; }
        public string MobileAppName { get; set; }
        public string OsVersion { get; set; }
        public string AppVersion { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public string ReleaseNotes { get; set; }
        public string UrlMarket { get; set; }
        public string UrlSite { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        /// <summary>
        /// These names are fixed strings and are not read from the attribute, so renaming the table
        /// or view means editing them as well.
        /// </summary>
        public string _ModelName   { get { return "MobileApp"; } }
        public string _TableName   { get { return "tbMobileApp"; } }
        public string _SelectSQL   { get { return "dbo.vMobileApps"; } }

        public override string ToString()
        {
            // Removes every double quote from the parameter string. For EntryID 5, MobileAppName
            // "App" and nothing else set, the result starts
            // "?EntryID=5&MobileAppName=App&OsVersion=&" and ends
            // "&IsDeleted=False&SysRowVersion=0".
            return ToStringUrlParameters().Replace(",\"", ", \"").Replace("\":", "\": ").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Escapes double quotes as \" and single quotes as \', and turns newlines into spaces,
            // so the result can sit inside a quoted script or JSON literal. With the same example
            // it starts ?EntryID=5\"&MobileAppName=App\".
            return ToStringUrlParameters(withParents).Replace(",\"", ", \"").Replace("\":", "\": ").Replace("\"", "\\\"").Replace("\n", " ").Replace("'", "\\'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each set value gets a trailing double quote, which the other To* methods strip or
            // escape. An EntryID below 1, a null or empty string and a null nullable all give an
            // empty value but keep their key. IsDeleted prints as True or False, and the dates use
            // the current culture's format.
            return "?EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString() + "\"") +
                "&MobileAppName=" + (string.IsNullOrEmpty(MobileAppName) ? "" : MobileAppName + "\"") +
                "&OsVersion=" + (string.IsNullOrEmpty(OsVersion) ? "" : OsVersion + "\"") +
                "&AppVersion=" + (string.IsNullOrEmpty(AppVersion) ? "" : AppVersion + "\"") +
                "&ReleaseDate=" + (( ReleaseDate == null) ? "" : ReleaseDate.ToString() + "\"") +
                "&ReleaseNotes=" + (string.IsNullOrEmpty(ReleaseNotes) ? "" : ReleaseNotes + "\"") +
                "&UrlMarket=" + (string.IsNullOrEmpty(UrlMarket) ? "" : UrlMarket + "\"") +
                "&UrlSite=" + (string.IsNullOrEmpty(UrlSite) ? "" : UrlSite + "\"") +
                "&CreatedBy=" + (( CreatedBy == null) ? "" : CreatedBy.ToString() + "\"") +
                "&CreatedOn=" + (( CreatedOn == null) ? "" : CreatedOn.ToString() + "\"") +
                "&UpdatedBy=" + (( UpdatedBy == null) ? "" : UpdatedBy.ToString() + "\"") +
                "&UpdatedOn=" + (( UpdatedOn == null) ? "" : UpdatedOn.ToString() + "\"") +
                "&IsDeleted=" + IsDeleted + 
                "&SysRowVersion=" + SysRowVersion;
        }

        public string ToStringUrl()
        {
            // Drops only the first two keys and all quotes, so the two leading values run
            // together. In the example this gives "5App&OsVersion=&…", and the keys from OsVersion
            // onward stay in place.
            return ToStringUrlParameters().Replace("?EntryID=", "").Replace("&MobileAppName=", "").Replace("\"", "");
        }

        public virtual async Task<ICollection<MobileAppRating>> MobileAppRatingMobileAppFKs(string sqlFilter = "")
        {  // Lazy loading navigation property and also for API calls
            // Produces "dbo.spMobileAppRating_ALL @UserEntryID=…, @SessionID=…, @MobileAppFK_1=7"
            // for EntryID 7. A non-empty sqlFilter is appended after ", ", so it must be further
            // "@Name=value" pairs, such as "@PageNo=2".
            return await DTO.MobileAppRating("dbo.spMobileAppRating_ALL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @MobileAppFK_1=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : ", " + sqlFilter));
        }

        public virtual async Task<ICollection<UserDeviceApp>> UserDeviceAppMobileAppFKs(string sqlFilter = "")
        {  // Lazy loading navigation property and also for API calls
            return await DTO.UserDeviceApp("dbo.spUserDeviceApp_ALL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @MobileAppFK_1=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : ", " + sqlFilter));
        }

        public virtual async Task<ICollection<UserDeviceNotice>> UserDeviceNoticeMobileAppFKs(string sqlFilter = "")
        {  // Lazy loading navigation property and also for API calls
            return await DTO.UserDeviceNotice("dbo.spUserDeviceNotice_ALL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @MobileAppFK_1=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : ", " + sqlFilter));
        }

        public virtual async Task<ICollection<UserDeviceToken>> UserDeviceTokenMobileAppFKs(string sqlFilter = "")
        {  // Lazy loading navigation property and also for API calls
            return await DTO.UserDeviceToken("dbo.spUserDeviceToken_ALL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @MobileAppFK_1=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : ", " + sqlFilter));   }

        /// <summary>
        /// The setter is public and static, so assigning it redirects ALL and every Row* builder
        /// for the whole process. Because the getter is private, only this class can read the
        /// value.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.spMobileApp_ALL";   // Table's *_ALL stored procedure

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // ALL("x", 2, 10) gives "EXEC dbo.spMobileApp_ALL @UserEntryID=…,
            // @SessionID=…,@Search=" followed by Utils.valNull("x") and ", @PageNo=2,
            // @PageSize=10". The invariant culture keeps the numbers free of group separators.
            return @"EXEC " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + Utils.valNull(search) +
                    ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext all build the same statement, with
            // @Search and @EntryID set from their arguments.
            return @"EXEC " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + Utils.valNull(search) +
                    ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + Utils.valNull(search) +
                    ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + Utils.valNull(search) +
                    ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + Utils.valNull(search) +
                    ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }
}
