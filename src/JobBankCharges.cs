/*
 * Represents one bank charge row from tbJobBankCharges, linked to a job, a customer bank account,
 * an optional charge type and an optional cost-allocation job. ToStringUrlParameters is the single
 * builder: it emits a string with bracketed placeholder tokens, and ToString, ToStringJson and
 * ToStringUrl each substitute those tokens differently. The navigation properties load a related
 * record through a DTO lookup on first read and keep it in a private cache field. The static
 * methods return command text for the stored procedure named by the shared static SysDataSP,
 * filling user and session IDs from session state; they build the text but do not run it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbJobBankCharges", Schema="dbo")]
	public partial class JobBankCharges
	{
		/// <summary>
		/// The backing fields are hidden from the debugger, so watch windows show only the public
		/// properties.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _JobFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CustomerBankAccountFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _Amount;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _TransDate;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BankChargesTypeFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount;

		
		/// <summary>
		/// Cache for JobJobFK, filled on the first read; changing JobFK afterwards does not reload
		/// it.
		/// </summary>
		private Job _JobJobFK;
		
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
		
		private BankChargesType _BankChargesTypeBankChargesTypeFK;
		
		/// <summary>
		/// Kept apart from _JobJobFK because CostAllocation is a second, independent job reference.
		/// </summary>
		private Job _JobCostAllocation;

		public JobBankCharges() { }

		/// <summary>
		/// Static, so one value is shared by every instance and by every command builder below.
		/// </summary>
		private static string _SysDataSP = "SysDataSP";


		public string _ModelName { get { return "JobBankCharges"; } }
		public string _TableName { get { return "tbJobBankCharges"; } }
		public string _SelectSQL { get { return "JobBankCharges_Select"; } }



		/// <summary>
		/// The placeholder form is built without parents, and "x=" is removed so EntryID appears
		/// bare. For example, EntryID 5 and JobFK 3 give "?5&amp;JobID=3&amp;TransDate=…".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("[Seperator]", "&").Replace("[QuestionMark]", "?").Replace("x=", "");
		}

		/// <summary>
		/// With parents, each set key embeds that parent's own placeholder string, which ends in
		/// its own [RightBrace]. The replacements run once over the whole nested text. This class
		/// never emits [LeftBrace] or [DoubleQuote] itself, so those replacements act only on text
		/// from parents or field values.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("[Seperator]", "&").Replace("[QuestionMark]", "?").Replace("[LeftBrace]", "{").Replace("[RightBrace]", "}").Replace("[DoubleQuote]", @"""");
		}

		/// <summary>
		/// A field is left out when it is below 1, zero, null or empty. The exceptions are
		/// TransDate, IsDeleted and SysRowVersion, which are always written. When withParents is
		/// true, each set key must resolve to a record, because the parent's ToStringUrlParameters
		/// is called directly on the navigation result.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "[QuestionMark]" 
				+ (EntryID < 1 ? "" : "x=" + EntryID.ToString() + "[Seperator]")
				+ (JobFK < 1 ? "" : (!withParents ? "JobID=" + JobFK.ToString() + "[Seperator]" : "Job=" + JobJobFK.ToStringUrlParameters(withParents) + "[RightBrace]"))
				+ (CustomerBankAccountFK < 1 ? "" : (withParents ? "Bank_Account=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "[RightBrace]" : "Bank_Account=" + CustomerBankAccountFK.ToString() + "[Seperator]"))
				+ (Amount == 0m ? "" : "Amount=" + Amount.ToString() + "[Seperator]")
				+ "TransDate=" + TransDate.ToString() + "[Seperator]"
				+ (!BankChargesTypeFK.HasValue ? "" : (withParents ? "BankChargesTypeID=" + BankChargesTypeBankChargesTypeFK.ToStringUrlParameters(withParents) + "[RightBrace]" : "BankChargesTypeID=" + BankChargesTypeFK.ToString() + "[Seperator]"))
				+ (string.IsNullOrEmpty(Reference) ? "" : "Reference=" + Reference + "[Seperator]")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "[Seperator]")
				+ (!CostAllocation.HasValue ? "" : (withParents ? "Job_Cost_Allocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "[RightBrace]" : "CostAllocation=" + CostAllocation.ToString() + "[Seperator]"))
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "[Seperator]")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "[Seperator]")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "[Seperator]")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "[Seperator]")
				+ "IsDeleted=" + IsDeleted.ToString()
				+ "[Seperator]" + "SysRowVersion=" + SysRowVersion.ToString() + "[Seperator]"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "[Seperator]")
				+ (!ItemCount.HasValue ? "" : "ItemCount=" + ItemCount.ToString() + "[Seperator]")
				+ "[RightBrace]";
		}
		
		/// <summary>
		/// All markers are deleted without replacement, so the pairs run together, as in
		/// "x=5JobID=3TransDate=…".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("[QuestionMark]","").Replace("[RightBrace]","").Replace("[Seperator]", "");
		}

		/// <summary>
		/// Returns null for JobFK below 1 without a lookup. Otherwise the filter "JobID=3" (for
		/// JobFK 3) goes to DTO.Job_X and the first match is cached. If nothing matches, the cache
		/// stays null and every later read queries again.
		/// </summary>
		[ForeignKey("JobFK")]
		[InverseProperty("JobBankChargesJobFKs")]
		public virtual Job JobJobFK
		{
			get
			{
				if (JobFK < 1) return null;
				if(_JobJobFK==null)
				{
					string JobID = "JobID=" + JobFK.ToString();
					_JobJobFK = DTO.Job_X(JobID).FirstOrDefault();
				}
				return _JobJobFK;
			}
		}

		/// <summary>
		/// Follows the same lazy pattern, but the filter key is "Bank_AccountID", not the property
		/// name.
		/// </summary>
		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("JobBankChargesCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				if (CustomerBankAccountFK < 1) return null;
				if(_CustomerBankAccountCustomerBankAccountFK==null)
				{
					string Bank_AccountID = "Bank_AccountID=" + CustomerBankAccountFK.ToString();
					_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X(Bank_AccountID).FirstOrDefault();
				}
				return _CustomerBankAccountCustomerBankAccountFK;
			}
		}

		/// <summary>
		/// The key is nullable and is tested with HasValue rather than "&lt; 1", so a
		/// BankChargesTypeFK of 0 still triggers a lookup.
		/// </summary>
		[ForeignKey("BankChargesTypeFK")]
		[InverseProperty("JobBankChargesBankChargesTypeFKs")]
		public virtual BankChargesType BankChargesTypeBankChargesTypeFK
		{
			get
			{
				if (!BankChargesTypeFK.HasValue) return null;
				if(_BankChargesTypeBankChargesTypeFK==null)
				{
					string BankChargesTypeID = "BankChargesTypeID=" + BankChargesTypeFK.ToString();
					_BankChargesTypeBankChargesTypeFK = DTO.BankChargesType_X(BankChargesTypeID).FirstOrDefault();
				}
				return _BankChargesTypeBankChargesTypeFK;
			}
		}

		/// <summary>
		/// Resolves CostAllocation through the same Job_X lookup as JobJobFK, but caches the result
		/// separately.
		/// </summary>
		[ForeignKey("CostAllocation")]
		[InverseProperty("JobBankChargesCostAllocations")]
		public virtual Job JobCostAllocation
		{
			get
			{
				if (!CostAllocation.HasValue) return null;
				if(_JobCostAllocation==null)
				{
					string JobID = "JobID=" + CostAllocation.ToString();
					_JobCostAllocation = DTO.Job_X(JobID).FirstOrDefault();
				}
				return _JobCostAllocation;
			}
		}


		/// <summary>
		/// The getter is private, so other code can only replace the procedure name. Because the
		/// value is static, a change affects every later ALL and Row* call.
		/// </summary>
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@Action='ALL'" + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@Action='RowFirst'" + ",@x=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@Action='RowLast'" + ",@x=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@Action='RowPrevious'" + ",@x=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@Action='RowNext'" + ",@x=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		
		/// <summary>
		/// A zero amount is omitted from the string output, so zero and unset look the same there.
		/// </summary>
		public decimal Amount { get { return _Amount; } set { _Amount = value; } }
		public int? BankChargesTypeFK { get { return _BankChargesTypeFK; } set { _BankChargesTypeFK = value; } }
		public int? CostAllocation { get { return _CostAllocation; } set { _CostAllocation = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		/// <summary>
		/// Iid, IsPopup, MailerBaseUrl, RequestUrl, TestAppReplAt and TestAppUrl are plain
		/// auto-properties with no backing field, and ToStringUrlParameters never writes them.
		/// </summary>
		public int Iid { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsPopup { get; set; }
		public int? ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
		public int JobFK { get { return _JobFK; } set { _JobFK = value; } }
		public string MailerBaseUrl { get; set; }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public string Reference { get { return _Reference; } set { _Reference = value; } }
		public string RequestUrl { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		/// <summary>
		/// Always serialised, even when 0, unlike the optional fields.
		/// </summary>
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public string TestAppReplAt { get; set; }
		public string TestAppUrl { get; set; }
		/// <summary>
		/// This property is not nullable and is always serialised with the current culture's
		/// ToString, including when it holds default(DateTime).
		/// </summary>
		public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
