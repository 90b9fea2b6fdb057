using System.Globalization;
using System;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
public partial class Corporate_Search
{
    /// <summary>The select list and FROM of tbCorporate, after "SELECT " (CrimeReporting.cs).</summary>
    public const string _SELECT = "* FROM tbCorporate";
	#region Private Search Properties

	#if REPEAT // built in Corporate_Search.Criteria.cs
	public Int32? EntryID_1 { get; set; }
	public Int32? EntryID_2 { get; set; }
	public string CorporateFullName_1 { get; set; }
	public string CorporateFullName_2 { get; set; }
	public Int32? ParentFK_1 { get; set; }
	public Int32? ParentFK_2 { get; set; }
	public string ShortName_1 { get; set; }
	public string ShortName_2 { get; set; }
	public DateTime? IncorpnDate_1 { get; set; }
	public DateTime? IncorpnDate_2 { get; set; }
	public decimal? RCNo_1 { get; set; }
	public decimal? RCNo_2 { get; set; }
	public Byte? YearEndMonth_1 { get; set; }
	public Byte? YearEndMonth_2 { get; set; }
	public Int32? AcctOfficer_1 { get; set; }
	public Int32? AcctOfficer_2 { get; set; }
	public Int32? IncorporationState_1 { get; set; }
	public Int32? IncorporationState_2 { get; set; }
	public Int32? IncorporationTypeFK_1 { get; set; }
	public Int32? IncorporationTypeFK_2 { get; set; }
	public string Notes_1 { get; set; }
	public string Notes_2 { get; set; }
	public Boolean? IsFromJtb_1 { get; set; }
	public Boolean? IsFromJtb_2 { get; set; }
	public Int32? JtbTaxPayerNo_1 { get; set; }
	public Int32? JtbTaxPayerNo_2 { get; set; }
	public Int32? JtbAllocatedTin_1 { get; set; }
	public Int32? JtbAllocatedTin_2 { get; set; }
	public Int32? EbsPayerID_1 { get; set; }
	public Int32? EbsPayerID_2 { get; set; }
	public string NameClean_1 { get; set; }
	public string NameClean_2 { get; set; }
	public string NameCleanCode_1 { get; set; }
	public string NameCleanCode_2 { get; set; }
	public Int32? IncorporationCountry_1 { get; set; }
	public Int32? IncorporationCountry_2 { get; set; }
	#endif
	#endregion

	// MAIN QUERY
	string _SelectSQL = @"XtbSQL(326515)";

	public Corporate_Search()
	{
	}
	
    #if REPEAT // built in Corporate_Search.Criteria.cs
    public string Search()
    {
		return
		@"execute dbo.spcSearchCorporate" +
		SysDataSP +
		", @WinUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
		", @WinSessionID = "   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
		(EntryID_1           == null ? "" :", @EntryID_1 = "             +Utils.valNull(EntryID_1.ToString(),true)) +
		(EntryID_2           == null ? "" :", @EntryID_2 = "             +Utils.valNull(EntryID_2.ToString(),true)) +
		(CorporateFullName_1 == null ? "" :", @CorporateFullName_1 = "   +Utils.valNull(CorporateFullName_1,false)) +
		(ParentFK_1          == null ? "" :", @ParentFK_1 = "            +Utils.valNull(ParentFK_1.ToString(),true)) +
		(ParentFK_2          == null ? "" :", @ParentFK_2 = "            +Utils.valNull(ParentFK_2.ToString(),true)) +
		(ShortName_1         == null ? "" :", @ShortName_1 = "           +Utils.valNull(ShortName_1,false)) +
		(IncorpnDate_1       == null ? "" :", @IncorpnDate_1 = "         +Utils.valNull(Utils.ToDateString(IncorpnDate_1))) +
		(IncorpnDate_2       == null ? "" :", @IncorpnDate_2 = "         +Utils.valNull(Utils.ToDateString(IncorpnDate_2))) +
		(RCNo_1              == null ? "" :", @RCNo_1 = "                +Utils.valNull(RCNo_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
		(RCNo_2              == null ? "" :", @RCNo_2 = "                +Utils.valNull(RCNo_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
		(YearEndMonth_1      == null ? "" :", @YearEndMonth_1 = "        +Utils.valNull(YearEndMonth_1.ToString(),true)) +
		(YearEndMonth_2      == null ? "" :", @YearEndMonth_2 = "        +Utils.valNull(YearEndMonth_2.ToString(),true)) +
		(AcctOfficer_1       == null ? "" :", @AcctOfficer_1 = "         +Utils.valNull(AcctOfficer_1.ToString(),true)) +
		(AcctOfficer_2       == null ? "" :", @AcctOfficer_2 = "         +Utils.valNull(AcctOfficer_2.ToString(),true)) +
		(IncorporationState_1== null ? "" :", @IncorporationState_1 = " +Utils.valNull(IncorporationState_1.ToString(),true)) +
		(IncorporationState_2== null ? "" :", @IncorporationState_2 = " +Utils.valNull(IncorporationState_2.ToString(),true)) +
		(IncorporationTypeFK_1==null ? "" :", @IncorporationTypeFK_1 = "+Utils.valNull(IncorporationTypeFK_1.ToString(),true)) +
		(IncorporationTypeFK_2==null ? "" :", @IncorporationTypeFK_2 = "+Utils.valNull(IncorporationTypeFK_2.ToString(),true)) +
		(Notes_1             == null ? "" :", @Notes_1 = "               +Utils.valNull(Notes_1,false)) +
		(IsFromJtb_1         == null ? "" :", @IsFromJtb_1 = "           +Utils.valNull(IsFromJtb_1.ToString(),true)) +
		(JtbTaxPayerNo_1     == null ? "" :", @JtbTaxPayerNo_1 = "       +Utils.valNull(JtbTaxPayerNo_1.ToString(),true)) +
		(JtbTaxPayerNo_2     == null ? "" :", @JtbTaxPayerNo_2 = "       +Utils.valNull(JtbTaxPayerNo_2.ToString(),true)) +
		(JtbAllocatedTin_1   == null ? "" :", @JtbAllocatedTin_1 = "     +Utils.valNull(JtbAllocatedTin_1.ToString(),true)) +
		(JtbAllocatedTin_2   == null ? "" :", @JtbAllocatedTin_2 = "     +Utils.valNull(JtbAllocatedTin_2.ToString(),true)) +
		(EbsPayerID_1        == null ? "" :", @EbsPayerID_1 = "          +Utils.valNull(EbsPayerID_1.ToString(),true)) +
		(EbsPayerID_2        == null ? "" :", @EbsPayerID_2 = "          +Utils.valNull(EbsPayerID_2.ToString(),true)) +
		(NameClean_1         == null ? "" :", @NameClean_1 = "           +Utils.valNull(NameClean_1,false)) +
		(NameCleanCode_1     == null ? "" :", @NameCleanCode_1 = "       +Utils.valNull(NameCleanCode_1,false)) +
		(IncorporationCountry_1== null ? "" :", @IncorporationCountry_1 ="+Utils.valNull(IncorporationCountry_1.ToString(),true)) +
		(IncorporationCountry_2== null ? "" :", @IncorporationCountry_2 ="+Utils.valNull(IncorporationCountry_2.ToString(),true)) ;
	}
    #endif
}

}
