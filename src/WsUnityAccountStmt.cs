using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [Table("tbWsUnityAccountStmt", Schema = "dbo")]
    public partial class WsUnityAccountStmt
    {
        public WsUnityAccountStmt()
        {
        }

        #region "Properties"

        /// <summary>
        /// Stored Procedure Data
        /// </summary>
        private static string _SysDataSP = "{dbo.WsUnityAccountStmt}";

        public string _ModelName { get { return "WsUnityAccountStmt"; } }
        public string _TableName { get { return "tbWsUnityAccountStmt"; } }
        public string _SelectSQL { get { return "SELECT * FROM viWsUnityAccountStmt WITH (NOLOCK)"; } }

        #endregion //Properties

        #region "ToString"
        public override string ToString()
        {
            string _S = ToStringUrlParameters();
            _S = _S.Replace("'", "\u0003");
            _S = _S.Replace("\u0005", "?");
            _S = _S.Replace("&", "");
            return _S;
        }

        public string ToStringJson(bool withParents = true)
        { // Os colchetes são delimitadores de campos do Json.
            string _S = ToStringUrlParameters(withParents);
            _S = _S.Replace("'", "\u0003");
            _S = _S.Replace("\u0005", "?");
            _S = _S.Replace("[", "\u2E7C");
            _S = _S.Replace("]", "\u0E14"); ;
            _S = _S.Replace("{", "\u3AE7");
            return _S;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Returns a query string against Parameters onto a string. Example of return: "Param1=1&Param2=banana&Param3='abc'..."
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string _S = "?", _Separator = "";
            _S += EntryID < 1 ? "" : _Separator + "EntryID=" + EntryID.ToString() + "&";
            _S += WsUnityApiFK < 1 ? "" : withParents ? _Separator + "WsUnityApiWsUnityApiFK={" + WsUnityApiWsUnityApiFK.ToStringUrlParameters(withParents) + "}&" : _Separator + "WsUnityApiFK=" + WsUnityApiFK.ToString() + "&";
            _S += CustomerBankAccountFK < 1 ? "" : withParents ? _Separator + "CustomerBankAccountCustomerBankAccountFK={" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "}&" : _Separator + "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&";
            _S += string.IsNullOrEmpty(AccountNumber) ? "" : _Separator + "AccountNumber='" + AccountNumber + "'&";
            _S += _Separator + "StartDate=" + StartDate.ToString();
            _S += _Separator + "EndDate=" + EndDate.ToString();
            _S += _Separator + "RequestDate=" + RequestDate.ToString();
            _S += "&";
            _S += string.IsNullOrEmpty(ResponseCode) ? "" : _Separator + "ResponseCode='" + ResponseCode + "'&";
            _S += CreatedBy == null ? "" : _Separator + "CreatedBy=" + CreatedBy.ToString() + "&";
            _S += CreatedOn == null ? "" : _Separator + "CreatedOn='" + CreatedOn.ToString() + "'&";
            _S += UpdatedBy == null ? "" : _Separator + "UpdatedBy=" + UpdatedBy.ToString() + "&";
            _S += UpdatedOn == null ? "" : _Separator + "UpdatedOn='" + UpdatedOn.ToString() + "'&";
            _S += _Separator + "IsDeleted=" + IsDeleted.ToString();
            _S += _Separator + "SysRowVersion=" + SysRowVersion.ToString();
            _S += "&";
            _S += string.IsNullOrEmpty(SysRef) ? "" : _Separator + "SysRef='" + SysRef + "'&";
            _S += "?";
            return _S;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Returns a URL query output. Example of return: "Param1=1&Param2=banana&Param3='abc'..."
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("&", "");
        }
        #endregion // ToString

        #region "Navigation"
        public async virtual Task<ICollection<WsUnityAccountStmtTrans>> WsUnityAccountStmtTransWsUnityAccountStmtFKs(string sqlFilter = "") { return await ErpWeb.Services.Models.DTO.WsUnityAccountStmtTrans("SELECT * FROM tbWsUnityAccountStmtTrans WHERE WsUnityAccountStmtFK=" + this.EntryID.ToString() + sqlFilter); }
        #endregion // Navigation        

        #region "Joins"

        #region "WsUnityApiWsUnityApiFK"

        [ForeignKey("WsUnityApiFK")]
        [InverseProperty("WsUnityAccountStmtWsUnityApiFKs")]
        public virtual WsUnityApi WsUnityApiWsUnityApiFK
        { // variável privada para as constantes serem guardadas. Guarda objeto mantido pelo 'get'
            get { return WsUnityApiFK < 1 ? null : _WsUnityApiWsUnityApiFK ?? (_WsUnityApiWsUnityApiFK = ErpWeb.Services.Models.DTO.WsUnityApi_X("SELECT * FROM tbWsUnityApi WHERE EntryID=" + this.WsUnityApiFK.ToString()).FirstOrDefault()); }
        }
        private WsUnityApi _WsUnityApiWsUnityApiFK = null;

        #endregion //WsUnityApiWsUnityApiFK
        #region "CustomerBankAccountCustomerBankAccountFK"

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsUnityAccountStmtCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        { // variável privada para as constantes serem guardadas. Guarda objeto mantido pelo 'get'
            get { return CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = ErpWeb.Services.Models.DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.CustomerBankAccountFK.ToString()).FirstOrDefault()); }
        }
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK = null;

        #endregion //CustomerBankAccountCustomerBankAccountFK
        #endregion //Joins

        #region "SysData"

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP + ",0,'" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",null," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + ",0,'" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + ",0,'" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + ",0,'" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",null,null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + ",0,'" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",null,null,null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion // Geração de SQLs de SysData
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime RequestDate { get; set; }
        public string ResponseCode { get; set; }
        public DateTime StartDate { get; set; }
        public int WsUnityApiFK { get; set; }
    }

    public partial class WsUnityAccountStmt_Search
    {

        public WsUnityAccountStmt_Search() { }

        #region "Properties"

        /// <summary>
        /// Stored Procedure Search
        /// </summary>
        private string _SysDataSP = "{dbo.WsUnityAccountStmt}";

        #endregion // Properties

        #if REPEAT // built in WsUnityAccountStmt_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsUnityAccountStmt_Search.cs
        public string Search()
        {
            return "EXECUTE " + SysDataSP + ",0,'" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" +
                (EntryID_1 == null ? "" : ",EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",EntryID<" + Utils.valNull(EntryID_2.ToString(), true)) +
                (WsUnityApiFK_1 == null ? "" : ",WsUnityApiFK=" + Utils.valNull(WsUnityApiFK_1.ToString(), true)) +
                (WsUnityApiFK_2 == null ? "" : ",WsUnityApiFK<" + Utils.valNull(WsUnityApiFK_2.ToString(), true)) +
                (CustomerBankAccountFK_1 == null ? "" : ",CustomerBankAccountFK=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
                (CustomerBankAccountFK_2 == null ? "" : ",CustomerBankAccountFK<" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
                (AccountNumber_1 == null ? "" : ",AccountNumber=" + Utils.valNull(AccountNumber_1, false)) +
                (StartDate_1 == null ? "" : ",StartDate=" + Utils.valNull(Utils.ToDateString(StartDate_1))) +
                (StartDate_2 == null ? "" : ",StartDate<" + Utils.valNull(Utils.ToDateString(StartDate_2))) +
                (EndDate_1 == null ? "" : ",EndDate=" + Utils.valNull(Utils.ToDateString(EndDate_1))) +
                (EndDate_2 == null ? "" : ",EndDate<" + Utils.valNull(Utils.ToDateString(EndDate_2))) +
                (RequestDate_1 == null ? "" : ",RequestDate=" + Utils.valNull(Utils.ToDateString(RequestDate_1))) +
                (RequestDate_2 == null ? "" : ",RequestDate<" + Utils.valNull(Utils.ToDateString(RequestDate_2))) +
                (ResponseCode_1 == null ? "" : ",ResponseCode=" + Utils.valNull(ResponseCode_1, false));
        }
        #endif
    }
}
