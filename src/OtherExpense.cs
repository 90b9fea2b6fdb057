using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in OtherExpense.Mapped.cs
	[Table("tbOtherExpense", Schema = "dbo")]
	#endif
	public partial class OtherExpense
	{
		#region ===============================================================  COLUMNS

		#if REPEAT // built in OtherExpense.Mapped.cs
		private GLTrans? _GLTransGLTransFK;
		private Currency? _CurrencyCurrencyFK;
		private Employee? _EmployeeEmployeeFK;
		private Customer? _CustomerSupplierFK;
		private Job? _JobJobFK;
		#endif

		#if REPEAT // built in OtherExpense.Mapped.cs
		[ForeignKeyAttribute("GLTransFK")]
		[InverseProperty("OtherExpenseGLTransFKs")]
		public virtual GLTrans GLTransGLTransFK
		{
			get 
			{
				return _GLTransGLTransFK ??= DTO.GLTrans("SELECT * FROM tbGLTrans WHERE EntryID = " + GLTransFK.ToString()).Result.FirstOrDefault();
			}
		}
		#endif

		#if REPEAT // built in OtherExpense.Mapped.cs
		[ForeignKeyAttribute("CurrencyFK")]
		[InverseProperty("OtherExpenseCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get {
				return CurrencyFK == null ? null : (_CurrencyCurrencyFK ??= DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif

		#if REPEAT // built in OtherExpense.Mapped.cs
		[ForeignKeyAttribute("EmployeeFK")]
		[InverseProperty("OtherExpenseEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK
		{
			get
			{
				return _EmployeeEmployeeFK ??= DTO.Employee("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).Result.FirstOrDefault();
			}
		}
		#endif

		#if REPEAT // built in OtherExpense.Mapped.cs
		[ForeignKeyAttribute("SupplierFK")]
		[InverseProperty("OtherExpenseSupplierFKs")]
		public virtual Customer CustomerSupplierFK
		{
			get
			{
				return _CustomerSupplierFK ??= DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + SupplierFK.ToString()).Result.FirstOrDefault();
			}
		}
		#endif

		#if REPEAT // built in OtherExpense.Mapped.cs
		[ForeignKeyAttribute("JobFK")]
		[InverseProperty("OtherExpenseJobFKs")]
		public virtual Job JobJobFK
		{
			get {
				return _JobJobFK ??= DTO.Job("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).Result.FirstOrDefault();
			}
		}
		#endif

		#if REPEAT // built in OtherExpense.Mapped.cs
		public string _ModelName => "OtherExpense";
		public string _TableName => "tbOtherExpense";
		public string _SelectSQL => $"";
		#endif
		private string _QP = "";
		public string ?_QueryParameters { get { return _QP; } set { _QP = value ?? ""; } }


		#endregion ========================================================


		#region ================================================  START-OF-EXTENDED-INTERFACE

		#endregion =================================================


		#region =======================================================  GETTERS & SETTERS

		#endregion ===================================================


		#region  =========================================== SELECT came from table's StoreProcedures

		#if REPEAT // built in OtherExpense.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `pageNo`:`{pageNo.ToString(CultureInfo.InvariantCulture)}`, `pageSize`:`{pageSize.ToString(CultureInfo.InvariantCulture)}";
		public static string RowFirst(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryFirst`:`{id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowLast(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryLast`:`{id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowPrevious(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryPrevious`:`{id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowNext(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryNext`:`{id.ToString(CultureInfo.InvariantCulture)}";
		#endif

		#endregion
	}

	public partial class OtherExpense_Search
	{
		private string _QP = "";

		public OtherExpense_Search() { }

		#if REPEAT // built in OtherExpense_Search.cs
		public string Search() => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `EntryID_1`:`{valNull(EntryID_1.ToString(), true)}`, `EntryID_2`:`{valNull(EntryID_2.ToString(), true)}`, `GLTransFK_1`:`{valNull(GLTransFK_1.ToString(), true)}`, `GLTransFK_2`:`{valNull(GLTransFK_2.ToString(), true)}`, `Amount_1`:`{valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}`, `Amount_2`:`{valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}`, `CurrencyFK_1`:`{valNull(CurrencyFK_1.ToString(), true)}`, `CurrencyFK_2`:`{valNull(CurrencyFK_2.ToString(), true)}`, `EmployeeFK_1`:`{valNull(EmployeeFK_1.ToString(), true)}`, `EmployeeFK_2`:`{valNull(EmployeeFK_2.ToString(), true)}`, `SupplierFK_1`:`{valNull(SupplierFK_1.ToString(), true)}`, `SupplierFK_2`:`{valNull(SupplierFK_2.ToString(), true)}`, `SupplierRef_1`:`{valNull(SupplierRef_1, false)}`, `JobFK_1`:`{valNull(JobFK_1.ToString(), true)}`, `JobFK_2`:`{valNull(JobFK_2.ToString(), true)}`, `Notes_1`:`{valNull(Notes_1, false)}";
		#endif
	}
}
