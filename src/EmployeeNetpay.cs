/*
 * Maps rows of dbo.tbEmployeeNetpay onto an entity and builds the text used to fetch, link and
 * display those rows. Static members assemble EXEC strings for the stored procedure named in the
 * shared SysDataSP, always passing the current session's user and session ids first.
 * ToStringUrlParameters writes the fields as a query-string-like text, and ToString, ToStringJson
 * and ToStringUrl reshape that text by replacing characters. Parent properties load the referenced
 * row on first read through DTO helpers and keep it in a private field. Child methods run a stored
 * procedure on a worker thread on every call.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

  #region ORM
    
    [Table("tbEmployeeNetpay", Schema = "dbo")]
    public partial class EmployeeNetpay
    {
        #region Properties
        public string _ModelName { get  { return "EmployeeNetpay"; } }
        public string _TableName { get { return "tbEmployeeNetpay"; } }
        /// <summary>
        /// Aliasing PK_EmployeeNetpayID as EntryID lets the key column fill the EntryID property;
        /// the following * still returns every column, including the key under its own name.
        /// </summary>
        public string _SelectSQL {  get { return "SELECT PK_EmployeeNetpayID AS EntryID, * FROM " + _TableName; } }

        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process, and a
        /// change made through the setter applies to all later queries.
        /// </summary>
        private static string _SysDataSP = "getEmployeeNetpay_1243141";

        /// <summary>
        /// The getter is private, so outside code can redirect the procedure but cannot read which
        /// one is in use.
        /// </summary>
        public static string SysDataSP
            {            
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// The user id and session id are wrapped in single quotes, while search goes through
        /// Utils.valNull and is not quoted. The paging numbers use the invariant culture, so the
        /// defaults end the call with "1, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
            return string.Format("EXEC {0} '{1}', '{2}', {3}, {4}, {5}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID),  Utils.valNull(search), pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture), pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) );
        }
        /// <summary>
        /// Same shape as ALL, but the fourth argument is the record id and there is no paging.
        /// RowLast, RowPrevious and RowNext below return exactly the same string for the same id
        /// and search.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return string.Format("EXEC {0} '{1}', '{2}', {3}, {4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static string RowLast(int id, string search = "") { return string.Format("EXEC {0} '{1}', '{2}', {3}, {4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static string RowPrevious(int id, string search = "") { return string.Format("EXEC {0} '{1}', '{2}', {3}, {4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static string RowNext(int id, string search = "") { return string.Format("EXEC {0} '{1}', '{2}', {3}, {4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

        public override string ToString()
        {
            // With EntryID 5 and EmployeeFK 12, "?EntryID=5\"&EmployeeFK=12\"" becomes
            // "EntryID5\"<hr>EmployeeFK12\"". Each field sits in its own HTML-separated segment,
            // and the double quotes are kept.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "<hr>").Replace("=", "");
        }

        /// <summary>
        /// withParents defaults to true here, so parent records are written in place of their keys.
        /// The "&amp;" replacement has to run before the entity replacements; reversed, the "&amp;"
        /// in "&amp;#123;" would itself become "&lt;hr&gt;". Unlike ToString, "=" is kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "<hr>")
                .Replace("{", "&#123;")
                .Replace("}", "&#125;")
                .Replace("\"", "&#92;");
        }

        /// <summary>
        /// Only the fields written here are included. Amount, Notes, VatCode, the hours and totals
        /// strings and several keys are never serialized.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Rules per field: an EntryID below 1 gives "?EntryID=\"NEW"; a required key below 1,
            // or a nullable key that is null, is left out entirely; other null values, and a
            // GrossPay of 0, give "&Name=" with no value; an empty SysRef or PaySlipUrl gives N/A.
            // IsDeleted has no trailing quote. With withParents, each key is replaced by the
            // parent's own output, built recursively. Every parent read here can run a database
            // query.
            return "" +
            (EntryID < 1 ? "?EntryID=\"NEW" : "?EntryID=" + EntryID.ToString() + "\"") +
            (EmployeeFK < 1 ? "" : (withParents ? "&EmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "\"" : "&EmployeeFK=" + EmployeeFK.ToString() + "\"")) + 
            (PayRollProcessFK < 1 ? "" : (withParents ? "&PayRollProcessFK=" + PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + "\"" : "&PayRollProcessFK=" + PayRollProcessFK.ToString() + "\"")) + 
            (GrossPay == 0 ? "&GrossPay=" : "&GrossPay=" + GrossPay.ToString() + "\"") + 
            (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "\"") + 
            (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "\"") + 
            (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "\"") + 
            (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "\"") +
            "&IsDeleted=" + IsDeleted.ToString() + "" +
            "&SysRowVersion=" + "" + SysRowVersion.ToString() + "\"" +
            (string.IsNullOrEmpty(SysRef) ? "&SysRef=N/A" : "&SysRef=" + SysRef + "\"")  +
            (GrossDeductions == null ? "&GrossDeductions=" : "&GrossDeductions=" + GrossDeductions.ToString() + "\"") +
            (EmailSent == null ? "&EmailSent=" : "&EmailSent=" + EmailSent.ToString() + "\"") +
            "&IsArrears=" + "" + IsArrears.ToString() + "\"" +
            (ArrearsPayRollProcessFK == null ? "" : (withParents ? "&ArrearsPayRollProcessFK=" + PayRollProcessArrearsPayRollProcessFK.ToStringUrlParameters(withParents) + "\"" : "&ArrearsPayRollProcessFK=" + ArrearsPayRollProcessFK.ToString() + "\"")) + 
            (PayGradeFK == null ? "" : (withParents ? "&PayGradeFK=" + PayGradePayGradeFK.ToStringUrlParameters(withParents) + "\"" : "&PayGradeFK=" + PayGradeFK.ToString() + "\"")) + 
            (MainDeploymentFK == null ? "" : (withParents ? "&MainDeploymentFK=" + DeploymentMainDeploymentFK.ToStringUrlParameters(withParents) + "\"" : "&MainDeploymentFK=" + MainDeploymentFK.ToString() + "\"")) + 
            (MaxWithdrawalAllowed == null ? "&MaxWithdrawalAllowed=" : "&MaxWithdrawalAllowed=" + MaxWithdrawalAllowed.ToString() + "\"") +
            (PayeeBankAccountFK == null ? "" : (withParents ? "&PayeeBankAccountFK=" + CustomerBankAccountPayeeBankAccountFK.ToStringUrlParameters(withParents) + "\"" : "&PayeeBankAccountFK=" + PayeeBankAccountFK.ToString() + "\"")) + 
            (string.IsNullOrEmpty(PaySlipUrl) ? "&PaySlipUrl=N/A" : "&PaySlipUrl=" + PaySlipUrl + "\"")  +
            (JobFK == null ? "" : (withParents ? "&JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "\"" : "&JobFK=" + JobFK.ToString() + "\"")) + 
            "";
        }

        //returns the values formatted as query string parameters, without parent objects
        public string ToStringUrl()
        {
            // Tracing "?EntryID=5\"&EmployeeFK=12\"": the method removes "?", then the quotes,
            // then "&", giving "EntryID=5EmployeeFK=12". The "=" signs are kept, but nothing
            // separates the fields.
            return ToStringUrlParameters(false).Replace("?", "").Replace("\"", "").Replace("&", "");
        }
        #endregion

        #region Parents
        /// <summary>
        /// Caches for the parent properties below; null means nothing is loaded yet. They are not
        /// cleared when a key property changes, so a parent that is already loaded keeps being
        /// returned after its key is reassigned.
        /// </summary>
        private Employee _EmployeeEmployeeFK;
        private PayRollProcess _PayRollProcessPayRollProcessFK;
        private PayRollProcess _PayRollProcessArrearsPayRollProcessFK;
        private PayGrade _PayGradePayGradeFK;
        private Deployment _DeploymentMainDeploymentFK;
        private CustomerBankAccount _CustomerBankAccountPayeeBankAccountFK;
        private Job _JobJobFK;

        /// <summary>
        /// Entity Framework attributes: ForeignKey ties this navigation to EmployeeFK, and
        /// InverseProperty pairs it with the matching collection on Employee.
        /// </summary>
        [InverseProperty("EmployeeNetpayEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
                    { 
            get {
                // EmployeeFK is a non-nullable int, so any value below 1 is treated as no parent.
                // When no row matches, FirstOrDefault gives null, nothing is cached and the next
                // read queries again.
                return EmployeeFK < 1 ? null : (_EmployeeEmployeeFK == null ? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault() ) : _EmployeeEmployeeFK); 
            }
        }
        [InverseProperty("EmployeeNetpayPayRollProcessFKs")]
        [ForeignKey("PayRollProcessFK")]
        public virtual PayRollProcess PayRollProcessPayRollProcessFK
                    { 
            get {
                return PayRollProcessFK < 1 ? null : (_PayRollProcessPayRollProcessFK == null ? (_PayRollProcessPayRollProcessFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID = " + PayRollProcessFK.ToString()).FirstOrDefault() ) : _PayRollProcessPayRollProcessFK); 
            }
        }
        /// <summary>
        /// Two navigations here point at PayRollProcess. Their distinct InverseProperty names are
        /// what tell Entity Framework which collection each one pairs with.
        /// </summary>
        [InverseProperty("EmployeeNetpayArrearsPayRollProcessFKs")]
        [ForeignKey("ArrearsPayRollProcessFK")]
        public virtual PayRollProcess PayRollProcessArrearsPayRollProcessFK
                    { 
            get {
                // The key is nullable, so the test is for null rather than below 1. A present
                // value such as 7 turns into "WHERE EntryID = 7".
                return ArrearsPayRollProcessFK == null ? null : (_PayRollProcessArrearsPayRollProcessFK == null ? (_PayRollProcessArrearsPayRollProcessFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID = " + ArrearsPayRollProcessFK.ToString()).FirstOrDefault() ) : _PayRollProcessArrearsPayRollProcessFK); 
            }
        }
        [InverseProperty("EmployeeNetpayPayGradeFKs")]
        [ForeignKey("PayGradeFK")]
        public virtual PayGrade PayGradePayGradeFK
                    { 
            get {
                // Loads once on first read and then returns the cached row, as the other parents
                // do.
                return PayGradeFK == null ? null : (_PayGradePayGradeFK == null ? (_PayGradePayGradeFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID = " + PayGradeFK.ToString()).FirstOrDefault() ) : _PayGradePayGradeFK); 
            }
        }
        [InverseProperty("EmployeeNetpayMainDeploymentFKs")]
        [ForeignKey("MainDeploymentFK")]
        public virtual Deployment DeploymentMainDeploymentFK
                    { 
            get {
                return MainDeploymentFK == null ? null : (_DeploymentMainDeploymentFK == null ? (_DeploymentMainDeploymentFK = DTO.Deployment_X("SELECT * FROM tbDeployment WHERE EntryID = " + MainDeploymentFK.ToString()).FirstOrDefault() ) : _DeploymentMainDeploymentFK); 
            }
        }
        [InverseProperty("EmployeeNetpayPayeeBankAccountFKs")]
        [ForeignKey("PayeeBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountPayeeBankAccountFK
                    { 
            get {
                // The key names a payee bank account, but the row is loaded from
                // tbCustomerBankAccount into a CustomerBankAccount.
                return PayeeBankAccountFK == null ? null : (_CustomerBankAccountPayeeBankAccountFK == null ? (_CustomerBankAccountPayeeBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + PayeeBankAccountFK.ToString()).FirstOrDefault() ) : _CustomerBankAccountPayeeBankAccountFK); 
            }
        }
        [InverseProperty("EmployeeNetpayJobFKs")]
        [ForeignKey("JobFK")]
        public virtual Job JobJobFK
                    { 
            get {
                return JobFK == null ? null : (_JobJobFK == null ? (_JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault() ) : _JobJobFK); 
            }
        }
        #endregion

        #region Childs 
        /// <summary>
        /// Wraps the synchronous DTO call in Task.Run so the caller can await it without blocking.
        /// The call is built only from the session values and sqlFilter; this record's EntryID is
        /// not passed, so any limit to this record must come through sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransEmployeeNetPayFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.WsBraberexPmtRequestTrans_X("EXEC [dbo].[getWsBraberexPmtRequestTrans_1244603] " + ErpWeb.Services.MyCode.Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(sqlFilter)));
        }
        public virtual async Task<ICollection<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchInEmployeeNetPayFKs(string sqlFilter = "")
        {
            // Same pattern as the method above. Nothing is cached, so each call runs the procedure
            // again.
            return await Task.Run(() => DTO.WsSynenexUploadPmtSchIn_X("EXEC [dbo].[getWsSynenexUploadPmtSchIn_1245040] " + ErpWeb.Services.MyCode.Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(sqlFilter)));
        }
        #endregion
        /// <summary>
        /// The column properties below are what the lazy parent getters and the serializer read.
        /// </summary>
        public decimal Amount { get; set; }
        public int? ArrearsPayRollProcessFK { get; set; }
        public int? ClientLocationFK { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public System.DateTime? EmailSent { get; set; }
        /// <summary>
        /// EmployeeFK and PayRollProcessFK are non-nullable, so 0 stands for no parent in the
        /// getters and in the serialized text.
        /// </summary>
        public int EmployeeFK { get; set; }
        public int EntryID { get; set; }
        public decimal GrossPay { get; set; }
        public decimal? GrossDeductions { get; set; }
        public decimal? MaxWithdrawalAllowed { get; set; }
        public bool IsArrears { get; set; }
        public bool IsDeleted { get; set; }
        public int? JobFK { get; set; }
        public int? MainDeploymentFK { get; set; }
        public string Notes { get; set; }
        public int? PayGradeFK { get; set; }
        public int? PayPackageTemplateFK { get; set; }
        public System.DateTime? PayProcessingDate { get; set; }
        public int PayRollProcessFK { get; set; }
        public string PaySlipUrl { get; set; }
        public int? PayeeBankAccountFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written in the serialized text, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public string VatCode { get; set; }
        /// <summary>
        /// These quantities and totals are kept as strings, so they are not converted or validated
        /// as numbers on this class.
        /// </summary>
        public string DaysWorked { get; set; }
        public string HoursWorkedLateNight { get; set; }
        public string HoursWorkedOvertime { get; set; }
        public string HoursWorkedRegular { get; set; }
        public string QtyItems { get; set; }
        public string TotalAdditions { get; set; }
        public string TotalDeductions { get; set; }
    }
    #endregion
    // ORM of EmployeeNetpay 
}
