/*
 * Holds one row of the tbWsWrittenPaymentTrans table as properties over private backing fields,
 * and adds three groups of helpers around it. ToString, ToStringJson and ToStringUrl all start
 * from the output of ToStringUrlParameters and differ only in the replacements they then apply.
 * Navigation properties look up linked WsWrittenPayment, CustomerBankAccount, SelectionRows and
 * IcePayment objects through DTO on first access and cache them on the instance. Static builders
 * put together strings for a paged list and for first, last, previous and next row navigation,
 * using the shared SysDataSP value and the current session's user and session IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model class for Table "tbWsWrittenPaymentTrans" 
	/// </summary>
	[Table("tbWsWrittenPaymentTrans", Schema = "dbo")]
	public partial class WsWrittenPaymentTrans 
	{
		 /// <summary>
		 /// Static and shared by every instance and thread, set once by this initializer and
		 /// replaceable afterwards through the SysDataSP setter; a new value changes the output of
		 /// every later ALL and Row* call in the process.
		 /// </summary>
		 static string _SysDataSP = A.OTWB.B(1106093);

		/// <summary>
		/// Leaves every field at its default: strings null, EntryID and the non-nullable keys 0,
		/// nullable values null. ToStringUrlParameters then takes the empty branch for each of
		/// them.
		/// </summary>
		public WsWrittenPaymentTrans() { }


		/// <summary>
		/// The attribute hides these backing fields from the debugger's variable view, so only the
		/// public properties below appear there. Each property reads and writes its field directly,
		/// with no validation or change tracking.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _WsWrittenPaymentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _Amount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _PaymentDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Reference;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Remarks;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BeneficiaryCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BeneficiaryName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BeneficiaryAcctNumber;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BeneficiaryBankCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResponseDescription;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResponseCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _BeneficiaryFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _PaymentStatus;
		/// <summary>
		/// Nullable, unlike PaymentDate; the text builder checks HasValue here but always prints
		/// PaymentDate, even when it is still DateTime.MinValue.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _LastStatusCheckDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _PaymentStatusRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _SelectionRowsFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IcePaymentFK;


		/// <summary>
		/// These three getters compute a new string from A.OTWB.B on every read and use no instance
		/// state, so every instance returns the same values.
		/// </summary>
		public string _ModelName { get { return A.OTWB.B(1105713); } }
		public string _TableName { get { return A.OTWB.B(1105756); } }
		public string _SelectSQL { get { return A.OTWB.B(1105803); } }

		/// <summary>
		/// Uses withParents false, so linked rows appear only as their key numbers and no DTO
		/// lookups run; the three Replace calls are applied in order to the whole string.
		/// </summary>
		public override string ToString() =>
			ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        /// <summary>
        /// Defaults to withParents true, unlike the other builders. Parent rows are expanded by
        /// recursion, which loads each linked object through its navigation property and can query
        /// DTO for every non-empty key.
        /// </summary>
        public string ToStringJson(bool withParents = true) =>
	        ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900))
		        .Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        
        /// <summary>
        /// Builds one string from a fixed prefix, one segment per column in declaration order, and
        /// a fixed suffix. Each column chooses between an empty-form segment and a name-plus-value
        /// segment; keys below 1 or null add nothing at all. Amount counts as empty below
        /// decimal.One, so 0.50 gets the same empty form as 0. With withParents true, a non-empty
        /// key embeds the parent's own ToStringUrlParameters(true) output in place of the bare
        /// number. DateTime values go through ToString() with the current culture, so their text
        /// differs between cultures.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) =>
	        A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + (EntryID).ToString() + A.OTWB.B(6461))   
			+ (WsWrittenPaymentFK < 1 ? "" : withParents ? A.OTWB.B(1105935)+WsWrittenPaymentWsWrittenPaymentFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607) : A.OTWB.B(1105888)+WsWrittenPaymentFK.ToString()+A.OTWB.B(6461)) 
			+ (Amount < decimal.One ? A.OTWB.B(26584) : A.OTWB.B(26561)+Amount.ToString()+A.OTWB.B(6461)) 
			+ A.OTWB.B(1017737) + PaymentDate.ToString() + A.OTWB.B(6461)  
			+ (string.IsNullOrEmpty(Reference) ? A.OTWB.B(352537) : A.OTWB.B(352508)+Reference+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(Remarks) ? A.OTWB.B(1017795) : A.OTWB.B(1017770)+Remarks+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(BeneficiaryCode) ? A.OTWB.B(1019965) : A.OTWB.B(1019924)+BeneficiaryCode+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(BeneficiaryName) ? A.OTWB.B(1020049) : A.OTWB.B(1020008)+BeneficiaryName+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(BeneficiaryAcctNumber) ? A.OTWB.B(1020145) : A.OTWB.B(1020092)+BeneficiaryAcctNumber+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(BeneficiaryBankCode) ? A.OTWB.B(1020249) : A.OTWB.B(1020200)+BeneficiaryBankCode+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(ResponseDescription) ? A.OTWB.B(939646) : A.OTWB.B(939597)+ResponseDescription+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(ResponseCode) ? A.OTWB.B(939560) : A.OTWB.B(939525)+ResponseCode+A.OTWB.B(6461)) 
			+ (BeneficiaryFK < 1 ? "" : withParents ? A.OTWB.B(428496)+CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607) : A.OTWB.B(428459)+BeneficiaryFK.ToString()+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(PaymentStatus) ? A.OTWB.B(1081085) : A.OTWB.B(1081048)+PaymentStatus+A.OTWB.B(6461)) 
			+ (!LastStatusCheckDate.HasValue ? A.OTWB.B(1081173) : A.OTWB.B(1081124)+LastStatusCheckDate.ToString()+A.OTWB.B(6461)) 
			+ (string.IsNullOrEmpty(PaymentStatusRef) ? A.OTWB.B(1020343) : A.OTWB.B(1020300)+PaymentStatusRef+A.OTWB.B(6461)) 
			+ (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868)+CreatedBy.ToString()+A.OTWB.B(6461)) 
			+ (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928)+CreatedOn.ToString()+A.OTWB.B(6461)) 
			+ (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988)+UpdatedBy.ToString()+A.OTWB.B(6461)) 
			+ (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048)+UpdatedOn.ToString()+A.OTWB.B(6461)) 
			+ A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(6461) 
			+ A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) 
			+ (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176)+SysRef+A.OTWB.B(6461)) 
			+ (!SelectionRowsFK.HasValue ? "" : withParents ? A.OTWB.B(1013298)+SelectionRowsSelectionRowsFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607) : A.OTWB.B(1013257)+SelectionRowsFK.ToString()+A.OTWB.B(6461)) 
			+ (!IcePaymentFK.HasValue ? "" : withParents ? A.OTWB.B(212700)+IcePaymentIcePaymentFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607) : A.OTWB.B(212665)+IcePaymentFK.ToString()+A.OTWB.B(6461)) 
			+ A.OTWB.B(16224);

		/// <summary>
		/// Calls ToStringUrlParameters with withParents false, then removes the prefix, the suffix
		/// and every occurrence of the piece appended after each value.
		/// </summary>
		public string ToStringUrl() =>
			ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");

		
		/// <summary>
		/// Returns data for the referenced IcePaymentWsWrittenPaymentTransFKs by IcePaymentFK (many)
		/// </summary>  
		public virtual async Task<ICollection<IcePayment>> IcePaymentWsWrittenPaymentTransFKs(string sqlFilter = "") =>
			await Task.Run(() => DTO.IcePayment_X(A.OTWB.B(1105982)+ WsWrittenPaymentFK.ToString() + sqlFilter));


		/// <summary>
		/// Gets the WsWrittenPaymentWsWrittenPaymentFK
		/// Get data from WsWrittenPaymentTransWsWrittenPaymentFKs using
		/// the property WsWrittenPaymentFK
		/// </summary>
		[InverseProperty("WsWrittenPaymentTransWsWrittenPaymentFKs"), ForeignKey("WsWrittenPaymentFK")]
		public virtual WsWrittenPayment WsWrittenPaymentWsWrittenPaymentFK => 
			WsWrittenPaymentFK < 1 ? null : _WsWrittenPaymentWsWrittenPaymentFK ?? (_WsWrittenPaymentWsWrittenPaymentFK = DTO.WsWrittenPayment_X(A.OTWB.B(1105982)+ WsWrittenPaymentFK.ToString()).FirstOrDefault());
		/// <summary>
		/// Holds the parent once DTO has returned it. A null result is not stored, so a key with no
		/// matching row is looked up again on every access.
		/// </summary>
		private WsWrittenPayment _WsWrittenPaymentWsWrittenPaymentFK;

		
		/// <summary>
		/// Gets the CustomerBankAccountBeneficiaryFK
		/// Get data from WsWrittenPaymentTransBeneficiaryFKs using
		/// the property BeneficiaryFK
		/// </summary>
		[InverseProperty("WsWrittenPaymentTransBeneficiaryFKs"), ForeignKey("BeneficiaryFK")]
		public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK => 
			BeneficiaryFK < 1 ? null : _CustomerBankAccountBeneficiaryFK ?? (_CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075)+ BeneficiaryFK.ToString()).FirstOrDefault());
		/// <summary>
		/// Same caching rule as the other navigation fields; BeneficiaryFK values below 1 skip the
		/// lookup entirely and return null without reading this field.
		/// </summary>
		private CustomerBankAccount _CustomerBankAccountBeneficiaryFK;

		
		/// <summary>
		/// Gets the SelectionRowsSelectionRowsFK
		/// Get data from WsWrittenPaymentTransSelectionRowsFKs using
		/// the property SelectionRowsFK
		/// </summary>
		[InverseProperty("WsWrittenPaymentTransSelectionRowsFKs"), ForeignKey("SelectionRowsFK")]
		public virtual SelectionRows SelectionRowsSelectionRowsFK => 
			SelectionRowsFK == null ? null : _SelectionRowsSelectionRowsFK ?? (_SelectionRowsSelectionRowsFK = DTO.SelectionRows_X(A.OTWB.B(1013777)+ SelectionRowsFK.ToString()).FirstOrDefault());
		/// <summary>
		/// The property tests only for null, so a SelectionRowsFK of 0 still runs a DTO lookup,
		/// whereas the int keys treat anything below 1 as having no link.
		/// </summary>
		private SelectionRows _SelectionRowsSelectionRowsFK;

		
		/// <summary>
		/// Gets the IcePaymentIcePaymentFK
		/// Get data from WsWrittenPaymentTransIcePaymentFKs using
		/// the property IcePaymentFK
		/// </summary>
		[InverseProperty("WsWrittenPaymentTransIcePaymentFKs"), ForeignKey("IcePaymentFK")]
		public virtual IcePayment IcePaymentIcePaymentFK => 
			IcePaymentFK == null ? null : _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X(A.OTWB.B(190235)+ IcePaymentFK.ToString()).FirstOrDefault());
		/// <summary>
		/// Filled on first access when IcePaymentFK has a value; it is separate from
		/// IcePaymentWsWrittenPaymentTransFKs, which runs a fresh DTO query on every call and
		/// caches nothing.
		/// </summary>
		private IcePayment _IcePaymentIcePaymentFK;

		
		/// <summary>
		/// get/set Stored Procedure
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// return rows for dropdown
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
			A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + 
			A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>
		/// return first record
		/// </summary>
		public static string RowFirst(int id, string search = "") =>
			A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + 
			A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>
		/// return last record
		/// </summary>
		public static string RowLast(int id, string search = "") =>
			A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + 
			A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>
		/// return Previous record
		/// </summary>
		public static string RowPrevious(int id, string search = "") =>
			A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + 
			A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>
		/// return next record
		/// </summary>
		public static string RowNext(int id, string search = "") =>
			A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + 
			A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		/// <summary>
		/// Nullable audit column: when it is null, ToStringUrlParameters writes its empty form
		/// rather than leaving the column out.
		/// </summary>
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// A value below 1 counts as a row that has no key yet; the text builders then write the
		/// empty form for this column instead of the number.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		/// <summary>
		/// Always written by ToStringUrlParameters as the bool's own text, since a bool has no
		/// empty state.
		/// </summary>
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		/// <summary>
		/// Always written, including 0 on a new instance.
		/// </summary>
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal Amount { get { return _Amount; } set { _Amount = value; } }
		public string BeneficiaryAcctNumber { get { return _BeneficiaryAcctNumber; } set { _BeneficiaryAcctNumber = value; } }
		public string BeneficiaryBankCode { get { return _BeneficiaryBankCode; } set { _BeneficiaryBankCode = value; } }
		public string BeneficiaryCode { get { return _BeneficiaryCode; } set { _BeneficiaryCode = value; } }
		/// <summary>
		/// Non-nullable, so 0 stands for having no beneficiary link; both the text builder and
		/// CustomerBankAccountBeneficiaryFK skip it when it is below 1.
		/// </summary>
		public int BeneficiaryFK { get { return _BeneficiaryFK; } set { _BeneficiaryFK = value; } }
		public string BeneficiaryName { get { return _BeneficiaryName; } set { _BeneficiaryName = value; } }
		public int? IcePaymentFK { get { return _IcePaymentFK; } set { _IcePaymentFK = value; } }
		public DateTime? LastStatusCheckDate { get { return _LastStatusCheckDate; } set { _LastStatusCheckDate = value; } }
		/// <summary>
		/// Non-nullable and never skipped by the text builder.
		/// </summary>
		public DateTime PaymentDate { get { return _PaymentDate; } set { _PaymentDate = value; } }
		public string PaymentStatus { get { return _PaymentStatus; } set { _PaymentStatus = value; } }
		public string PaymentStatusRef { get { return _PaymentStatusRef; } set { _PaymentStatusRef = value; } }
		public string Reference { get { return _Reference; } set { _Reference = value; } }
		public string Remarks { get { return _Remarks; } set { _Remarks = value; } }
		public string ResponseCode { get { return _ResponseCode; } set { _ResponseCode = value; } }
		public string ResponseDescription { get { return _ResponseDescription; } set { _ResponseDescription = value; } }
		/// <summary>
		/// Nullable link, so null rather than 0 means having no row.
		/// </summary>
		public int? SelectionRowsFK { get { return _SelectionRowsFK; } set { _SelectionRowsFK = value; } }
		/// <summary>
		/// Also feeds IcePaymentWsWrittenPaymentTransFKs, which puts this number ahead of its
		/// sqlFilter argument.
		/// </summary>
		public int WsWrittenPaymentFK { get { return _WsWrittenPaymentFK; } set { _WsWrittenPaymentFK = value; } }
	}
}
