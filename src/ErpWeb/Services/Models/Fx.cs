// The names that CRUD.PaymentGatewayApi-WsElvedorAccountBalance.cs builds its SQL from (Fx.BatchId, Fx.Hash ...): the columns of WsElvedorAccountBalance and of
// the users view have their own name, Where is " WHERE " and AND is "AND" (written between spaces). Fx.View_Users,
// whose text its name does not give, is a hidden string of the program, declared only so that its callers compile: it
// is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Fx
	{
		internal const string AND = "AND";
		internal const string AccountNumber = "AccountNumber";
		internal const string BalDate = "BalDate";
		internal const string BatchId = "BatchId";
		internal const string Ccy = "Ccy";
		internal const string CompanyEntryID = "CompanyEntryID";
		internal const string CrAvailBal = "CrAvailBal";
		internal const string CrLedgerBal = "CrLedgerBal";
		internal const string CreatedBy = "CreatedBy";
		internal const string CreatedOn = "CreatedOn";
		internal const string CustomerId = "CustomerId";
		internal const string DrAvailBal = "DrAvailBal";
		internal const string DrLedgerBal = "DrLedgerBal";
		internal const string EntryID = "EntryID";
		internal const string Hash = "Hash";
		internal const string IsActive = "IsActive";
		internal const string IsDeleted = "IsDeleted";
		internal const string Password = "Password";
		internal const string Program = "Program";
		internal const string Responsecode = "Responsecode";
		internal const string Responsedesc = "Responsedesc";
		internal const string ScreenName = "ScreenName";
		internal const string SenderFK = "SenderFK";
		internal const string SysMachineName = "SysMachineName";
		internal const string UEntryID = "UEntryID";
		internal const string Username = "Username";
		internal const string Where = " WHERE ";
		internal const string WsElvedorApiFK = "WsElvedorApiFK";
		internal static string @View_Users { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
