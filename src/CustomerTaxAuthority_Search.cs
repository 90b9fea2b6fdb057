using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Configuration;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CustomerTaxAuthority_Search
    {
        #if REPEAT // built in CustomerTaxAuthority_Search.Criteria.cs
        public Int32? EntryID_1 { get; set; }
        public Int32? CustomerFK_1 { get; set; }
        public Int32? TaxAuthorityFK_1 { get; set; }
        public Int32? TaxTypeFK_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public string TaxID_1 { get; set; }
        public string TaxID2_1 { get; set; }
        public string TaxID3_1 { get; set; }
        public string TaxID4_1 { get; set; }
        public string TaxID5_1 { get; set; }
        public string Notes_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public Int32? CustomerFK_2 { get; set; }
        public Int32? TaxAuthorityFK_2 { get; set; }
        public Int32? TaxTypeFK_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public string TaxID_2 { get; set; }
        public string TaxID2_2 { get; set; }
        public string TaxID3_2 { get; set; }
        public string TaxID4_2 { get; set; }
        public string TaxID5_2 { get; set; }
        public string Notes_2 { get; set; }
        #endif
        #region base
        #if REPEAT // built in CustomerTaxAuthority_Search.Criteria.cs
        private string _SysDataSP = "vCustomerTaxAuthority";
        #endif
        public string SysDataSP
        {
            get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in CustomerTaxAuthority_Search.Criteria.cs
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP +

                " WHERE UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                " AND SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))+

(EntryID_1 == null ? "" : " And EntryID>="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) 
             +(EntryID_2 == null ? "" : " And EntryID<="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
             +(CustomerFK_1 == null ? "" : " And CustomerFK>="+ ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) 
             +(CustomerFK_2 == null ? "" : " And CustomerFK<="+ ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
             +(TaxAuthorityFK_1 == null ? "" : " And TaxAuthorityFK>="+ ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true)) 
             +(TaxAuthorityFK_2 == null ? "" : " And TaxAuthorityFK<="+ ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true))
             +(TaxTypeFK_1 == null ? "" : " And TaxTypeFK>="+ ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_1.ToString(), true)) 
             +(TaxTypeFK_2 == null ? "" : " And TaxTypeFK<="+ ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_2.ToString(), true))
             +(DateStarted_1 == null ? "" : " And DateStarted>="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) 
             +(DateStarted_2 == null ? "" : " And DateStarted<="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
             +(DateStopped_1 == null ? "" : " And DateStopped>="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1))) 
             +(DateStopped_2 == null ? "" : " And DateStopped<="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)))
             +(TaxID_1 == null ? "" : " And TaxID Like '%"+ ErpWeb.Services.MyCode.Utils.valNull(TaxID_1, false))
             +(TaxID2_1 == null ? "" : " And TaxID2 Like '%"+ ErpWeb.Services.MyCode.Utils.valNull(TaxID2_1, false))
             +(TaxID3_1 == null ? "" : " And TaxID3 Like '%"+ ErpWeb.Services.MyCode.Utils.valNull(TaxID3_1, false))
             +(TaxID4_1 == null ? "" : " And TaxID4 Like '%"+ ErpWeb.Services.MyCode.Utils.valNull(TaxID4_1, false))
             +(TaxID5_1 == null ? "" : " And TaxID5 Like '%"+ ErpWeb.Services.MyCode.Utils.valNull(TaxID5_1, false))
             +(Notes_1 == null ? "" : " And Notes Like '%"+ ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));

        }
        #endif
        #endregion
    }

}
