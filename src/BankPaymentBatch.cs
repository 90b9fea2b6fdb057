/*
 * Maps one row of dbo.tbBankPaymentBatch using the same serializer and SQL builder pattern as the
 * authorisation model. ToStringUrlParameters builds the text that ToString, ToStringJson and
 * ToStringUrl trim. When parents are requested, it reads the lazily loaded bank account and
 * reviewer. The two child methods differ from the parents: they run a query on every call and
 * return the payments and authorisations linked to this batch's EntryID. The static SQL builders
 * only return EXEC text for the procedure named by SysDataSP.
 */
namespace ErpWeb.Services.Models
{
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.Models;

	[Table("tbBankPaymentBatch", Schema = "dbo")]
	public partial class BankPaymentBatch
	{
		#region Model 

		public string _ModelName { get { return "BankPaymentBatch"; } }
		
		public string _TableName { get { return "tbBankPaymentBatch"; } }
		
		public string _SelectSQL { get { return  "SELECT * FROM dbo.tbBankPaymentBatch ";} }
		
		/// <summary>
		/// Shared by all instances and static builders, and changed only through SysDataSP.
		/// </summary>
		private static string _SysDataSP = "SP_BankPaymentBatch_Select_ALL";
		
		#endregion 
		
		#region Methods 
		
		/// <summary>
		/// Flat form without parents, with the entry-id marker, parameter prefix and Utils.Nl
		/// removed.
		/// </summary>
		public override string ToString()
		{
			string e = ToStringUrlParameters(false).Replace(Utils.ApiEntryID, "").Replace(Utils.ApiParameters, "").Replace(Utils.Nl, "");
			return e;
		}
		
		/// <summary>
		/// Includes parents by default, so it may query bank account and employee rows; symbols are
		/// then swapped for their _FIX counterparts.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			string e = ToStringUrlParameters(withParents).Replace(Utils.ApiEntryID, "").Replace(Utils.ApiParameters, "").Replace(Utils.Nl_symbl, Utils.Nl_symbl_FIX).Replace(Utils.Nt_symbl, Utils.Nt_symbl_FIX).Replace(Utils.Van_symbl + Utils.Van_Van1_symbl, Utils.Van_symbl + Utils.Van_Van1_symbl_FIX);
			
			return e;
		}
		
