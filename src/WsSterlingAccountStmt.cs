using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbWsSterlingAccountStmt", Schema = "dbo")]
    public partial class WsSterlingAccountStmt
    {
        private static string _SysDataSP = "SysDataSPser";

        public WsSterlingAccountStmt() { }
        //************************  BO-START

        public string _ModelName
        {
            get { return "WsSterlingAccountStmt"; }
        }
        public string _TableName
        {
            get { return "tbWsSterlingAccountStmt"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[vwWsSterlingAccountStmt]"; }
        }

        //************************  DTO-END
        public override string ToString()
        {
            return (this.ToStringUrlParameters(false)).Replace("\r\n", " ").Replace("\n\r", " ").Replace("\t", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return (this.ToStringUrlParameters(withParents)).Replace("\r\n", " ").Replace("\n\r", " ").Replace("Ї", "\"").Replace("∆", "-").Replace("√", "&");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                    "\"EntryID\" : " + (EntryID < 1 ? "0" : EntryID.ToString()) + "," +
                    (WsSterlingApiFK < 1 ? "" : (withParents ? "\"WsSterlingApiWsSterlingApiFK\" : " + WsSterlingApiWsSterlingApiFK.ToStringUrlParameters(withParents) + "," : "\"WsSterlingApiFK\" : " + WsSterlingApiFK.ToString() + ",")) + "" +
                    (CustomerBankAccountFK < 1 ? "" : (withParents ? "\"CustomerBankAccountCustomerBankAccountFK\" : " + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "," : "\"CustomerBankAccountFK\" : " + CustomerBankAccountFK.ToString() + ",")) + "" +
                    "\"AccountNumber\" : " + (string.IsNullOrEmpty(AccountNumber) ? "null" : "\"" + AccountNumber + "\"") + "," +
                    "\"ReferenceID\" : " + (string.IsNullOrEmpty(ReferenceID) ? "null" : "\"" + ReferenceID + "\"") + "," +
                    "\"RequestType\" : " + (string.IsNullOrEmpty(RequestType) ? "null" : "\"" + RequestType + "\"") + "," +
                    "\"StartDate\" : " + "\"" + StartDate.ToString() + "\"" + "," +
                    "\"EndDate\" : " + "\"" + EndDate.ToString() + "\"" + "," +
                    "\"RequestDate\" : " + "\"" + RequestDate.ToString() + "\"" + "," +
                    "\"ResponseCode\" : " + (string.IsNullOrEmpty(ResponseCode) ? "null" : "\"" + ResponseCode + "\"") + "," +
                    "\"CreatedBy\" : " + (!CreatedBy.HasValue ? "null" : "\"" + CreatedBy.ToString() + "\"") + "," +
                    "\"CreatedOn\" : " + (!CreatedOn.HasValue ? "null" : "\"" + CreatedOn.ToString() + "\"") + "," +
                    "\"UpdatedBy\" : " + (!UpdatedBy.HasValue ? "null" : "\"" + UpdatedBy.ToString() + "\"") + "," +
                    "\"UpdatedOn\" : " + (!UpdatedOn.HasValue ? "null" : "\"" + UpdatedOn.ToString() + "\"") + "," +
                    "\"IsDeleted\" : " + "\"" + IsDeleted.ToString() + "\"" + "," +
                    "\"SysRowVersion\" : " + "\"" + SysRowVersion.ToString() + "\"" + "," +
                    "\"SysRef\" : " + (string.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") + "," +
                "\"" + "\"" + "}";
        }

        public string ToStringUrl()
        {
            return (this.ToStringUrlParameters(false)).Replace("{", "").Replace("\"" + "\"" + "}", "").Replace("\"", "");
        }


        public virtual async Task<ICollection<WsSterlingAccountStmtTrans>> WsSterlingAccountStmtTransWsSterlingAccountStmtFKs(string sqlFilter = "")
        {
            return await DTO.WsSterlingAccountStmtTrans("SELECT * FROM [dbo].[tbWsSterlingAccountStmtTrans] WHERE [WsSterlingAccountStmtFK] = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        [InverseProperty("WsSterlingAccountStmtWsSterlingApiFKs")]
        [ForeignKey("WsSterlingApiFK")]
        public virtual WsSterlingApi WsSterlingApiWsSterlingApiFK
        {
            get { return WsSterlingApiFK < 1 ? null : _WsSterlingApiFK == null ? (_WsSterlingApiFK = DTO.WsSterlingApi_X("SELECT * FROM tbWsSterlingApi WHERE [EntryID] = " + WsSterlingApiFK.ToString()).FirstOrDefault()) : _WsSterlingApiFK; }
        }
        private WsSterlingApi _WsSterlingApiFK;
        [InverseProperty("WsSterlingAccountStmtCustomerBankAccountFKs")]
        [ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get { return CustomerBankAccountFK < 1 ? null : _CustomerBankAccountFK == null ? (_CustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE [EntryID] = " + CustomerBankAccountFK.ToString()).FirstOrDefault()) : _CustomerBankAccountFK; }
        }
        private CustomerBankAccount _CustomerBankAccountFK;
        //************************  DTO-START
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " +

                    Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    Utils.valNull(search) + "," +

                pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +


                    Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    Utils.valNull(search) + "," +

                id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +


                    Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    Utils.valNull(search) + "," +

                id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +


                    Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    Utils.valNull(search) + "," +

                id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }


        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +

                    Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    Utils.valNull(search) + "," +

                id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }

        //************************  DTO-END
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public DateTime EndDate { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string ReferenceID { get; set; }
        public DateTime RequestDate { get; set; }
        public string RequestType { get; set; }
        public string ResponseCode { get; set; }
        public DateTime StartDate { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WsSterlingApiFK { get; set; }
    }

    public partial class WsSterlingAccountStmt_Search
    {
        private string _SysDataSP = "SysDataSPser";

        #if REPEAT // built in WsSterlingAccountStmt_Search.cs
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        #endif

        #if REPEAT // built in WsSterlingAccountStmt_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " +

                    Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +


                    //Support for randing
                    (EntryID_1.HasValue ? "@EntryID>=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2.HasValue ? "@EntryID<" + Utils.valNull(EntryID_2.ToString(), true) : "") + "" +
                    (WsSterlingApiFK_1.HasValue ? "@WsSterlingApiFK>=" + Utils.valNull(WsSterlingApiFK_1.ToString(), true) : "") +
                    (WsSterlingApiFK_2.HasValue ? "@WsSterlingApiFK<" + Utils.valNull(WsSterlingApiFK_2.ToString(), true) : "") + "" +
                    (CustomerBankAccountFK_1.HasValue ? "@CustomerBankAccountFK>=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "") +
                    (CustomerBankAccountFK_2.HasValue ? "@CustomerBankAccountFK<" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "") + "" +
                    (AccountNumber_1 != null ? "@AccountNumber=" + Utils.valNull(AccountNumber_1, false) : "") +
                    (ReferenceID_1 != null ? "@ReferenceID=" + Utils.valNull(ReferenceID_1, false) : "") +
                    (RequestType_1 != null ? "@RequestType=" + Utils.valNull(RequestType_1, false) : "") +
                    (StartDate_1.HasValue ? "@StartDate>=" + Utils.valNull(Utils.ToDateString(StartDate_1)) : "") +
                    (StartDate_2.HasValue ? "@StartDate<=" + Utils.valNull(Utils.ToDateString(StartDate_2)) : "") + "" +
                    (EndDate_1.HasValue ? "@EndDate>=" + Utils.valNull(Utils.ToDateString(EndDate_1)) : "") +
                    (EndDate_2.HasValue ? "@EndDate<=" + Utils.valNull(Utils.ToDateString(EndDate_2)) : "") + "" +
                    (RequestDate_1.HasValue ? "@RequestDate>=" + Utils.valNull(Utils.ToDateString(RequestDate_1)) : "") +
                    (RequestDate_2.HasValue ? "@RequestDate<=" + Utils.valNull(Utils.ToDateString(RequestDate_2)) : "") + "" +
                    (ResponseCode_1 != null ? "@ResponseCode=" + Utils.valNull(ResponseCode_1, false) : "") +
                    "" +
                "";
        }
        #endif
    }
    //************************  PS-END
}
