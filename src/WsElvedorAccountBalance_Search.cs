using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorAccountBalance_Search
    {
        #if REPEAT // built in WsElvedorAccountBalance_Search.Criteria.cs
        public WsElvedorAccountBalance_Search()
        {
        }
        #endif

        #if REPEAT // built in WsElvedorAccountBalance_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsElvedorApiFK_1 { get; set; }
        public string BatchId_1 { get; set; }
        public string CustomerId_1 { get; set; }
        public string Username_1 { get; set; }
        public string Password_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string Hash_1 { get; set; }
        public string Responsecode_1 { get; set; }
        public string Responsedesc_1 { get; set; }
        public int? SenderFK_1 { get; set; }
        public decimal? DrLedgerBal_1 { get; set; }
        public decimal? CrLedgerBal_1 { get; set; }
        public string Ccy_1 { get; set; }
        public DateTime? BalDate_1 { get; set; }
        public decimal? DrAvailBal_1 { get; set; }
        public decimal? CrAvailBal_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorAccountBalance_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? WsElvedorApiFK_2 { get; set; }
        public string BatchId_2 { get; set; }
        public string CustomerId_2 { get; set; }
        public string Username_2 { get; set; }
        public string Password_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public string Hash_2 { get; set; }
        public string Responsecode_2 { get; set; }
        public string Responsedesc_2 { get; set; }
        public int? SenderFK_2 { get; set; }
        public decimal? DrLedgerBal_2 { get; set; }
        public decimal? CrLedgerBal_2 { get; set; }
        public string Ccy_2 { get; set; }
        public DateTime? BalDate_2 { get; set; }
        public decimal? DrAvailBal_2 { get; set; }
        public decimal? CrAvailBal_2 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorAccountBalance_Search.Criteria.cs
        string _SysDataSP = "WsElvedorAccountBalanceAll";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsElvedorAccountBalance_Search.Criteria.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @SearchValue = N'', @Orderby = N'', @PageNo = 1, @PageSize = 10000, @UserFilter = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @"', @SessionID = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'"
                + (EntryID_1 == null          ? "" : @", @EntryID_1= "            + MyCode.Utils.valNull( EntryID_1.ToString(),             true))
                + (EntryID_2 == null          ? "" : @", @EntryID_2= "            + MyCode.Utils.valNull( EntryID_2.ToString(),             true))
                + (WsElvedorApiFK_1    == null    ? "" : @", @WsElvedorApiFK_1= "         + MyCode.Utils.valNull( WsElvedorApiFK_1.ToString(),          true))
                + (WsElvedorApiFK_2    == null    ? "" : @", @WsElvedorApiFK_2= "         + MyCode.Utils.valNull( WsElvedorApiFK_2.ToString(),          true))
                + (BatchId_1       == null    ? "" : @", @BatchId_1= "            + MyCode.Utils.valNull( BatchId_1,                        false))
                + (CustomerId_1    == null    ? "" : @", @CustomerId_1= "         + MyCode.Utils.valNull( CustomerId_1,                     false))
                + (Username_1      == null    ? "" : @", @Username_1= "           + MyCode.Utils.valNull( Username_1,                       false))
                + (Password_1      == null    ? "" : @", @Password_1= "           + MyCode.Utils.valNull( Password_1,                       false))
                + (AccountNumber_1 == null    ? "" : @", @AccountNumber_1= "      + MyCode.Utils.valNull( AccountNumber_1,                  false))
                + (Hash_1          == null    ? "" : @", @Hash_1= "               + MyCode.Utils.valNull( Hash_1,                           false))
                + (Responsecode_1  == null    ? "" : @", @Responsecode_1= "       + MyCode.Utils.valNull( Responsecode_1,                   false))
                + (Responsedesc_1  == null    ? "" : @", @Responsedesc_1= "       + MyCode.Utils.valNull( Responsedesc_1,                   false))
                + (SenderFK_1      == null    ? "" : @", @SenderFK_1= "           + MyCode.Utils.valNull( SenderFK_1.ToString(),            true))
                + (SenderFK_2      == null    ? "" : @", @SenderFK_2= "           + MyCode.Utils.valNull( SenderFK_2.ToString(),            true))
                + (DrLedgerBal_1   == null    ? "" : @", @DrLedgerBal_1= "        + MyCode.Utils.valNull( DrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",         true))
                + (DrLedgerBal_2   == null    ? "" : @", @DrLedgerBal_2= "        + MyCode.Utils.valNull( DrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",         true))
                + (CrLedgerBal_1   == null    ? "" : @", @CrLedgerBal_1= "        + MyCode.Utils.valNull( CrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",         true))
                + (CrLedgerBal_2   == null    ? "" : @", @CrLedgerBal_2= "        + MyCode.Utils.valNull( CrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",         true))
                + (Ccy_1           == null    ? "" : @", @Ccy_1= "                + MyCode.Utils.valNull( Ccy_1,                            false))
                + (BalDate_1       == null    ? "" : @", @BalDate_1 = "           + MyCode.Utils.valNull( MyCode.Utils.ToDateString(BalDate_1)))
                + (BalDate_2       == null    ? "" : @", @BalDate_2 = "           + MyCode.Utils.valNull( MyCode.Utils.ToDateString(BalDate_2)))
                + (DrAvailBal_1    == null    ? "" : @", @DrAvailBal_1= "         + MyCode.Utils.valNull( DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",          true))
                + (DrAvailBal_2    == null    ? "" : @", @DrAvailBal_2= "         + MyCode.Utils.valNull( DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",          true))
                + (CrAvailBal_1    == null    ? "" : @", @CrAvailBal_1= "         + MyCode.Utils.valNull( CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",          true))
                + (CrAvailBal_2    == null    ? "" : @", @CrAvailBal_2= "         + MyCode.Utils.valNull( CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",          true));
        }
        #endif
    }
}
