/*
 * Builds a search command string for student appraisal periods from SysDataSP, two session values
 * and up to five optional filters. Each filter that has a value adds its own fragment plus that
 * value passed through Utils.valNull. A filter without a value adds the Strings.B(1525) fragment
 * instead.
 */
using System;
using Strings = global::A.OTWB;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StudentAppraisalPeriod_Search
    {
		String _SysDataSP = Strings.B(1229051);
		public String SysDataSP
		{
			// The getter is private, so callers can set this value but only Search reads it, and
			// MVC model binding excludes it.
			private get{return _SysDataSP;}
			 set
			{
				_SysDataSP=value;
			}
		}
		public String Search()
		{
			// Date filters are turned into text by Utils.ToDateString first; the name filter is
			// checked only against null.
			return Strings.B(5722)+SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + (!EntryID_1.HasValue ?Strings.B(1525):Strings.B(16669)
			+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) + (!EntryID_2.HasValue ?Strings.B(1525):Strings.B(16700)
			+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) + (AppraisalPeriodName_1==null ?Strings.B(1525):Strings.B(1229108)+ ErpWeb.Services.MyCode.Utils.valNull(AppraisalPeriodName_1,false)) + (!AppraisalDate_1.HasValue ?Strings.B(1525):Strings.B(1229163)+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(AppraisalDate_1))) + (!AppraisalDate_2.HasValue ?Strings.B(1525):Strings.B(1229206)+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(AppraisalDate_2)));
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime? AppraisalDate_1 { get; set; }
		public DateTime? AppraisalDate_2 { get; set; }
		public string AppraisalPeriodName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
	}
}
