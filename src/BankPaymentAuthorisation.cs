/*
 * Maps one row of the dbo.tbBankPaymentAuthorisation table and turns it into text in several
 * forms. ToStringUrlParameters is the single serializer: ToString, ToStringJson and ToStringUrl
 * call it and then strip or swap Utils marker strings in its output. The two parent properties
 * load the linked batch and signatory on first read through DTO queries and keep them in private
 * fields. The serializer reads those parents when asked for them. The static SQL builders only
 * return EXEC text for the procedure named by SysDataSP and run nothing themselves.
 */
namespace ErpWeb.Services.Models
{
using System.Linq;
using System;
using System.Globalization;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.Models;

	[Table("tbBankPaymentAuthorisation", Schema = "dbo")]
	public partial class BankPaymentAuthorisation
	{
		#region Model 

		/// <summary>
		/// Fixed names for this model; the SQL builders below pass the same model name as their
		/// second procedure argument.
		/// </summary>
		public string _ModelName { get { return "BankPaymentAuthorisation"; } }
		
		public string _TableName { get { return "tbBankPaymentAuthorisation"; } }
		
		public string _SelectSQL { get { return  "SELECT * FROM dbo.tbBankPaymentAuthorisation ";} }
		
		/// <summary>
		/// Static, so one procedure name is shared by every instance and by all the static SQL
		/// builders; it is read and replaced through SysDataSP at the end of the class.
		/// </summary>
		private static string _SysDataSP = "SP_BankPaymentAuthorisation_Select_ALL";
		
		#endregion 
		
		#region Methods 
		
		/// <summary>
		/// Uses the flat form without parents, then removes the entry-id marker, the parameter
		/// prefix and Utils.Nl.
		/// </summary>
		public override string ToString()
		{
			string e = ToStringUrlParameters(false).Replace(Utils.ApiEntryID, "").Replace(Utils.ApiParameters, "").Replace(Utils.Nl, "");
			return e;
		}
		
		/// <summary>
		/// Defaults to including parents, unlike the other forms, so it may query parent rows;
		/// after the same removals as ToString it swaps each Utils symbol for its _FIX counterpart.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			string e = ToStringUrlParameters(withParents).Replace(Utils.ApiEntryID, "").Replace(Utils.ApiParameters, "").Replace(Utils.Nl_symbl, Utils.Nl_symbl_FIX).Replace(Utils.Nt_symbl, Utils.Nt_symbl_FIX).Replace(Utils.Van_symbl + Utils.Van_Van1_symbl, Utils.Van_symbl + Utils.Van_Van1_symbl_FIX);
			
			return e;
		}
		
