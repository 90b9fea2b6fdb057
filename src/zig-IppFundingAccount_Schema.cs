using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class IppFundingAccount
    {
		
		public static string SysDataSP { private get; set; } = @"sp_SelectRowAPP";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @TableName="""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")+@""", @ViewName="""+MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")+@""", @ParentTableName="""", @ParentRowID=0, @Filter="""+MyCode.Utils.valNull(search)+@""", @PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+@", @PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @TableName="""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")+@""", @ViewName="""+MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")+@""", @ParentTableName="""", @ParentRowID=0, @Filter="""+MyCode.Utils.valNull(search) + @""", @PageSize=1, @RowFirst="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @TableName="""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")+@""", @ViewName="""+MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")+@""", @ParentTableName="""", @ParentRowID=0, @Filter="""+MyCode.Utils.valNull(search) + @""", @PageSize=1, @RowLast="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @TableName="""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")+@""", @ViewName="""+MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")+@""", @ParentTableName="""", @ParentRowID=0, @Filter="""+MyCode.Utils.valNull(search) + @""", @PageSize=1, @RowPrevious="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @TableName="""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")+@""", @ViewName="""+MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")+@""", @ParentTableName="""", @ParentRowID=0, @Filter="""+MyCode.Utils.valNull(search) + @""", @PageSize=1, @RowNext="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }

	public partial class IppFundingAccount_Search 
	{
		#if REPEAT // built in IppFundingAccount_Search.Search.cs
		public string SysDataSP { private get; set; } = @"sp_SelectRowAPP";
		#endif
		public IppFundingAccount_Search() { }


	       #if REPEAT // built in IppFundingAccount_Search.Search.cs
	       public string Search()
	       {
	            string txt = @"EXEC " + SysDataSP + @" @TableName="""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")+@""", @ViewName="""+MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")+@""", @ParentTableName="""", @ParentRowID=0, @Filter=""1=1"
	                + (!EntryID_1.HasValue ? "" : @" AND [tbIppFundingAccount].[EntryID]>=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
	                + (!EntryID_2.HasValue ? "" : @" AND [tbIppFundingAccount].[EntryID]<=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
	                + (!CustomerFK_1.HasValue ? "" : @" AND [tbIppFundingAccount].[CustomerFK]>=" + MyCode.Utils.valNull(this.CustomerFK_1.ToString(), true))
	                + (!CustomerFK_2.HasValue ? "" : @" AND [tbIppFundingAccount].[CustomerFK]<=" + MyCode.Utils.valNull(this.CustomerFK_2.ToString(), true))
	                + (!BankFK_1.HasValue ? "" : @" AND [tbIppFundingAccount].[BankFK]>=" + MyCode.Utils.valNull(this.BankFK_1.ToString(), true))
	                + (!BankFK_2.HasValue ? "" : @" AND [tbIppFundingAccount].[BankFK]<=" + MyCode.Utils.valNull(this.BankFK_2.ToString(), true))
	                + (!CustomerBankAccountFK_1.HasValue ? "" : @" AND [tbIppFundingAccount].[CustomerBankAccountFK]>=" + MyCode.Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true))
	                + (!CustomerBankAccountFK_2.HasValue ? "" : @" AND [tbIppFundingAccount].[CustomerBankAccountFK]<=" + MyCode.Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true))
	                + (this.Notes_1 == null ? "" : @" AND [tbIppFundingAccount].[Notes]=" + MyCode.Utils.valNull(this.Notes_1, false))
	                + @""""
	                ;
	            return txt;
	        }
	       #endif
	}
}
