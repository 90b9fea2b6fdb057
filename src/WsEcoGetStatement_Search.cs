/*
 * Builds the SQL text that runs a statement-search stored procedure, using the current session and
 * whichever filter values are set. The procedure name is kept in SysDataSP. MVC model binding
 * excludes that property, so request data does not set it. Search reads the name, adds the session
 * parameters, then adds one named parameter for each filter that has a value.
 */
namespace ErpWeb.Services.Models
{

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsEcoGetStatement_Search
	{
		public WsEcoGetStatement_Search()
		{
		}
	    
		/// <summary>
		/// Default procedure name, bracketed as a SQL identifier. Code can replace it through the
		/// setter, but only this class can read it.
		/// </summary>
		private string _SysDataSP = @"[pWsEcoGetStatement]";
		public string SysDataSP {
			private get { return _SysDataSP; } 
			set { _SysDataSP = value;  }
		}
		public string Search()
		{
		// UserEntryID and SessionID always come first. Each later fragment starts with its own
		// comma, so any subset of filters joins without stray separators.
		return @"EXEC " + SysDataSP + @" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
			+ @" , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
			+ (!this.EntryID_1.HasValue ? "" : @" , @EntryID1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) 
			+ (!this.EntryID_2.HasValue ? "" : @" , @EntryID2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) 
			+ (!this.WsEcoApiFK_1.HasValue ? "" : @" , @WsEcoApiFK_1=" + MyCode.Utils.valNull(this.WsEcoApiFK_1.ToString(), true)) 
			+ (!this.WsEcoApiFK_2.HasValue ? "" : @" , @WsEcoApiFK_2=" + MyCode.Utils.valNull(this.WsEcoApiFK_2.ToString(), true)) 
			+ (this.AppId_1 == null ? "" : @" , @AppId1=" + MyCode.Utils.valNull(this.AppId_1, false)) 
			+ (this.AppKey_1 == null ? "" : @" , @AppKey1=" + MyCode.Utils.valNull(this.AppKey_1, false)) 
			+ (this.AccountNumber_1 == null ? "" : @" , @AccountNumber1=" + MyCode.Utils.valNull(this.AccountNumber_1, false)) 
			+ (!this.StartDate_1.HasValue ? "" : @" , @StartDate1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.StartDate_1))) 
			+ (!this.StartDate_2.HasValue ? "" : @" , @StartDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.StartDate_2))) 
			+ (!this.EndDate_1.HasValue ? "" : @" , @EndDate1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.EndDate_1))) 
			+ (!this.EndDate_2.HasValue ? "" : @" , @EndDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.EndDate_2))) 
			+ (this.StatusCode_1 == null ? "" : @" , @StatusCode1=" + MyCode.Utils.valNull(this.StatusCode_1, false)) 
			+ (this.StatusMessage_1 == null ? "" : @" , @StatusMessage1=" + MyCode.Utils.valNull(this.StatusMessage_1, false)) 
			+ (!this.CustomerBankAccountFK_1.HasValue ? "" : @" , @CustomerBankAccountFK_1=" + MyCode.Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true)) 
			+ (!this.CustomerBankAccountFK_2.HasValue ? "" : @" , @CustomerBankAccountFK_2=" + MyCode.Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true));
		}
	}
}