		/// <summary>
		/// Writes the pairs in a fixed order, each ending in Utils.Van, and closes with
		/// Utils.ApiEndMagicSplitter. Keys below 1 count as absent: EntryID 0 writes
		/// Utils.ApiStartEntryID0, and a BankPaymentBatchFK of 0 writes nothing. With
		/// BankPaymentBatchFK 5 and withParents false the text holds BankPaymentBatchFK=5; with
		/// withParents true it holds the batch's own serialization in braces followed by &amp;.
		/// AuthorisationDate, IsDeleted and SysRowVersion are always written, and the password only
		/// as a fixed mask.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string e = Utils.ApiParameters + (EntryID < 1 ? Utils.ApiStartEntryID0 : Utils.ApiEntryID + EntryID + Utils.Van) + (BankPaymentBatchFK >= 1 ? (!withParents ? "BankPaymentBatchFK=" + BankPaymentBatchFK + Utils.Van : "BankPaymentBatchFK={" + BankPaymentBatchBankPaymentBatchFK.ToStringUrlParameters(withParents) + "}&") : "") + (AuthorisingSignatory >= 1 ? (!withParents ? "AuthorisingSignatory=" + AuthorisingSignatory + Utils.Van : "AuthorisingSignatory={" + BankAccountSignatoryAuthorisingSignatory.ToStringUrlParameters(withParents) + "}&") : "") + "AuthorisationDate=" + AuthorisationDate + Utils.Van + (string.IsNullOrEmpty(ipAddress) ? "" : "ipAddress=" + ipAddress + Utils.Van) + (string.IsNullOrEmpty(EncryptedUserName) ? "" : "EncryptedUserName=" + EncryptedUserName + Utils.Van) + (string.IsNullOrEmpty(EncryptedPassword) ? "" : "EncryptedPassword=******" + Utils.Van) + (!CreatedBy.HasValue ? Utils.ApiStartCreatedByNull : "CreatedBy=" + CreatedBy + Utils.Van) + (!CreatedOn.HasValue ? Utils.ApiStartCreatedOnNull : "CreatedOn=" + CreatedOn + Utils.Van) + (!UpdatedBy.HasValue ? Utils.ApiStartUpdatedByNull : "UpdatedBy=" + UpdatedBy + Utils.Van) + (!UpdatedOn.HasValue ? Utils.ApiStartUpdatedOnNull : "UpdatedOn=" + UpdatedOn + Utils.Van) + Utils.ApiStartIsDeleted + IsDeleted + Utils.Van + Utils.ApiStartSysRowVersion + SysRowVersion + Utils.Van + (string.IsNullOrEmpty(SysRef) ? Utils.ApiStartSysRefEmpty : "SysRef=" + SysRef + Utils.Van) + Utils.ApiEndMagicSplitter;
			return e;
		}
		
		/// <summary>
		/// Removes the prefix, the end splitter and every Utils.Van, so the pairs run together with
		/// no separator between them.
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
		/// <summary>
		/// Values below 1 mark a record with no id yet, and the serializer then writes the
		/// ApiStartEntryID0 marker instead of the number.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "<Pending>")]
		private int _BankPaymentBatchFK;
		/// <summary>
		/// Values below 1 are treated as no parent by both the serializer and
		/// BankPaymentBatchBankPaymentBatchFK.
		/// </summary>
		public int BankPaymentBatchFK { get { return _BankPaymentBatchFK; } set { _BankPaymentBatchFK = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private int _AuthorisingSignatory;
		/// <summary>
		/// Key into tbBankAccountSignatory; the same below-1 rule applies.
		/// </summary>
		public int AuthorisingSignatory { get { return _AuthorisingSignatory; } set { _AuthorisingSignatory = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private DateTime _AuthorisationDate;
		/// <summary>
		/// Not nullable, so it is always serialized, using the default DateTime text for the
		/// current culture.
		/// </summary>
		public DateTime AuthorisationDate { get { return _AuthorisationDate; } set { _AuthorisationDate = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "<Pending>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "<Pending>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private string _ipAddress;
		public string ipAddress { get { return _ipAddress; } set { _ipAddress = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private string _EncryptedUserName;
		public string EncryptedUserName { get { return _EncryptedUserName; } set { _EncryptedUserName = value; } }
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006")]
		private string _EncryptedPassword;
		/// <summary>
		/// When non-empty it is serialized only as a fixed mask, so none of the ToString forms
		/// carry its value.
		/// </summary>
		public string EncryptedPassword { get { return _EncryptedPassword; } set { _EncryptedPassword = value; } }
		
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
		/// Caches for the parent properties; each stays null until its getter first finds a row.
		/// </summary>
		private BankPaymentBatch _BankPaymentBatchBankPaymentBatchFK;
		private BankAccountSignatory _BankAccountSignatoryAuthorisingSignatory;
		
		[ForeignKey("BankPaymentBatchFK")] 
		[InverseProperty("BankPaymentAuthorisationBankPaymentBatchFKs")] 
		public virtual BankPaymentBatch BankPaymentBatchBankPaymentBatchFK 
		{ 
			// Returns null without a query when the key is below 1. Otherwise the first read runs
			// a query built from the key and caches the first row. If no row matches, the cache
			// stays null and every later read queries again.
			get { return (BankPaymentBatchFK >= 1 ? _BankPaymentBatchBankPaymentBatchFK ?? ( _BankPaymentBatchBankPaymentBatchFK = DTO.BankPaymentBatch_X("SELECT * FROM tbBankPaymentBatch WHERE EntryID=" + BankPaymentBatchFK).FirstOrDefault()) : null ); } 
		} 
		
		[ForeignKey("AuthorisingSignatory")] 
		[InverseProperty("BankPaymentAuthorisationAuthorisingSignatorys")] 
		public virtual BankAccountSignatory BankAccountSignatoryAuthorisingSignatory 
		{ 
			// Same lazy pattern as the batch parent, reading tbBankAccountSignatory by
			// AuthorisingSignatory.
			get { return (AuthorisingSignatory >= 1 ? _BankAccountSignatoryAuthorisingSignatory ?? ( _BankAccountSignatoryAuthorisingSignatory = DTO.BankAccountSignatory_X("SELECT * FROM tbBankAccountSignatory WHERE EntryID=" + AuthorisingSignatory).FirstOrDefault()) : null ); } 
		}
		#endregion 
		
		#region Children 
		#endregion 
		
		#region SQL 
		/// <summary>
		/// Arguments after the action and model name are the session user id and session id (with
		/// Constants.EmptyString as fallback), the search text through Utils.valNull, then page
		/// number and size. Invariant culture keeps the numbers free of group separators, so pageNo
		/// 2 and pageSize 25 end the text with ", 2, 25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 'SelectAll' ,'BankPaymentAuthorisation' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Same order as ALL, but the row id replaces paging as the last argument; the extra spaces
		/// do not change the EXEC, so id 42 ends the text with ",   42".
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectFirst' ,'BankPaymentAuthorisation' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Differs from RowFirst only in the 'SelectLast' action.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectLast' ,'BankPaymentAuthorisation' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectPrevious' ,'BankPaymentAuthorisation' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'SelectNext' ,'BankPaymentAuthorisation' ," + Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString) + ", " + Utils.valNull(search) + ", " + "  " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		#endregion
		/// <summary>
		/// Setting this changes the procedure for every later builder call in the process, since
		/// the backing field is static.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}//Model BankPaymentAuthorisation_ModelName
}//namespace ErpWeb.Services.Models
