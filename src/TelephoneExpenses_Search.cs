using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System.Net.Http;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TelephoneExpenses_Search
    {


        private int? _EntryID_1;
        private int? _EntryID_2;
        private int? _GLTransFK_1;
        private int? _GLTransFK_2;
        private decimal? _Amount_1;
        private decimal? _Amount_2;
        private int? _CurrencyFK_1;
        private int? _CurrencyFK_2;
        private int? _EmployeeFK_1;
        private int? _EmployeeFK_2;
        private int? _TelephoneNumber_1;
        private int? _TelephoneNumber_2;
        private int? _SupplierFK_1;
        private int? _SupplierFK_2;
        private string _SupplierRef_1;
        private string _SupplierRef_2;
        private int? _JobFK_1;
        private int? _JobFK_2;
        private string _Notes_1;
        private string _Notes_2;

        #if REPEAT // built in TelephoneExpenses_Search.A.cs
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        public int? GLTransFK_1 { get => _GLTransFK_1; set => _GLTransFK_1 = value; }
        public decimal? Amount_1 { get => _Amount_1; set => _Amount_1 = value; }
        public int? CurrencyFK_1 { get => _CurrencyFK_1; set => _CurrencyFK_1 = value; }
        public int? EmployeeFK_1 { get => _EmployeeFK_1; set => _EmployeeFK_1 = value; }
        public int? TelephoneNumber_1 { get => _TelephoneNumber_1; set => _TelephoneNumber_1 = value; }
        public int? SupplierFK_1 { get => _SupplierFK_1; set => _SupplierFK_1 = value; }
        public string SupplierRef_1 { get => _SupplierRef_1; set => _SupplierRef_1 = value; }
        public int? JobFK_1 { get => _JobFK_1; set => _JobFK_1 = value; }
        public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }
        #endif

        #if REPEAT // built in TelephoneExpenses_Search.A.cs
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        public int? GLTransFK_2 { get => _GLTransFK_2; set => _GLTransFK_2 = value; }
        public decimal? Amount_2 { get => _Amount_2; set => _Amount_2 = value; }
        public int? CurrencyFK_2 { get => _CurrencyFK_2; set => _CurrencyFK_2 = value; }
        public int? EmployeeFK_2 { get => _EmployeeFK_2; set => _EmployeeFK_2 = value; }
        public int? TelephoneNumber_2 { get => _TelephoneNumber_2; set => _TelephoneNumber_2 = value; }
        public int? SupplierFK_2 { get => _SupplierFK_2; set => _SupplierFK_2 = value; }
        public string SupplierRef_2 { get => _SupplierRef_2; set => _SupplierRef_2 = value; }
        public int? JobFK_2 { get => _JobFK_2; set => _JobFK_2 = value; }
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }
        #endif

        /// <summary>
        /// The text of this field is not used by Search, which reads SysDataSP.
        /// </summary>
        private string _TelephoneExpenses_Search = "SysDataPointID_Session";


        public TelephoneExpenses_Search()
        {

        }


        public string Search()
        {
            // Every filter key is always sent, even when unset. A null int? or decimal? gives ""
            // from ToString, so an unset value reaches valNull as an empty string, never as null.
            string newLine = "?page=main"
                 + "&action=GetModelAllPost"
                 + "&SysDataPointID=" + SysDataSP
                 + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                 + "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)
                 + "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)
                 + "&GLTransFK_1=" + Utils.valNull(GLTransFK_1.ToString(), true)
                 + "&GLTransFK_2=" + Utils.valNull(GLTransFK_2.ToString(), true)
                 + "&Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                 + "&Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                 + "&CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)
                 + "&CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)
                 + "&EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true)
                 + "&EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true)
                 + "&TelephoneNumber_1=" + Utils.valNull(TelephoneNumber_1.ToString(), true)
                 + "&TelephoneNumber_2=" + Utils.valNull(TelephoneNumber_2.ToString(), true)
                 + "&SupplierFK_1=" + Utils.valNull(SupplierFK_1.ToString(), true)
                 + "&SupplierFK_2=" + Utils.valNull(SupplierFK_2.ToString(), true)
                 + "&SupplierRef_1=" + Utils.valNull(HttpUtility.UrlEncode(SupplierRef_1), false)
                 + "&JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true)
                 + "&JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true)
                 + "&Notes_1=" + Utils.valNull(HttpUtility.UrlEncode(Notes_1), false);
            return newLine;
        }

    }


}
