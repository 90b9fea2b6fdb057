/*
 * Maps a row of dbo.tbBankAccountGroup, a group that can sit under another group through ParentFK,
 * and renders its values as text. ToStringUrlParameters builds a "name=value&" string, and
 * ToString, ToStringJson and ToStringUrl rewrite it by plain text replacement. The parent group is
 * loaded on demand and cached, while child groups and customer links are queried fresh through DTO
 * on each call. The static builders return EXEC statements for the procedure named in SysDataSP,
 * so assign SysDataSP before calling any of them.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbBankAccountGroup", Schema="dbo")]
	public partial class BankAccountGroup
	{
		
		public BankAccountGroup()
		{
		}

		public string _ModelName
		{
			get  {
				return "BankAccountGroup";
			}
		}
		
		public string _TableName
		{
			get  {
				return "tbBankAccountGroup";
			}
		}
		
		public string _SelectSQL
		{
			get  {
				return "SELECT * FROM BankAccountGroup";
			}
		}
		
		public override string ToString()
		{
			// With EntryID 5, name "Cash", IsDeleted false and SysRowVersion 3, this gives
			// "EntryID::5;BankAccountGroupName::Cash;IsDeleted::False;SysRowVersion::3;END::END".
			// Every "?" is dropped, including any inside Notes or the name.
			return ToStringUrlParameters(withParents: false).Replace("&", ";").Replace("=", "::").Replace("?", "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			// Backslashes are doubled before quotes are escaped, so the backslashes added for
			// quotes are not doubled again. The leading "?" is kept.
			return
				ToStringUrlParameters(withParents: withParents)
					.Replace("&", ";")
					.Replace("=", "::")
					.Replace(@"\", @"\\")
					.Replace("\"", @"\""")
					.Replace("\r\n", " ");
		}

		
		public string ToStringUrlParameters(bool withParents = false)
		{
			// An EntryID below 1 is omitted, and null or empty values are skipped. IsDeleted,
			// SysRowVersion and the closing END=END are always written. With withParents, ParentFK
			// becomes the parent's own full string, with its "?" and END=END. Each ancestor is
			// loaded and nested the same way, up the chain.
			return "?"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
				+ (ParentFK == null ? "" : (withParents ? "ParentFK=" + BankAccountGroupParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK.ToString() + "&"))
				+ (string.IsNullOrEmpty(BankAccountGroupName) ? "" : "BankAccountGroupName=" + BankAccountGroupName + "&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "END=END"
			;
		}
		
		public string ToStringUrl()
		{
			// For the example above this gives
			// "EntryID=5BankAccountGroupName=CashIsDeleted=FalseSysRowVersion=3". Pairs run
			// together because every "&" is removed.
			return
				ToStringUrlParameters()
					.Replace("?", "")
					.Replace("END=END", "")
					.Replace("&", "")
			;
		}
		
		public virtual async Task<ICollection<BankAccountGroup>> BankAccountGroupParentFKs(string sqlFilter = "")
		{
			// When CRUD.IsFilterCondition rejects sqlFilter, an exception is thrown before any
			// query runs. A non-empty filter is joined to the key condition with AND.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// Returns the groups whose ParentFK equals this EntryID, so they are the direct
			// children of this group.
			return await DTO.BankAccountGroup("SELECT * FROM tbBankAccountGroup WHERE ParentFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}
		
		public virtual async Task<ICollection<CustomerBankAccountGroup>> CustomerBankAccountGroupBankAccountGroupFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// Returns the customer links whose BankAccountGroupFK equals this EntryID.
			return await DTO.CustomerBankAccountGroup("SELECT * FROM tbCustomerBankAccountGroup WHERE BankAccountGroupFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}


		/// <summary>
		/// Holds the parent after its first load, so later reads run no query.
		/// </summary>
		private BankAccountGroup _bankAccountGroupParentFK;
		
		[ForeignKey("ParentFK")]
		[InverseProperty("BankAccountGroupParentFKs")]
		public virtual BankAccountGroup BankAccountGroupParentFK
		{
			get  {

				// With no ParentFK, null is returned and the cache is left alone.
				if (ParentFK != null)
				{
					// If no row is found, null is stored, so the next read queries again. The
					// cache does not record which ParentFK it was loaded for, so changing ParentFK
					// later still returns the earlier parent.
					if (_bankAccountGroupParentFK == null)
					{
						_bankAccountGroupParentFK = DTO.BankAccountGroup_X("SELECT * FROM tbBankAccountGroup WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault();
					}
					return _bankAccountGroupParentFK;
				}
				else
				{
					return null;
				}

			}
			
		}

		
		/// <summary>
		/// Shared by all instances and threads. Only this class can read it, through the private
		/// getter.
		/// </summary>
		private static string _sysDataSP = "";
		public static string SysDataSP
		{
			private get  {
				return _sysDataSP;
			}
			set {
				_sysDataSP = value;
			}
		}
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// @Mode takes the session's user EntryID and @HKey takes the session ID. Both are read
			// at call time, so the same arguments can give different text in different sessions.
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @PageNo="
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize="
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowFirst(int id, string search = "")
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowFirstEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowLast(int id, string search = "")
		{
			// RowLast, RowPrevious and RowNext differ from RowFirst only in the name of the final
			// id parameter.
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowLastEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowPreviousEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowNextEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		public string BankAccountGroupName { get; set; }
		/// <summary>The table and the names of its columns, as CRUD.BankAccountGroup-PayRollProcessProcessingException.cs writes them into its statements.</summary>
		public static string CTableName => new BankAccountGroup()._TableName;
		public const string CFieldEntryID = "EntryID";
		public const string CFieldParentFK = "ParentFK";
		public const string CFieldBankAccountGroupName = "BankAccountGroupName";
		public const string CFieldNotes = "Notes";
		public const string CFieldCreatedBy = "CreatedBy";
		public const string CFieldCreatedOn = "CreatedOn";
		public const string CFieldUpdatedBy = "UpdatedBy";
		public const string CFieldUpdatedOn = "UpdatedOn";
		public const string CFieldIsDeleted = "IsDeleted";
		/// <summary>
		/// The queries and messages of CRUD.BankAccountGroup-PayRollProcessProcessingException.cs. Hidden strings of the program: declared only so that their callers
		/// compile; they are not in this repository, so each throws when read.
		/// </summary>
		public static string ONE_BankAccountGroup { get { throw global::A.OTWB.Hidden(); } }
		public static string UNIQUE_BankAccountGroup_KeyWord1 { get { throw global::A.OTWB.Hidden(); } }
		public static string UNIQUE_BankAccountGroup_KeyWord2 { get { throw global::A.OTWB.Hidden(); } }
		public static string CSqlCheckEditRightsPrefix { get { throw global::A.OTWB.Hidden(); } }
		public static string CSqlCheckEditRightsSuffix { get { throw global::A.OTWB.Hidden(); } }
		public static string CMsgInvalidKeyWord1 { get { throw global::A.OTWB.Hidden(); } }
		public static string CMsgKeyWord2TooLong { get { throw global::A.OTWB.Hidden(); } }
		public static string CMsgNoEditRights { get { throw global::A.OTWB.Hidden(); } }
		public static string CMsgRecordChanged { get { throw global::A.OTWB.Hidden(); } }
		public static string CMsgRecordNotFound { get { throw global::A.OTWB.Hidden(); } }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Used as the key in both child queries. A value below 1 is left out of the parameter
		/// string.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int? ParentFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

}
