/*
 * Represents one row of dbo.tbAgentBanking and turns it into query-string, flat and JSON-like
 * text, all derived from ToStringUrlParameters. Parent rows (customer bank account, address
 * location, agent product) load lazily from their foreign keys through DTO lookups and are cached
 * per instance. Child transactions are read fresh through a parameterised query on every call. The
 * static ALL and Row* methods only build "exec" statements for the shared stored procedure; they
 * run nothing, and callers execute the text they return.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;




using System.ComponentModel.DataAnnotations.Schema;



namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbAgentBanking",Schema="dbo")]
    public partial class AgentBanking
    {

		public AgentBanking()
		{
		}
		
		/// <summary>
		/// Static default procedure name, shared by every instance and every generated exec string
		/// in the process until SysDataSP is set.
		/// </summary>
		private static string SP = "spU_SysData";
		public string _ModelName 
		{
            get
            {
                return "AgentBanking";
            }
        }
		public string _TableName 
		{
            get
            {
                return "tbAgentBanking";
            }
        }
			
		public string _SelectSQL 
		{
            get
            {
				return "SELECT  tbAgentBanking.* FROM     tbAgentBanking " ;
            }
        }
		
		/// <summary>
		/// Strips '?' and '&amp;' but leaves '=', so pairs run together with no separator, for
		/// example "EntryID=5IsSuspended=False".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
		}
		
		/// <summary>
		/// Defaults to withParents true, so each parent's own parameter string is nested in, which
		/// can fire lazy database lookups. Every '=' becomes ':', every comma gets a quote
		/// appended, and any remaining '' becomes null.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("=", ":").Replace(",", ",'"). Replace("''", "null");
		}
		
		/// <summary>
		/// A pair is written only when its value is present. The int keys must be 1 or more, the
		/// nullable fields must have a value and SysRef must be non-empty. DateStarted,
		/// IsSuspended, IsDeleted and SysRowVersion are always written. Dates use the current
		/// culture's ToString format. Example: EntryID 0 and CustomerBankAccountFK 7 with
		/// withParents false gives "?CustomerBankAccountFK=7&amp;AddressLocationFK=...".
		/// </summary>
		public string ToStringUrlParameters(bool withParents  = false)
		{
			
// With withParents set, each key is replaced by the parent object's own parameter string, read
// through the lazy getters below, and that call passes withParents on again.
string result = 
"?"
+ ( EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&" )
+ ( CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&" )
+ ( AddressLocationFK < 1 ? "" : withParents ? "AddressLocationAddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "&" )
+ "DateStarted=" + DateStarted.ToString() + "&"
+ ( ! DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&" )
+ "IsSuspended=" + IsSuspended.ToString() + "&"
+ ( ! CashInLimitTotal.HasValue ? "" : "CashInLimitTotal=" + CashInLimitTotal.ToString() + "&" )
+ ( ! CashInLimitPerTransaction.HasValue ? "" : "CashInLimitPerTransaction=" + CashInLimitPerTransaction.ToString() + "&" )
+ ( ! CashOutLimitTotal.HasValue ? "" : "CashOutLimitTotal=" + CashOutLimitTotal.ToString() + "&" )
+ ( ! CashOutLimitPerTransaction.HasValue ? "" : "CashOutLimitPerTransaction=" + CashOutLimitPerTransaction.ToString() + "&" )
+ ( ! CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" )
+ ( ! CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" )
+ ( ! UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" )
+ ( ! UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" )
+ "IsDeleted=" + IsDeleted.ToString() + "&"
+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
+ ( string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&" )
+ ( ! AgentProductFK.HasValue ? "" : withParents ? "AgentProductAgentProductFK=" + this.AgentProductAgentProductFK.ToStringUrlParameters(withParents) + "" : "AgentProductFK=" + AgentProductFK.ToString() + "&" )
+ "";

			return result;
		}
		
		
		/// <summary>
		/// Same output as ToString for this class, with parents never expanded.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		
		
		/// <summary>
		/// sqlFilter is appended right after the WHERE clause, so it must start with its own
		/// connector such as " and ...". EntryID goes in as a SQL parameter, and the result is not
		/// cached.
		/// </summary>
		public virtual async Task<ICollection<AgentBankingTransactions>> AgentBankingTransactionsAgentBankingFKs(string sqlFilter = "")
		{
			return DTO.AgentBankingTransactions(await MyCode.Utils.V(new AgentBankingTransactions()._SelectSQL + " where AgentBankingFK=@AgentBankingFK" + sqlFilter, new System.Data.SqlClient.SqlParameter("@AgentBankingFK", EntryID)));
		}
		
		
		/// <summary>
		/// Cache for the parent row. Once filled, it is not reloaded when CustomerBankAccountFK
		/// changes. A lookup that finds no row leaves it null, so the next get queries again.
		/// </summary>
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK; 
		[InverseProperty("AgentBankingCustomerBankAccountFKs")]
        [ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK 
		{ 
			get 
			{
				// A key below 1 means no parent, so no query is made.
				if (CustomerBankAccountFK < 1 ) 
					return null;

				if (_CustomerBankAccountCustomerBankAccountFK == null)
					_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString() ).FirstOrDefault();
				
				return _CustomerBankAccountCustomerBankAccountFK;
			}
			
		}
		
		
		/// <summary>
		/// Cache for the address location parent, filled on first get and kept even if
		/// AddressLocationFK changes later.
		/// </summary>
		private AddressLocation _AddressLocationAddressLocationFK; 
		[InverseProperty("AgentBankingAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK 
		{ 
			get 
			{
				// Same rule as the bank account: a key below 1 returns null without querying.
				if (AddressLocationFK < 1 ) 
					return null;

				if (_AddressLocationAddressLocationFK == null)
					_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString() ).FirstOrDefault();
				
				return _AddressLocationAddressLocationFK;
			}
			
		}
		
		
		/// <summary>
		/// Cache for the agent product parent, with the same lifetime as the other two.
		/// </summary>
		private AgentProduct _AgentProductAgentProductFK; 
		[InverseProperty("AgentBankingAgentProductFKs")]
        [ForeignKey("AgentProductFK")]
        public virtual AgentProduct AgentProductAgentProductFK 
		{ 
			get 
			{
				// This key is nullable, so only a missing value skips the lookup; a value of 0
				// still runs the query.
				if (!AgentProductFK.HasValue ) 
					return null;

				if (_AgentProductAgentProductFK == null)
					_AgentProductAgentProductFK = DTO.AgentProduct_X("SELECT * FROM tbAgentProduct WHERE EntryID=" + AgentProductFK.ToString() ).FirstOrDefault();
				
				return _AgentProductAgentProductFK;
			}
			
		}
		
		
					
		/// <summary>
		/// Static with a private getter, so a value set here redirects every later exec string
		/// built by any instance.
		/// </summary>
		public static  string SysDataSP 
		{
			private get { return SP; }
			set { SP = value; }
		}
		public static  string ALL(string search = "",int pageNo = 1, int pageSize = 25)
		{
			
			return "exec "
			+ SysDataSP
			+ @" 
			  @ClientFilter='tbAgentBanking '
			  ,@UserFilter=' dbo.[fn_UserFilter](" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",' ," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
			@" ,'AgentBanking') "
			  + ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull((search))  
			  + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)  
			  + ", @NoOfRowsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
			 
		}
		public static  string RowFirst(int id, string search = "")
		{
			return "exec "
			+ SysDataSP
			+ @" 
			  @ClientFilter='tbAgentBanking '
			  ,@UserFilter=' dbo.[fn_UserFilter](" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",' ," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
			@" ,'AgentBanking') "
			  + ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull((search))  
			  + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static  string RowLast(int id, string search = "")
		{
			return "exec "
			+ SysDataSP
			+ @" 
			  @ClientFilter='tbAgentBanking '
			  ,@UserFilter=' dbo.[fn_UserFilter](" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",' ," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
			@" ,'AgentBanking') "
			  + ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull((search))  
			  + ", @EntrylastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static  string RowPrevious(int id, string search = "")
		{
			return "exec "
			+ SysDataSP
			+ @" 
			  @ClientFilter='tbAgentBanking '
			  ,@UserFilter=' dbo.[fn_UserFilter](" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",' ," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
			@" ,'AgentBanking') "
			  + ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull((search))  
			  + ", @PreviousSeqNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static  string RowNext(int id, string search = "")
		{
			return "exec "
			+ SysDataSP
			+ @" 
			  @ClientFilter='tbAgentBanking '
			  ,@UserFilter=' dbo.[fn_UserFilter](" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",' ," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
			@" ,'AgentBanking') "
			  + ", @SearchFilter=" + ErpWeb.Services.MyCode.Utils.valNull((search))  
			  + ", @NextSeqNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}


        /// <summary>
        /// The getters and serializer treat 0 as "no parent" for this int key.
        /// </summary>
        public int AddressLocationFK { get; set; }
        /// <summary>
        /// Nullable, unlike the other two keys, so absence is a missing value rather than 0.
        /// </summary>
        public int? AgentProductFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsSuspended { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Null limits are left out of every serialized form.
        /// </summary>
        public decimal? CashInLimitPerTransaction { get; set; }
        public decimal? CashInLimitTotal { get; set; }
        public decimal? CashOutLimitPerTransaction { get; set; }
        public decimal? CashOutLimitTotal { get; set; }
    }

}
