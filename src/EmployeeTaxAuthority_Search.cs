using System.CodeDom.Compiler;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeTaxAuthority_Search
    {
        private string strSearch = "";

        #if REPEAT // built in EmployeeTaxAuthority_Search.Criteria.cs
        public EmployeeTaxAuthority_Search() { }
        #endif

        public string Search()
        {

            // A filter is appended only when its field is non-null, each with a leading space.
            // Suffix 1 and suffix 2 hold the two ends of a range for the same column.
            return "{" +
                "Call="+ SysDataSP +" " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " " +
                "@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
               ((EntryID_1 == null) ? "" : " @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)) +

               ((EntryID_2 == null) ? "" : " @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) +

               ((EmployeeFK_1 == null) ? "" : " @EmployeeFK1=" + Utils.valNull(EmployeeFK_1.ToString(), true)) +

               ((EmployeeFK_2 == null) ? "" : " @EmployeeFK2=" + Utils.valNull(EmployeeFK_2.ToString(), true)) +

               ((TaxAuthorityFK_1 == null) ? "" : " @TaxAuthorityFK1=" + Utils.valNull(TaxAuthorityFK_1.ToString(), true)) +

               ((TaxAuthorityFK_2 == null) ? "" : " @TaxAuthorityFK2=" + Utils.valNull(TaxAuthorityFK_2.ToString(), true)) +

               ((TaxTypeFK_1 == null) ? "" : " @TaxTypeFK1=" + Utils.valNull(TaxTypeFK_1.ToString(), true)) +

               ((TaxTypeFK_2 == null) ? "" : " @TaxTypeFK2=" + Utils.valNull(TaxTypeFK_2.ToString(), true)) +

               ((DateStarted_1 == null) ? "" : " @DateStarted1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +

               ((DateStarted_2 == null) ? "" : " @DateStarted2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +

               ((DateStopped_1 == null) ? "" : " @DateStopped1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +

               ((DateStopped_2 == null) ? "" : " @DateStopped2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +

               ((TaxID_1 == null) ? "" : " @TaxID1=" + Utils.valNull(TaxID_1, false)) + "}";
        }
    }
}