		/// <summary>
		/// Writes the id, BatchName, bank account, ReviewDate, reviewer, Notes, audit fields,
		/// IsDeleted, SysRowVersion and SysRef, then the end splitter. Empty text and null dates
		/// write their Utils markers, while an absent bank account or reviewer writes nothing.
		/// BankAccountFK is absent below 1. ReviewedBy is absent only when null, so a ReviewedBy of
		/// 0 still writes ReviewedBy=0.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string e = Utils.ApiParameters + (EntryID < 1 ? Utils.ApiStartEntryID0 : Utils.ApiEntryID + EntryID + Utils.Van) + (string.IsNullOrEmpty(BatchName) ? Utils.ApiStartBatchNameEmpty : "BatchName=" + BatchName + Utils.Van) + (BankAccountFK >= 1 ? (!withParents ? "BankAccountFK=" + BankAccountFK + Utils.Van : "BankAccountFK={" + BankAccountBankAccountFK.ToStringUrlParameters(withParents) + "}&") : "") + (!ReviewDate.HasValue ? Utils.ApiStartReviewDateNull : "ReviewDate=" + ReviewDate + Utils.Van) + (ReviewedBy == null ? "" : (!withParents ? "ReviewedBy=" + ReviewedBy + Utils.Van : "ReviewedBy={" + EmployeeReviewedBy.ToStringUrlParameters(withParents) + "}&")) + (string.IsNullOrEmpty(Notes) ? Utils.ApiStartNotesEmpty : "Notes=" + Notes + Utils.Van) + (!CreatedBy.HasValue ? Utils.ApiStartCreatedByNull : "CreatedBy=" + CreatedBy + Utils.Van) + (!CreatedOn.HasValue ? Utils.ApiStartCreatedOnNull : "CreatedOn=" + CreatedOn + Utils.Van) + (!UpdatedBy.HasValue ? Utils.ApiStartUpdatedByNull : "UpdatedBy=" + UpdatedBy + Utils.Van) + (!UpdatedOn.HasValue ? Utils.ApiStartUpdatedOnNull : "UpdatedOn=" + UpdatedOn + Utils.Van) + Utils.ApiStartIsDeleted + IsDeleted + Utils.Van + Utils.ApiStartSysRowVersion + SysRowVersion + Utils.Van + (string.IsNullOrEmpty(SysRef) ? Utils.ApiStartSysRefEmpty : "SysRef=" + SysRef + Utils.Van) + Utils.ApiEndMagicSplitter;
			return e;
		}
		
		/// <summary>
		/// Removes every Utils.Van, including any inside BatchName or Notes, so the pairs run
		/// together.
		/// </summary>
		public string ToStringUrl()
		{
			string e = ToStringUrlParameters(false).Replace(Utils.ApiParameters, "").Replace(Utils.ApiEndMagicSplitter, "").Replace(Utils.Van, "");
			return e;
		}
		#endregion 
		
		#region Data 
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private int _EntryID;
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private string _BatchName;
		/// <summary>
		/// Null or empty writes ApiStartBatchNameEmpty rather than a BatchName pair.
		/// </summary>
		public string BatchName { get { return _BatchName; } set { _BatchName = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "<Pending>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private int _BankAccountFK;
		/// <summary>
		/// Values below 1 mean no bank account for both the serializer and
		/// BankAccountBankAccountFK.
		/// </summary>
		public int BankAccountFK { get { return _BankAccountFK; } set { _BankAccountFK = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private DateTime? _ReviewDate;
		public DateTime? ReviewDate { get { return _ReviewDate; } set { _ReviewDate = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private int? _ReviewedBy;
		/// <summary>
		/// Nullable key into tbEmployee; being null, not a range check, decides whether a reviewer
		/// is looked up.
		/// </summary>
		public int? ReviewedBy { get { return _ReviewedBy; } set { _ReviewedBy = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "<Pending>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private string _Notes;
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private int? _CreatedBy;
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private DateTime? _CreatedOn;
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private int? _UpdatedBy;
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private DateTime? _UpdatedOn;
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private bool _IsDeleted;
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private long _SysRowVersion;
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private string _SysRef;
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		
		#endregion 
		
		#region Parents 
		/// <summary>
		/// Parent caches, filled on the first lookup that finds a row.
		/// </summary>
		private BankAccount _BankAccountBankAccountFK;
		private Employee _EmployeeReviewedBy;
		
		[ForeignKey("BankAccountFK")] 
		[InverseProperty("BankPaymentBatchBankAccountFKs")] 
		public virtual BankAccount BankAccountBankAccountFK 
		{ 
			// Below 1 returns null without a query. Otherwise the first matching row is cached,
			// and no match keeps the cache null, so later reads query again.
			get { return (BankAccountFK >= 1 ? _BankAccountBankAccountFK ?? ( _BankAccountBankAccountFK = DTO.BankAccount_X("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK).FirstOrDefault()) : null ); } 
		} 
		
		[ForeignKey("ReviewedBy")] 
		[InverseProperty("BankPaymentBatchReviewedBys")] 
		public virtual Employee EmployeeReviewedBy 
		{ 
			// Any non-null ReviewedBy triggers the lookup, including 0; the result is cached like
			// the bank account.
			get { return (ReviewedBy != null ? _EmployeeReviewedBy ?? ( _EmployeeReviewedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ReviewedBy).FirstOrDefault()) : null ); } 
		}
		#endregion 
		
		#region Children 
		public async virtual Task<ICollection<BankPayment>> BankPaymentBankPaymentBatchFKs(string sqlFilter = "")
		{ 
			return DTO.BankPayment(await Utils.V("SELECT * FROM [dbo].[tbBankPayment] WHERE BankPaymentBatchFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); 
		} 
		
		/// <summary>
		/// Same query shape against tbBankPaymentAuthorisation, converted with
		/// DTO.BankPaymentAuthorisation.
		/// </summary>
		public async virtual Task<ICollection<BankPaymentAuthorisation>> BankPaymentAuthorisationBankPaymentBatchFKs(string sqlFilter = "")
		{ 
			return DTO.BankPaymentAuthorisation(await Utils.V("SELECT * FROM [dbo].[tbBankPaymentAuthorisation] WHERE BankPaymentBatchFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); 
		} 
		#endregion 
		
		#region SQL 
		/// <summary>
		/// Same argument order as the authorisation builders, with 'BankPaymentBatch' as model
		/// name; invariant culture means pageNo 3 and pageSize 50 end the text with ", 3, 50".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 'SelectAll' ,'BankPaymentBatch' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// The id is the last argument in place of paging, so id 7 ends the text with ",   7".
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectFirst' ,'BankPaymentBatch' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Same as RowFirst with the 'SelectLast' action.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectLast' ,'BankPaymentBatch' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Same as RowFirst with the 'SelectPrevious' action.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectPrevious' ,'BankPaymentBatch' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Same as RowFirst with the 'SelectNext' action.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectNext' ,'BankPaymentBatch' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		#endregion
		/// <summary>
		/// Setting this redirects every later builder call in the process, since the field is
		/// static.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		/// <summary>
		/// Auto-property outside the serializer, so none of the ToString forms include it.
		/// </summary>
		public decimal? TotalAmount { get; set; }
	}//Model BankPaymentBatch_ModelName
}//namespace ErpWeb.Services.Models
