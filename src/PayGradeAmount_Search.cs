using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class PayGradeAmount_Search
	{
		#if REPEAT // built in PayGradeAmount_Search.Criteria.cs
		public string Search()
		{
			string S = "EXEC "+ SysDataSP +" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'";
			S += EntryID_1 == null ? "" : ", @EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true);
			S += EntryID_2 == null ? "" : ", @EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true);
			S += PayGradeFK_1 == null ? "" : ", @PayGradeFK_1= " + MyCode.Utils.valNull(PayGradeFK_1.ToString(), true);
			S += PayGradeFK_2 == null ? "" : ", @PayGradeFK_2= " + MyCode.Utils.valNull(PayGradeFK_2.ToString(), true);
			S += PayItemFK_1 == null ? "" : ", @PayItemFK_1= " + MyCode.Utils.valNull(PayItemFK_1.ToString(), true);
			S += PayItemFK_2 == null ? "" : ", @PayItemFK_2= " + MyCode.Utils.valNull(PayItemFK_2.ToString(), true);
			S += Amount_1 == null ? "" : ", @Amount_1= " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			S += Amount_2 == null ? "" : ", @Amount_2= " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			S += StartDate_1 == null ? "" : ", @StartDate_1= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1));
			S += StartDate_2 == null ? "" : ", @StartDate_2= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2));
			S += EndDate_1 == null ? "" : ", @EndDate_1= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1));
			S += EndDate_2 == null ? "" : ", @EndDate_2= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2));
			return S;
		}
		#endif
	}
}
