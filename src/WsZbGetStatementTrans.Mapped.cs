using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbWsZbGetStatementTrans", Schema = "dbo")]
	public partial class WsZbGetStatementTrans
	{
		public WsZbGetStatementTrans() {}

		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[ForeignKey("WsZbGetStatementWsZbGetStatementFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Ws Zb Get Statement")]
		[Required]
		public int WsZbGetStatementFK { get; set; }

		[MaxLength(50)]
		[Display(Name = "Reference No")]
		public string ReferenceNo { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Trans Date")]
		public DateTime? TransDate { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Value Date")]
		public DateTime? ValueDate { get; set; }

		[MaxLength(10)]
		[Display(Name = "Dr Cr")]
		public string DrCr { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Amt")]
		public decimal? Amt { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Debit Amt")]
		public decimal? DebitAmt { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Credit Amt")]
		public decimal? CreditAmt { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Uncleared")]
		public decimal? Uncleared { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Dr Balance")]
		public decimal? DrBalance { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Cr Balance")]
		public decimal? CrBalance { get; set; }

		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Description")]
		public string Description { get; set; }

		[MaxLength(20)]
		[Display(Name = "Ptid")]
		public string Ptid { get; set; }

		[MaxLength(20)]
		[Display(Name = "Poster ID")]
		public string PosterID { get; set; }

		[MaxLength(150)]
		[Display(Name = "Poster Name")]
		public string PosterName { get; set; }

		[MaxLength(50)]
		[Display(Name = "Tran Code")]
		public string TranCode { get; set; }

		[MaxLength(10)]
		[Display(Name = "Item Type")]
		public string ItemType { get; set; }

		[MaxLength(10)]
		[Display(Name = "Origin ID")]
		public string OriginID { get; set; }

		[MaxLength(20)]
		[Display(Name = "Check No")]
		public string CheckNo { get; set; }

		[MaxLength(20)]
		[Display(Name = "Parent Ptid")]
		public string ParentPtid { get; set; }

		[MaxLength(20)]
		[Display(Name = "Supervisor ID")]
		public string SupervisorID { get; set; }

		[MaxLength(50)]
		[Display(Name = "Tfr Acct No")]
		public string TfrAcctNo { get; set; }

		[MaxLength(50)]
		[Display(Name = "Tfr Acct Type")]
		public string TfrAcctType { get; set; }

		[MaxLength(20)]
		[Display(Name = "Posting Branch No")]
		public string PostingBranchNo { get; set; }

		[MaxLength(150)]
		[Display(Name = "Posting Branch Name")]
		public string PostingBranchName { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Posting Time")]
		public DateTime? PostingTime { get; set; }

		[MaxLength(20)]
		[Display(Name = "Channel ID")]
		public string ChannelID { get; set; }

		[MaxLength(50)]
		[Display(Name = "Trans Party Bank Sortcode")]
		public string TransPartyBankSortcode { get; set; }

		[MaxLength(50)]
		[Display(Name = "Trans Party Bank Account Number")]
		public string TransPartyBankAccountNumber { get; set; }

		[MaxLength(800)]
		[Display(Name = "Trans Party Email Csv")]
		[DataType(DataType.EmailAddress)]
		[RegularExpression(@"^\s*[^@\s,]+@[^@\s,]+(\s*,\s*[^@\s,]+@[^@\s,]+)*\s*$", ErrorMessage = "Invalid Email Address")]
		public string TransPartyEmailCsv { get; set; }

		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Trans Party Phone Csv")]
		public string TransPartyPhoneCsv { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Trans Party Bank Account")]
		public Nullable<int> TransPartyBankAccountFK { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		// Search fields that CRUD.WsZbGetStatement.cs reads from the row it is given (WsZbGetStatementTrans(W)) and no file declared.
		public string DocNumber { get; set; }
		public string Name1 { get; set; }
		public string Name2 { get; set; }
		public string Name3 { get; set; }
		public string Name4 { get; set; }
		public string IdentityNumber { get; set; }
		public int? FamilyID { get; set; }
		public int? IdentifierTypeID { get; set; }
		public int? VLID { get; set; }
		public int? WorkplaceEntryID { get; set; }
		public int? WorkplaceWahdaEntryID { get; set; }

		public string _ModelName => "WsZbGetStatementTrans";
		public string _TableName => "tbWsZbGetStatementTrans";

		public string _SelectSQL => "SELECT * FROM [tbWsZbGetStatementTrans] WHERE [EntryID] = ";

		#if REPEAT // built in WsZbGetStatementTrans.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "");
		}
		#endif

		#if REPEAT // built in WsZbGetStatementTrans.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "\",\"").Replace("=", "\":\"").Replace("Date(", "Date\\(").Replace(")\"", "\\)\"").Replace("\":\"[", "\":[");
		}
		#endif

		#if REPEAT // built in WsZbGetStatementTrans.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?EntryID" + (EntryID >= 1 ? "=" + EntryID.ToString() : "") + (WsZbGetStatementFK < 1 ? "" : withParents ? "&WsZbGetStatementFK=\"+"+ WsZbGetStatementWsZbGetStatementFK.ToStringUrlParameters(withParents) +"+\"" : "&WsZbGetStatementFK=" + WsZbGetStatementFK.ToString()) + "&ReferenceNo" + (string.IsNullOrEmpty(ReferenceNo) ? "" : "=" + ReferenceNo) + "&TransDate" + (!TransDate.HasValue ? "" : "=" + TransDate.ToString()) + "&ValueDate" + (!ValueDate.HasValue ? "" : "=" + ValueDate.ToString()) + "&DrCr" + (string.IsNullOrEmpty(DrCr) ? "" : "=" + DrCr) + "&Amt" + (!Amt.HasValue ? "" : "=" + Amt.ToString()) + "&DebitAmt" + (!DebitAmt.HasValue ? "" : "=" + DebitAmt.ToString()) + "&CreditAmt" + (!CreditAmt.HasValue ? "" : "=" + CreditAmt.ToString()) + "&Uncleared" + (!Uncleared.HasValue ? "" : "=" + Uncleared.ToString()) + "&DrBalance" + (!DrBalance.HasValue ? "" : "=" + DrBalance.ToString()) + "&CrBalance" + (!CrBalance.HasValue ? "" : "=" + CrBalance.ToString()) + "&Description" + (string.IsNullOrEmpty(Description) ? "" : "=" + Description) + "&Ptid" + (string.IsNullOrEmpty(Ptid) ? "" : "=" + Ptid) + "&PosterID" + (string.IsNullOrEmpty(PosterID) ? "" : "=" + PosterID) + "&PosterName" + (string.IsNullOrEmpty(PosterName) ? "" : "=" + PosterName) + "&TranCode" + (string.IsNullOrEmpty(TranCode) ? "" : "=" + TranCode) + "&ItemType" + (string.IsNullOrEmpty(ItemType) ? "" : "=" + ItemType) + "&OriginID" + (string.IsNullOrEmpty(OriginID) ? "" : "=" + OriginID) + "&CheckNo" + (string.IsNullOrEmpty(CheckNo) ? "" : "=" + CheckNo) + "&ParentPtid" + (string.IsNullOrEmpty(ParentPtid) ? "" : "=" + ParentPtid) + "&SupervisorID" + (string.IsNullOrEmpty(SupervisorID) ? "" : "=" + SupervisorID) + "&TfrAcctNo" + (string.IsNullOrEmpty(TfrAcctNo) ? "" : "=" + TfrAcctNo) + "&TfrAcctType" + (string.IsNullOrEmpty(TfrAcctType) ? "" : "=" + TfrAcctType) + "&PostingBranchNo" + (string.IsNullOrEmpty(PostingBranchNo) ? "" : "=" + PostingBranchNo) + "&PostingBranchName" + (string.IsNullOrEmpty(PostingBranchName) ? "" : "=" + PostingBranchName) + "&PostingTime" + (!PostingTime.HasValue ? "" : "=" + PostingTime.ToString()) + "&ChannelID" + (string.IsNullOrEmpty(ChannelID) ? "" : "=" + ChannelID) + "&TransPartyBankSortcode" + (string.IsNullOrEmpty(TransPartyBankSortcode) ? "" : "=" + TransPartyBankSortcode) + "&TransPartyBankAccountNumber" + (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "" : "=" + TransPartyBankAccountNumber) + "&TransPartyEmailCsv" + (string.IsNullOrEmpty(TransPartyEmailCsv) ? "" : "=" + TransPartyEmailCsv) + "&TransPartyPhoneCsv" + (string.IsNullOrEmpty(TransPartyPhoneCsv) ? "" : "=" + TransPartyPhoneCsv) + (!TransPartyBankAccountFK.HasValue ? "" : withParents ? "&TransPartyBankAccountFK=\"+"+ CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) +"+\"" : "&TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString()) + "&CreatedBy" + (!CreatedBy.HasValue ? "" : "=" + CreatedBy.ToString()) + "&CreatedOn" + (!CreatedOn.HasValue ? "" : "=" + CreatedOn.ToString()) + "&UpdatedBy" + (!UpdatedBy.HasValue ? "" : "=" + UpdatedBy.ToString()) + "&UpdatedOn" + (!UpdatedOn.HasValue ? "" : "=" + UpdatedOn.ToString()) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&SysRef" + (string.IsNullOrEmpty(SysRef) ? "" : "=" + SysRef) + "";
		}
		#endif

		#if REPEAT // built in WsZbGetStatementTrans.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		#endif

		private WsZbGetStatement localWsZbGetStatementWsZbGetStatementFK;
		private CustomerBankAccount localCustomerBankAccountTransPartyBankAccountFK;

		#if REPEAT // built in WsZbGetStatementTrans.cs
		[ForeignKey("WsZbGetStatementFK"), InverseProperty("WsZbGetStatementTransWsZbGetStatementFKs")]
		public virtual WsZbGetStatement WsZbGetStatementWsZbGetStatementFK { get { return (WsZbGetStatementFK < 1 ? null : localWsZbGetStatementWsZbGetStatementFK ?? (localWsZbGetStatementWsZbGetStatementFK = DTO.WsZbGetStatement_X("SELECT * FROM tbWsZbGetStatement WHERE [EntryID]=" + WsZbGetStatementFK.ToString()).FirstOrDefault())); } }
		[ForeignKey("TransPartyBankAccountFK"), InverseProperty("WsZbGetStatementTransTransPartyBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK { get { return (!TransPartyBankAccountFK.HasValue ? null : localCustomerBankAccountTransPartyBankAccountFK ?? (localCustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE [EntryID]=" + TransPartyBankAccountFK.ToString()).FirstOrDefault())); } }
		#endif

		#region SysDataSP

		private static string _sysDataSP = "SysDataGetPaged";
		#if REPEAT // built in WsZbGetStatementTrans.cs
		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		#endif

		// ALL
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " 'WsZbGetStatementTrans','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','-1','-1','',-1," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		// RowFirst
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'WsZbGetStatementTrans','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','-1','-1','',-1," + Utils.valNull(search) + ",'f'," + id.ToString(CultureInfo.InvariantCulture);
		}

		// RowLast
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'WsZbGetStatementTrans','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','-1','-1','',-1," + Utils.valNull(search) + ",'l'," + id.ToString(CultureInfo.InvariantCulture);
		}

		// RowPrevious
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'WsZbGetStatementTrans','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','-1','-1','',-1," + Utils.valNull(search) + ",'p'," + id.ToString(CultureInfo.InvariantCulture);
		}

		// RowNext
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'WsZbGetStatementTrans','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','-1','-1','',-1," + Utils.valNull(search) + ",'n'," + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
