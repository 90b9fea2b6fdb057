using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{ 
	public partial class SchoolCertificateIssued_Search
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2; // for range
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _SchoolAdmissionsFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _SchoolAdmissionsFK_2; // for range
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CertificateTypeFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CertificateTypeFK_2; // for range
		
		// fields

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateIssued_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateIssued_2; // for range

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		private string _SysDataSP = "SchoolCertificateIssued";
		#endif

		
		public SchoolCertificateIssued_Search()
		{

		}

		public string Search()
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 

				(EntryID_1 == null ? "" : ", @EntryID_1 = "+ Utils.valNull(EntryID_1.ToString(), true)) + 

				(EntryID_2 == null ? "" : ", @EntryID_2 = "+ Utils.valNull(EntryID_2.ToString(), true)) + 

				(SchoolAdmissionsFK_1 == null ? "" : ", @SchoolAdmissionsFK_1 = "+ Utils.valNull(SchoolAdmissionsFK_1.ToString(), true)) + 

				(SchoolAdmissionsFK_2 == null ? "" : ", @SchoolAdmissionsFK_2 = "+ Utils.valNull(SchoolAdmissionsFK_2.ToString(), true)) + 

				(CertificateTypeFK_1 == null ? "" : ", @CertificateTypeFK_1 = "+ Utils.valNull(CertificateTypeFK_1.ToString(), true)) + 

				(CertificateTypeFK_2 == null ? "" : ", @CertificateTypeFK_2 = "+ Utils.valNull(CertificateTypeFK_2.ToString(), true)) + 

				(DateIssued_1 == null ? "" : ", @DateIssued_1 = "+ Utils.valNull(Utils.ToDateString(DateIssued_1))) + 

				(DateIssued_2 == null ? "" : ", @DateIssued_2 = "+ Utils.valNull(Utils.ToDateString(DateIssued_2))) + 

			"";
		}
	}	

}
