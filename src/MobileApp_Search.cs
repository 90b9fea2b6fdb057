using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class MobileApp_Search
    {
        #if REPEAT // built in MobileApp.Search.cs
        public int? EntryID_1 { get; set; }
        public string MobileAppName_1 { get; set; }
        public string OsVersion_1 { get; set; }
        public string AppVersion_1 { get; set; }
        public DateTime? ReleaseDate_1 { get; set; }
        public string ReleaseNotes_1 { get; set; }
        public string UrlMarket_1 { get; set; }
        public string UrlSite_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string MobileAppName_2 { get; set; }
        public string OsVersion_2 { get; set; }
        public string AppVersion_2 { get; set; }
        public DateTime? ReleaseDate_2 { get; set; }
        public string ReleaseNotes_2 { get; set; }
        public string UrlMarket_2 { get; set; }
        public string UrlSite_2 { get; set; }
        #endif

        #if REPEAT // built in MobileApp.Search.cs
        public string SysDataSP { private get; set; } = "dbo.spMobileApp_ALL";   // Table's *_ALL stored procedure
        #endif

        #if REPEAT // built in MobileApp.Search.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (MobileAppName_1 != null ? ", @MobileAppName_1=" + Utils.valNull(MobileAppName_1, false) : "") +
                    (OsVersion_1 != null ? ", @OsVersion_1=" + Utils.valNull(OsVersion_1, false) : "") +
                    (AppVersion_1 != null ? ", @AppVersion_1=" + Utils.valNull(AppVersion_1, false) : "") +
                    (ReleaseDate_1 != null ? ", @ReleaseDate_1=" + Utils.valNull(ReleaseDate_1.ToDateString()) : "") +
                    (ReleaseDate_2 != null ? ", @ReleaseDate_2=" + Utils.valNull(ReleaseDate_2.ToDateString()) : "") +
                    (ReleaseNotes_1 != null ? ", @ReleaseNotes_1=" + Utils.valNull(ReleaseNotes_1, false) : "") +
                    (UrlMarket_1 != null ? ", @UrlMarket_1=" + Utils.valNull(UrlMarket_1, false) : "") +
                    (UrlSite_1 != null ? ", @UrlSite_1=" + Utils.valNull(UrlSite_1, false) : "") + "";
        }
        #endif
    }
}
