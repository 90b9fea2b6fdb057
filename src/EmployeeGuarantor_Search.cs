using System;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeGuarantor_Search
    {
        #if REPEAT // built in EmployeeGuarantor_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? Guarantor_1 { get; set; }
        public int? Guarantor_2 { get; set; }
        public int? VerifiedBy_1 { get; set; }
        public int? VerifiedBy_2 { get; set; }
        public DateTime? VerifiedOn_1 { get; set; }
        public DateTime? VerifiedOn_2 { get; set; }
        #endif

        private string sysDataSP = "SearchEmployeeGuarantor";
        #if REPEAT // built in EmployeeGuarantor_Search.Criteria.cs
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        
        #if REPEAT // built in EmployeeGuarantor_Search.Criteria.cs
        public EmployeeGuarantor_Search()
        {
        }
        #endif
        
        #if REPEAT // built in EmployeeGuarantor_Search.Criteria.cs
        public string Search()
        {
            return "[dbo].[" + SysDataSP + "]" +
                " @Username=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isNotString: true)) +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isNotString: true)) +
            (!EmployeeFK_1.HasValue ? "" : ",@EmployeeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), isNotString: true)) +
            (!EmployeeFK_2.HasValue ? "" : ",@EmployeeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), isNotString: true)) +
            (!Guarantor_1.HasValue ? "" : ",@Guarantor_1=" + ErpWeb.Services.MyCode.Utils.valNull(Guarantor_1.ToString(), isNotString: true)) +
            (!Guarantor_2.HasValue ? "" : ",@Guarantor_2=" + ErpWeb.Services.MyCode.Utils.valNull(Guarantor_2.ToString(), isNotString: true)) +
            (!VerifiedBy_1.HasValue ? "" : ",@VerifiedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(VerifiedBy_1.ToString(), isNotString: true)) +
            (!VerifiedBy_2.HasValue ? "" : ",@VerifiedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(VerifiedBy_2.ToString(), isNotString: true)) +
            (!VerifiedOn_1.HasValue ? "" : ",@VerifiedOn_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VerifiedOn_1))) +
            (!VerifiedOn_2.HasValue ? "" : ",@VerifiedOn_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VerifiedOn_2))) +
            "";
        }
        #endif
    }
} // end EmployeeGuarantor_Search
