using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Mvc;
using System.Collections;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models 
{
    #if REPEAT // built in PayRollProcess.Mapped.cs
    [Table("tbPayRollProcess", Schema = "dbo")]
    #endif
    public partial class PayRollProcess     
    {
		
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public string _ModelName { get { return "PayRollProcess"; } } 
        public string _TableName { get { return "tbPayRollProcess"; } } 
        public string _SelectSQL { get { return "Select * from [VPayRollProcess]"; } } 
        #endif


		int _EntryID;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="EntryID")]
		public int EntryID
		{ get { return _EntryID; } set {if (_EntryID != value) { _EntryID = value; NotifyPropertyChanged("EntryID"); }}}
		#endif
		

		string _PayRollProcessName;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="PayRoll ProcessName")]
		public string PayRollProcessName
		{ get { return _PayRollProcessName; } set {if (_PayRollProcessName != value) { _PayRollProcessName = value; NotifyPropertyChanged("PayRollProcessName"); }}}
		#endif
		

		short _pYear;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="PayRoll Year")]
		public short pYear
		{ get { return _pYear; } set {if (_pYear != value) { _pYear = value; NotifyPropertyChanged("pYear"); }}}
		#endif
		

		byte _pMonth;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="PayRoll Month")]
		public byte pMonth
		{ get { return _pMonth; } set {if (_pMonth != value) { _pMonth = value; NotifyPropertyChanged("pMonth"); }}}
		#endif
		

		bool _IsClosed;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="Is PayRoll Closed")]
		public bool IsClosed
		{ get { return _IsClosed; } set {if (_IsClosed != value) { _IsClosed = value; NotifyPropertyChanged("IsClosed"); }}}
		#endif
		

		DateTime? _ClosedDate;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="Closed Date")]
		public DateTime? ClosedDate
		{ get { return _ClosedDate; } set {if (_ClosedDate != value) { _ClosedDate = value; NotifyPropertyChanged("ClosedDate"); }}}
		#endif
		

		int? _CreatedBy;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="Created By")]
		public int? CreatedBy
		{ get { return _CreatedBy; } set {if (_CreatedBy != value) { _CreatedBy = value; NotifyPropertyChanged("CreatedBy"); }}}
		#endif
		

		DateTime? _CreatedOn;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="CreatedOn")]
		public DateTime? CreatedOn
		{ get { return _CreatedOn; } set {if (_CreatedOn != value) { _CreatedOn = value; NotifyPropertyChanged("CreatedOn"); }}}
		#endif
		

		int? _UpdatedBy;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="Updated By")]
		public int? UpdatedBy
		{ get { return _UpdatedBy; } set {if (_UpdatedBy != value) { _UpdatedBy = value; NotifyPropertyChanged("UpdatedBy"); }}}
		#endif
		

		DateTime? _UpdatedOn;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="Updated On")]
		public DateTime? UpdatedOn
		{ get { return _UpdatedOn; } set {if (_UpdatedOn != value) { _UpdatedOn = value; NotifyPropertyChanged("UpdatedOn"); }}}
		#endif
		

		bool _IsDeleted;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="IsDeleted")]
		public bool IsDeleted
		{ get { return _IsDeleted; } set {if (_IsDeleted != value) { _IsDeleted = value; NotifyPropertyChanged("IsDeleted"); }}}
		#endif
		

		long _SysRowVersion;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="SysRowVersion")]
		public long SysRowVersion
		{ get { return _SysRowVersion; } set {if (_SysRowVersion != value) { _SysRowVersion = value; NotifyPropertyChanged("SysRowVersion"); }}}
		#endif
		

		int? _DepartmentFK;
        #if REPEAT // built in PayRollProcess.Mapped.cs
        [ForeignKey("DepartmentDepartmentFK")]
		[Display(Name="Department")]
		public int? DepartmentFK
		{ get { return _DepartmentFK; } set {if (_DepartmentFK != value) { _DepartmentFK = value; NotifyPropertyChanged("DepartmentFK"); }}}
        #endif
		

		string _SysRef;
		#if REPEAT // built in PayRollProcess.Mapped.cs
		[Display(Name="SysRef")]
		public string SysRef
		{ get { return _SysRef; } set {if (_SysRef != value) { _SysRef = value; NotifyPropertyChanged("SysRef"); }}}
		#endif
		





        #if REPEAT // built in PayRollProcess.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&").Replace("Id=", "");
        }
        #endif
     
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&").Replace("&", "\", \"").Replace("Id=", "{\"Id\":\"").Replace("amp;", "");
        }
        #endif

        #if REPEAT // built in PayRollProcess.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (string.IsNullOrEmpty(PayRollProcessName) ? "" : "PayRollProcessName=" + PayRollProcessName + "&")
                    + (pYear < 1 ? "" : "pYear=" + pYear.ToString() + "&")
                    + (pMonth < 1 ? "" : "pMonth=" + pMonth.ToString() + "&")
                    + "IsClosed=" + IsClosed.ToString() + "&"
                    + (ClosedDate == null ? "" : "ClosedDate=" + ClosedDate.ToString() + "&")
                    + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted=" + IsDeleted.ToString() + "&"
                    + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                    + (DepartmentFK == null ? "" : (withParents ? "DepartmentDepartmentFK" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&" :  "DepartmentFK=" + DepartmentFK.ToString() + "&"))
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + "NA=NA";
        }
        #endif

        #if REPEAT // built in PayRollProcess.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("NA=NA", "").Replace("&", "");
        }
        #endif




        /// BankPayment_PayRollProcessFKs
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public virtual Task<ICollection<BankPayment>> BankPaymentPayrollProcessFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var sql = BankPayment._SelectSQL + " where PayRollProcessFK = " + this.EntryID.ToString();
			sql += string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter;
            return DTO.BankPayment_X(sql);
        }
        #endif
		
		/// BankTransaction_PayrollProcessFKs
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public virtual Task<ICollection<BankTransaction>> BankTransactionPayrollProcessFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var sql = BankTransaction._SelectSQL + " where PayrollProcessFK = " + this.EntryID.ToString();
			sql += string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter;
            return DTO.BankTransaction_X(sql);
        }
        #endif
		
		/// PayHistory_PayRollProcessFKs
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public virtual Task<ICollection<PayHistory>> PayHistoryPayRollProcessFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var sql = PayHistory._SelectSQL + " where PayRollProcessFK = " + this.EntryID.ToString();
			sql += string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter;
            return DTO.PayHistory_X(sql);
        }
        #endif
		
		/// PayRollProcessDetails_PayRollProcessFKs
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public virtual Task<ICollection<PayRollProcessDetails>> PayRollProcessDetailsPayRollProcessFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var sql = new PayRollProcessDetails()._SelectSQL + " where PayRollProcessFK = " + this.EntryID.ToString();
			sql += string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter;
            return DTO.PayRollProcessDetails_X(sql);
        }
        #endif
		
		/// PayRollProcessProcessing_PayRollProcessFKs
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public virtual Task<ICollection<PayRollProcessProcessing>> PayRollProcessProcessingPayRollProcessFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var sql = PayRollProcessProcessing._SelectSQL + " where PayRollProcessFK = " + this.EntryID.ToString();
			sql += string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter;
            return DTO.PayRollProcessProcessing_X(sql);
        }
        #endif
		
		/// PayRollProcessProcessingException_PayRollProcessFKs
        #if REPEAT // built in PayRollProcess.Mapped.cs
        public virtual Task<ICollection<PayRollProcessProcessingException>> PayRollProcessProcessingExceptionPayRollProcessFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var sql = PayRollProcessProcessingException._SelectSQL + " where PayRollProcessFK = " + this.EntryID.ToString();
			sql += string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter;
            return DTO.PayRollProcessProcessingException_X(sql);
        }
        #endif
		




		/// Department (DepartmentFK)
        #if REPEAT // built in PayRollProcess.Mapped.cs
        [ForeignKey("DepartmentFK")]
        [InverseProperty("PayRollProcessDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        { get { return DepartmentFK == null ? null : departmentDepartmentFK
            ?? (departmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault()); } }
        #endif
		Department departmentDepartmentFK = null;




        #if REPEAT // built in PayRollProcess.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + pageNo.ToString(CultureInfo.InvariantCulture) + ","
                + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PayRollProcess.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + " "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'First',"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PayRollProcess.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'Last',"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PayRollProcess.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'Previous',"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PayRollProcess.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'Next',"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
	}
}   
