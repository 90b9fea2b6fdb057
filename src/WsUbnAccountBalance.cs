using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Xml.Serialization;

using ErpWeb;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// This <see cref="WsUbnAccountBalance"/> is the MVC Model Pertains to [tbWsUbnAccountBalance] Database Table.
	/// </summary>
	#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
	[Table("tbWsUbnAccountBalance", Schema = "dbo")]
	#endif
	public partial class WsUbnAccountBalance 
	{
		/// <summary>
		/// Initializes an instance of the <see cref="WsUbnAccountBalance"/> class.
		/// This is the MVC Model Pertains to [tbWsUbnAccountBalance] Database Table.
		/// </summary>
		public WsUbnAccountBalance()
		{
		}

		/// <summary>
		/// Gets the model name. this is used to debug the object
		/// </summary>
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string _ModelName { get {return "WsUbnAccountBalance";} }
		#endif
		/// <summary>
		/// Gets the database table name.
		/// </summary>
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string _TableName { get {return "tbWsUbnAccountBalance";} }
		#endif
		/// <summary>
		/// Gets the Select SQL Clause.
		/// </summary>
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string _SelectSQL { get {return "SELECT * FROM [dbo].[tbWsUbnAccountBalance]";} }
		#endif

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance. This is the MVC Model Pertains to [tbWsUbnAccountBalance] Database Table.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("\"", "'")
				.Replace("{", "")
				.Replace("&none;", "");
		}

		/// <summary>
		/// Returns a <see cref="string"/> that represents the JSON from this instance.
		/// </summary>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents)
				.Replace("\"", "'")
				.Replace("{", "")
				.Replace("\\", @"\\")
				.Replace("null", @"''")
				.Replace("NaN", @"0");
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance and the url parameters. This is the MVC Model Pertains to [tbWsUbnAccountBalance] Database Table.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance and the url parameters.
		/// </returns>
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				(this.EntryID >= 1 ? "\"EntryID\" : \"" + this.EntryID.ToString() + "\"" : "\"EntryID\" : \"\"") +
				(this.WsUbnAuthorizationTokenFK < 1 ? ",\"WsUbnAuthorizationTokenFK\" : \"\"" : (withParents ? ",\"WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK\" : " + this.WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK.ToStringUrlParameters(withParents) + "" : ",\"WsUbnAuthorizationTokenFK\" : \"" + this.WsUbnAuthorizationTokenFK.ToString() + "\"")) +
				(this.CustomerBankAccountFK < 1 ? ",\"CustomerBankAccountFK\" : \"\"" : (withParents ? ",\"CustomerBankAccountCustomerBankAccountFK\" : " + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "" : ",\"CustomerBankAccountFK\" : \"" + this.CustomerBankAccountFK.ToString() + "\"")) +
				",\"RequestDate\" : \"" + this.RequestDate.ToString() + "\"" +
				(!this.ResponseDate.HasValue ? ",\"ResponseDate\" : null" : ",\"ResponseDate\" : \"" + this.ResponseDate.ToString() + "\"") +
				(string.IsNullOrEmpty(this.AccountCurrency) ? ",\"AccountCurrency\" : null" : ",\"AccountCurrency\" : \"" + this.AccountCurrency + "\"") +
				(string.IsNullOrEmpty(this.AccountName) ? ",\"AccountName\" : null" : ",\"AccountName\" : \"" + this.AccountName + "\"") +
				(string.IsNullOrEmpty(this.AccountNo) ? ",\"AccountNo\" : null" : ",\"AccountNo\" : \"" + this.AccountNo + "\"") +
				(string.IsNullOrEmpty(this.AccountProduct) ? ",\"AccountProduct\" : null" : ",\"AccountProduct\" : \"" + this.AccountProduct + "\"") +
				(string.IsNullOrEmpty(this.AccountStatus) ? ",\"AccountStatus\" : null" : ",\"AccountStatus\" : \"" + this.AccountStatus + "\"") +
				(!this.AmountHold.HasValue ? ",\"AmountHold\" : null" : ",\"AmountHold\" : \"" + this.AmountHold.ToString() + "\"") +
				(!this.AvailableBalanceToWithdraw.HasValue ? ",\"AvailableBalanceToWithdraw\" : null" : ",\"AvailableBalanceToWithdraw\" : \"" + this.AvailableBalanceToWithdraw.ToString() + "\"") +
				(!this.DrClearedBalance.HasValue ? ",\"DrClearedBalance\" : null" : ",\"DrClearedBalance\" : \"" + this.DrClearedBalance.ToString() + "\"") +
				(!this.CrClearedBalance.HasValue ? ",\"CrClearedBalance\" : null" : ",\"CrClearedBalance\" : \"" + this.CrClearedBalance.ToString() + "\"") +
				(string.IsNullOrEmpty(this.dAUE) ? ",\"b.d.a.u.e.\" : null" : ",\"b.d.a.u.e.\" : \"" + this.dAUE + "\"") +
				",\"FlagStaff\" : \"" + this.FlagStaff.ToString() +
				"\",\"FlgEmployeeAccount\" : \"" + this.FlgEmployeeAccount.ToString() +
				"\",\"HasCot\" : \"" + this.HasCot.ToString() +
				"\",\"HasImage\" : \"" + this.HasImage.ToString() + "\"" +
				(!this.Lodgements.HasValue ? ",\"Lodgements\" : null" : ",\"Lodgements\" : \"" + this.Lodgements.ToString() + "\"") +
				(!this.NetBalance.HasValue ? ",\"NetBalance\" : null" : ",\"NetBalance\" : \"" + this.NetBalance.ToString() + "\"") +
				(!this.NoOfLodgements.HasValue ? ",\"NoOfLodgements\" : null" : ",\"NoOfLodgements\" : \"" + this.NoOfLodgements.ToString() + "\"") +
				(!this.NoOfWithdrawals.HasValue ? ",\"NoOfWithdrawals\" : null" : ",\"NoOfWithdrawals\" : \"" + this.NoOfWithdrawals.ToString() + "\"") +
				(!this.OdLimit.HasValue ? ",\"OdLimit\" : null" : ",\"OdLimit\" : \"" + this.OdLimit.ToString() + "\"") +
				(!this.TotalBalance.HasValue ? ",\"TotalBalance\" : null" : ",\"TotalBalance\" : \"" + this.TotalBalance.ToString() + "\"") +
				(!this.UnclearedBalance.HasValue ? ",\"UnclearedBalance\" : null" : ",\"UnclearedBalance\" : \"" + this.UnclearedBalance.ToString() + "\"") +
				(!this.Withdrawals.HasValue ? ",\"Withdrawals\" : null" : ",\"Withdrawals\" : \"" + this.Withdrawals.ToString() + "\"") +
				(string.IsNullOrEmpty(this.ResponseCode) ? ",\"ResponseCode\" : null" : ",\"ResponseCode\" : \"" + this.ResponseCode + "\"") +
				(string.IsNullOrEmpty(this.ErrorMessage) ? ",\"ErrorMessage\" : null" : ",\"ErrorMessage\" : \"" + this.ErrorMessage + "\"") +
				(!this.CreatedBy.HasValue ? ",\"CreatedBy\" : null" : ",\"CreatedBy\" : \"" + this.CreatedBy.ToString() + "\"") +
				(!this.CreatedOn.HasValue ? ",\"CreatedOn\" : null" : ",\"CreatedOn\" : \"" + this.CreatedOn.ToString() + "\"") +
				(!this.UpdatedBy.HasValue ? ",\"UpdatedBy\" : null" : ",\"UpdatedBy\" : \"" + this.UpdatedBy.ToString() + "\"") +
				(!this.UpdatedOn.HasValue ? ",\"UpdatedOn\" : null" : ",\"UpdatedOn\" : \"" + this.UpdatedOn.ToString() + "\"") +
				",\"IsDeleted\" : \"" + this.IsDeleted.ToString() +
				"\",\"SysRowVersion\" : \"" + this.SysRowVersion.ToString() + "\"" +
				(string.IsNullOrEmpty(this.SysRef) ? ",\"SysRef\" : null" : ",\"SysRef\" : \"" + this.SysRef + "\"") +
				(!this.DrClosingBalance.HasValue ? ",\"DrClosingBalance\" : null" : ",\"DrClosingBalance\" : \"" + this.DrClosingBalance.ToString() + "\"") +
				(!this.CrClosingBalance.HasValue ? ",\"CrClosingBalance\" : null" : ",\"CrClosingBalance\" : \"" + this.CrClosingBalance.ToString() + "\"") +
				(!this.DrOpeningBalance.HasValue ? ",\"DrOpeningBalance\" : null" : ",\"DrOpeningBalance\" : \"" + this.DrOpeningBalance.ToString() + "\"") +
				(!this.CrOpeningBalance.HasValue ? ",\"CrOpeningBalance\" : null" : ",\"CrOpeningBalance\" : \"" + this.CrOpeningBalance.ToString() + "\"") +
				"}";
		}
		#endif

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents the URL parameters from this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents the URL parameters from this instance.
		/// </returns>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false)
				.Replace("{", "")
				.Replace("}", "")
				.Replace("\"", "");
		}

		/// <summary>
		/// Gets or sets the entry identifier. This is the default Primary Key for every Model.
		/// </summary>
		/// <value>
		/// The entry identifier.
		/// </value>
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		[Key]

		public int EntryID { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the ws ubn authorization token foreign key. This is the Foreign Key for the parent [WsUbnAuthorizationToken] object linked to this object.
		/// </summary>
		/// <value>
		/// The ws ubn authorization token foreign key.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public int WsUbnAuthorizationTokenFK { get; set; }
		#endif

		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		[ForeignKey("WsUbnAuthorizationTokenFK")]
		[InverseProperty("WsUbnAccountBalanceWsUbnAuthorizationTokenFKs")]
		public virtual WsUbnAuthorizationToken WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK
		{
			get
			{
				return WsUbnAuthorizationTokenFK < 1 ? null :(_wsUbnAuthorizationToken = _wsUbnAuthorizationToken ?? DTO.WsUbnAuthorizationToken_X("SELECT * FROM tbWsUbnAuthorizationToken WHERE EntryID = " + WsUbnAuthorizationTokenFK.ToString()).FirstOrDefault());;
			}
		} private WsUbnAuthorizationToken _wsUbnAuthorizationToken;
		#endif

		/// <summary>
		/// Gets or sets the customer bank account foreign key. This is the Foreign Key for the parent [CustomerBankAccount] object linked to this object.
		/// </summary>
		/// <value>
		/// The customer bank account foreign key.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public int CustomerBankAccountFK { get; set; }
		#endif

		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("WsUbnAccountBalanceCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				return CustomerBankAccountFK < 1 ? null :(_customerBankAccount = _customerBankAccount ?? DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault());;
			}
		} private CustomerBankAccount _customerBankAccount;
		#endif

		/// <summary>
		/// Gets or sets the request date. This is the DateTime field in the Model expressed as [RequestDate] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The request date.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public DateTime RequestDate { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the response date. This is the DateTime (nullable) field in the Model expressed as [ResponseDate] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The response date.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public DateTime? ResponseDate { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the account currency. This is the String (nvarchar(50)) field in the Model expressed as [AccountCurrency] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The account currency.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string AccountCurrency { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the account name. This is the String (nvarchar(500)) field in the Model expressed as [AccountName] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The account name.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string AccountName { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the account no. This is the String (nvarchar(50)) field in the Model expressed as [AccountNo] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The account no.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string AccountNo { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the account product. This is the String (nvarchar(50)) field in the Model expressed as [AccountProduct] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The account product.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string AccountProduct { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the account status. This is the String (nvarchar(50)) field in the Model expressed as [AccountStatus] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The account status.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string AccountStatus { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the amount hold. This is the Decimal (nullable) field in the Model expressed as [AmountHold] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The amount hold.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? AmountHold { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the available balance to withdraw. This is the Decimal (nullable) field in the Model expressed as [AvailableBalanceToWithdraw] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The available balance to withdraw.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? AvailableBalanceToWithdraw { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the dr cleared balance. This is the Decimal (nullable) field in the Model expressed as [DrClearedBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The dr cleared balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? DrClearedBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the cr cleared balance. This is the Decimal (nullable) field in the Model expressed as [CrClearedBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The cr cleared balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? CrClearedBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the d AUE. This is the String field in the Model expressed as [dAUE] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The d AUE.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string dAUE { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the flag staff. This is the Boolean field in the Model expressed as [FlagStaff] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The flag staff.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public bool FlagStaff { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the FLG employee account. This is the Boolean field in the Model expressed as [FlgEmployeeAccount] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The FLG employee account.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public bool FlgEmployeeAccount { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the has cot. This is the Boolean field in the Model expressed as [HasCot] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The has cot.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public bool HasCot { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the has image. This is the Boolean field in the Model expressed as [HasImage] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The has image.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public bool HasImage { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the lodgements. This is the Decimal (nullable) field in the Model expressed as [Lodgements] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The lodgements.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? Lodgements { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the net balance. This is the Decimal (nullable) field in the Model expressed as [NetBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The net balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? NetBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the no of lodgements. This is the Int32 (nullable) field in the Model expressed as [NoOfLodgements] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The no of lodgements.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public int? NoOfLodgements { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the no of withdrawals. This is the Int32 (nullable) field in the Model expressed as [NoOfWithdrawals] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The no of withdrawals.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public int? NoOfWithdrawals { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the od limit. This is the Decimal (nullable) field in the Model expressed as [OdLimit] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The od limit.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? OdLimit { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the total balance. This is the Decimal (nullable) field in the Model expressed as [TotalBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The total balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? TotalBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the uncleared balance. This is the Decimal (nullable) field in the Model expressed as [UnclearedBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The uncleared balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? UnclearedBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the withdrawals. This is the Decimal (nullable) field in the Model expressed as [Withdrawals] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The withdrawals.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? Withdrawals { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the response code. This is the String (nvarchar(50)) field in the Model expressed as [ResponseCode] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The response code.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string ResponseCode { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the error message. This is the String (nvarchar(500)) field in the Model expressed as [ErrorMessage] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The error message.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string ErrorMessage { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the created by. This is the Int32 (nullable) field in the Model expressed as [CreatedBy] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The created by.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public int? CreatedBy { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the created on. This is the DateTime (nullable) field in the Model expressed as [CreatedOn] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The created on.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public DateTime? CreatedOn { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the updated by. This is the Int32 (nullable) field in the Model expressed as [UpdatedBy] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The updated by.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public int? UpdatedBy { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the updated on. This is the DateTime (nullable) field in the Model expressed as [UpdatedOn] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The updated on.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public DateTime? UpdatedOn { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the is deleted. This is the Boolean field in the Model expressed as [IsDeleted] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The is deleted.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public bool IsDeleted { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the synchronize row version. This is the Int64 field in the Model expressed as [SysRowVersion] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The synchronize row version.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public long SysRowVersion { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the synchronize reference. This is the String (nvarchar(20)) field in the Model expressed as [SysRef] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The synchronize reference.
		/// </value>
		/// <remarks>
		/// Its a Unique System Generated Reference.
		/// </remarks>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public string SysRef { get; set; } //Its a Unique System Generated Reference.
		#endif
		/// <summary>
		/// Gets or sets the dr closing balance. This is the Decimal (nullable) field in the Model expressed as [DrClosingBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The dr closing balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? DrClosingBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the cr closing balance. This is the Decimal (nullable) field in the Model expressed as [CrClosingBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The cr closing balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? CrClosingBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the dr opening balance. This is the Decimal (nullable) field in the Model expressed as [DrOpeningBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The dr opening balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? DrOpeningBalance { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the cr opening balance. This is the Decimal (nullable) field in the Model expressed as [CrOpeningBalance] in the table [tbWsUbnAccountBalance].
		/// </summary>
		/// <value>
		/// The cr opening balance.
		/// </value>
		
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public decimal? CrOpeningBalance { get; set; }
		#endif


        #region utils

		/// <summary>
		/// Sets the name of the System Data Stored Procedure.
		/// Default is CL_spWeb_SysData. Change this value if you have a different 
		/// stored procedure that uses sysDataSQL paradigm.
		/// </summary>
		/// <value>
		/// The name of the System Data Stored Procedure.
		/// </value>
		#if REPEAT // built in WsUbnAccountBalance.Mapped.cs
		public static string SysDataSP { private get; set; } = "CL_spWeb_SysData";
		#endif
		/// <summary>
		/// Enables paging of results. &lt;p&gt;
		/// &lt;paramref name="search" /&gt;''' WhereClause of the Query. 
		/// Don't preceed with {AND|OR} &lt;p&gt;
		/// &lt;paramref name="pageNo" /&gt; ''' The current page number. 
		/// Should ideally be 1 for latest &lt;p&gt;
		/// &lt;paramref name="pageSize" /&gt; ''' integer - Max Records to Return.
		/// </summary>
		/// <param name="search">The search.</param>
		/// <param name="pageNo">The page no.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <returns></returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec [dbo]." + SysDataSP +
				" @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " +
				" @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				" @FilterWhereClause = " + Utils.valNull(search) + ", " +
				" @SortOrder = N'' ," +
				" @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
				" @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Fetches the top 1 result. &lt;p&gt;
		/// &lt;paramref name="id" /&gt; ''' integer EntryID of the data that 
		/// should be pulled from the database.&lt;p&gt;
		/// &lt;paramref name="search" /&gt; ''' WhereClause of the query. 
		/// (Do not preceed with AND or OR).
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowFirst(int id, string search = "")
		{
			return "Exec [dbo]." + SysDataSP +
				" @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " +
				" @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				" @FilterWhereClause = " + Utils.valNull(search) + ", " +
				" @SortOrder = N'' ," +
				" @rowFirstInt = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Fetches the bottom 1 results. &lt;p&gt;
		/// &lt;paramref name="id" /&gt; ''' integer EntryID of the data 
		/// that should be pulled from the database. &lt;p&gt;
		/// &lt;paramref name="search" /&gt; ''' WhereClause of the query. 
		/// (Do not preceed with AND or OR). &lt;p&gt;
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowLast(int id, string search = "")
		{
			return "Exec [dbo]." + SysDataSP +
				" @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " +
				" @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				" @FilterWhereClause = " + Utils.valNull(search) + ", " +
				" @SortOrder = N'' ," +
				" @rowLastInt = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Fetches the previous 1 results.
		/// &lt;paramref name="id" /&gt; ''' integer EntryID of the data that 
		/// should be pulled from the database.&lt;p&gt;
		/// &lt;paramref name="search" /&gt; ''' WhereClause of the query. 
		/// (Do not preceed with AND or OR).&lt;p&gt;
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec [dbo]." + SysDataSP +
				" @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " +
				" @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				" @FilterWhereClause = " + Utils.valNull(search) + ", " +
				" @SortOrder = N'' ," +
				" @rowPreviousInt = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Fetches the next 1 results. &lt;p&gt;
		/// &lt;paramref name="id" /&gt; ''' integer EntryID of the data 
		/// that should be pulled from the database. &lt;p&gt;
		/// &lt;paramref name="search" /&gt; ''' WhereClause of the query. 
		/// (Do not preceed with AND or OR). &lt;p&gt;
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowNext(int id, string search = "")
		{
			return "Exec [dbo]." + SysDataSP +
				" @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " +
				" @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				" @FilterWhereClause = " + Utils.valNull(search) + ", " +
				" @SortOrder = N'' ," +
				" @rowNextInt = " + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

	}
}
