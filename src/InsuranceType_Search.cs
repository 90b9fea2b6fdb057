using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class InsuranceType_Search
	{
        #if REPEAT // built in InsuranceType.Mapped.cs
        public int? EntryID_1 { get; set; }
        public string InsuranceTypeName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string InsuranceTypeName_2 { get; set; }
        #endif

        private string _SysDataSP = "";
        #if REPEAT // built in InsuranceType.Mapped.cs
        private string SysDataSP { get { return _SysDataSP; } }
        #endif

        public InsuranceType_Search() { }

        #if REPEAT // built in InsuranceType.Mapped.cs
        public string Search()
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'SEARCH'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (InsuranceTypeName_1 == null ? "" : ", @InsuranceTypeName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InsuranceTypeName_1, false))
            ;
            return sql;
        }
        #endif
		
	}
}
