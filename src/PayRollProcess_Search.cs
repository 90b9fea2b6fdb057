using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models 
{
	public partial class PayRollProcess_Search
	{
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		int? _EntryID_1;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="EntryID_1")]
		public int? EntryID_1
		{ get { return _EntryID_1; } set {if (_EntryID_1 != value) { _EntryID_1 = value; NotifyPropertyChanged("EntryID_1"); }}}
		#endif
		

		int? _EntryID_2;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="EntryID_2")]
		public int? EntryID_2
		{ get { return _EntryID_2; } set {if (_EntryID_2 != value) { _EntryID_2 = value; NotifyPropertyChanged("EntryID_2"); }}}
		#endif
		

		string _PayRollProcessName_1;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="PayRoll ProcessName")]
		public string PayRollProcessName_1
		{ get { return _PayRollProcessName_1; } set {if (_PayRollProcessName_1 != value) { _PayRollProcessName_1 = value; NotifyPropertyChanged("PayRollProcessName_1"); }}}
		#endif
		

		string _PayRollProcessName_2;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="PayRoll ProcessName_2")]
		public string PayRollProcessName_2
		{ get { return _PayRollProcessName_2; } set {if (_PayRollProcessName_2 != value) { _PayRollProcessName_2 = value; NotifyPropertyChanged("PayRollProcessName_2"); }}}
		#endif
		

		short? _pYear_1;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="PayRoll Year_1")]
		public short? pYear_1
		{ get { return _pYear_1; } set {if (_pYear_1 != value) { _pYear_1 = value; NotifyPropertyChanged("pYear_1"); }}}
		#endif
		

		short? _pYear_2;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="PayRoll Year_2")]
		public short? pYear_2
		{ get { return _pYear_2; } set {if (_pYear_2 != value) { _pYear_2 = value; NotifyPropertyChanged("pYear_2"); }}}
		#endif
		

		byte? _pMonth_1;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="PayRoll Month_1")]
		public byte? pMonth_1
		{ get { return _pMonth_1; } set {if (_pMonth_1 != value) { _pMonth_1 = value; NotifyPropertyChanged("pMonth_1"); }}}
		#endif
		

		byte? _pMonth_2;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="PayRoll Month_2")]
		public byte? pMonth_2
		{ get { return _pMonth_2; } set {if (_pMonth_2 != value) { _pMonth_2 = value; NotifyPropertyChanged("pMonth_2"); }}}
		#endif
		

		bool? _IsClosed_1;
		[Display(Name="Is PayRoll Closed_1")]
		public bool? IsClosed_1
		{ get { return _IsClosed_1; } set {if (_IsClosed_1 != value) { _IsClosed_1 = value; NotifyPropertyChanged("IsClosed_1"); }}}
		

		bool? _IsClosed_2;
		[Display(Name="Is PayRoll Closed_2")]
		public bool? IsClosed_2
		{ get { return _IsClosed_2; } set {if (_IsClosed_2 != value) { _IsClosed_2 = value; NotifyPropertyChanged("IsClosed_2"); }}}
		

		DateTime? _ClosedDate_1;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="Closed Date_1")]
		public DateTime? ClosedDate_1
		{ get { return _ClosedDate_1; } set {if (_ClosedDate_1 != value) { _ClosedDate_1 = value; NotifyPropertyChanged("ClosedDate_1"); }}}
		#endif
		

		DateTime? _ClosedDate_2;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="Closed Date_2")]
		public DateTime? ClosedDate_2
		{ get { return _ClosedDate_2; } set {if (_ClosedDate_2 != value) { _ClosedDate_2 = value; NotifyPropertyChanged("ClosedDate_2"); }}}
		#endif
		

		int? _DepartmentFK_1;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="Department_1")]
		public int? DepartmentFK_1
		{ get { return _DepartmentFK_1; } set {if (_DepartmentFK_1 != value) { _DepartmentFK_1 = value; NotifyPropertyChanged("DepartmentFK_1"); }}}
		#endif
		

		int? _DepartmentFK_2;
		#if REPEAT // built in PayRollProcess_Search.Criteria.cs
		[Display(Name="Department_2")]
		public int? DepartmentFK_2
		{ get { return _DepartmentFK_2; } set {if (_DepartmentFK_2 != value) { _DepartmentFK_2 = value; NotifyPropertyChanged("DepartmentFK_2"); }}}
		#endif
		




		/// Returns the sql search string the Upper and Lower limits per property.
		public string Search()
		{
			return  SysDataSP
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
				+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (PayRollProcessName_1 == null ? "" : ", @PayRollProcessName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessName_1))
				+ (pYear_1 == null ? "" : ", @pYear_1 = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true))
				+ (pYear_2 == null ? "" : ", @pYear_2 = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true))
				+ (pMonth_1 == null ? "" : ", @pMonth_1 = " + ErpWeb.Services.MyCode.Utils.valNull(pMonth_1.ToString(), true))
				+ (pMonth_2 == null ? "" : ", @pMonth_2 = " + ErpWeb.Services.MyCode.Utils.valNull(pMonth_2.ToString(), true))
				+ (IsClosed_1 == null ? "" : ", @IsClosed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsClosed_1.ToString(), true))
				+ (ClosedDate_1 == null ? "" : ", @ClosedDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(ClosedDate_1)))
				+ (ClosedDate_2 == null ? "" : ", @ClosedDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(ClosedDate_2)))
				+ (DepartmentFK_1 == null ? "" : ", @DepartmentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(), true))
				+ (DepartmentFK_2 == null ? "" : ", @DepartmentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(), true))
				;
		}
	}
}   
