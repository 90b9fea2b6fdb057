/*
 * Maps one row of tbWsElvedorUploadFileXmlTrans, which holds a payment's amount, date, vendor and
 * bank details, response code and text, and audit columns. ToStringUrlParameters builds one quoted
 * key/value list, and ToString, ToStringJson and ToStringUrl each rewrite that list with string
 * replacements. Two parent properties load their row through DTO on first access and then cache
 * it. Static builders return exec statements for the procedure named by SysDataSP. That name is
 * static, so it is shared by every instance and every later call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorUploadFileXmlTrans", Schema = "dbo")]
    public partial class WsElvedorUploadFileXmlTrans
    {
        public WsElvedorUploadFileXmlTrans() { }

        /// <summary>
        /// Default procedure name used by ALL and the Row* builders until SysDataSP is set.
        /// </summary>
        private static string _SysDataSP = "sysETCpWsElvedorUploadFileXmlTrans";
        /// <summary>
        /// Same text as the first quoted token in ToStringUrlParameters and the first procedure
        /// argument in every builder.
        /// </summary>
        public string _ModelName { get { return "WsElvedorUploadFileXmlTrans"; } }
        public string _TableName { get { return "tbWsElvedorUploadFileXmlTrans"; } }
        /// <summary>
        /// The procedure name here is a literal, so it does not follow changes to SysDataSP, and no
        /// session values are passed.
        /// </summary>
        public string _SelectSQL { get { return "exec [sysETCpWsElvedorUploadFileXmlTrans] " + " 'WsElvedorUploadFileXmlTrans'" + ",'~/View/'" + ",'320'" + ",'319'" + ",'aAE6AMMAIgAoAFMSiQLyAqV612zn23ZVpFM6/ZOHDs1KzmLgEK3Zyxsdv0Y='"; } }
        /// <summary>
        /// The getter is private, so only this class reads the name; a set through the public
        /// setter applies to all later ALL and Row* statements.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Turns single quotes into double quotes and backslashes into slashes, then deletes every
        /// "" pair, so an empty value leaves a bare key: ,'…Remarks':'' becomes ,"…Remarks":.
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("\\", "/").Replace("'", "\"").Replace(@"""""", "");
        /// <summary>
        /// Same rewrite, but empty pairs become null and True/False become lower case, which covers
        /// the unquoted IsDeleted. Parents are nested by default, which can trigger their lazy
        /// loads.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("\\", "/").Replace("'", "\"").Replace(@"""""", "null").Replace("True", "true").Replace("False", "false");
        /// <summary>
        /// Starts with the quoted model name, then appends ,'key':'value' pairs. EntryID and both
        /// foreign keys are left out when below 1, so EntryID 0 emits nothing and EntryID 7 emits
        /// ,'WsElvedorUploadFileXmlTransEntryID':'7'. An Amount of 0 and nullable audit fields
        /// without a value are written as empty strings. With withParents, the parent's whole
        /// parameter string replaces the key number.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
            => ""
            + "'WsElvedorUploadFileXmlTrans'"
            + ("0" == (EntryID < 1 ? "0" : EntryID.ToString()) ? "" : ",'" + "WsElvedorUploadFileXmlTransEntryID" + "':'" + (EntryID < 1 ? "" : EntryID.ToString()) + "'")
            + (WsElvedorUploadFileXmlFK < 1 ? "" : ",'" + "WsElvedorUploadFileXmlTransWsElvedorUploadFileXmlFK" + "':'" + (withParents ? WsElvedorUploadFileXmlWsElvedorUploadFileXmlFK.ToStringUrlParameters(withParents) : WsElvedorUploadFileXmlFK.ToString()) + "'")
            + ",'" + "WsElvedorUploadFileXmlTransAmount" + "':'" + (Amount == 0 ? "" : Amount.ToString()) + "'"
            + @",'WsElvedorUploadFileXmlTransPaymentDate':'" + PaymentDate.ToString() + @"'"
            + ",'" + "WsElvedorUploadFileXmlTransReference" + "':'" + (string.IsNullOrEmpty(Reference) ? "" : Reference) + "'"
            + ",'" + "WsElvedorUploadFileXmlTransRemarks" + "':'" + (string.IsNullOrEmpty(Remarks) ? "" : Remarks) + "'"
            + ",'" + "WsElvedorUploadFileXmlTransVendorCode" + "':'" + (string.IsNullOrEmpty(VendorCode) ? "" : VendorCode) + "'"
            + ",'" + "WsElvedorUploadFileXmlTransVendorName" + "':'" + (string.IsNullOrEmpty(VendorName) ? "" : VendorName) + "'"
            + ",'" + "WsElvedorUploadFileXmlTransVendorAcctNumber" + "':'" + (string.IsNullOrEmpty(VendorAcctNumber) ? "" : VendorAcctNumber) + "'"
            + ",'" + "WsElvedorUploadFileXmlTransVendorBankCode" + "':'" + (string.IsNullOrEmpty(VendorBankCode) ? "" : VendorBankCode) + "'"
            + ",'" + "WsElvedorUploadFileXmlTransHash" + "':'" + (string.IsNullOrEmpty(Hash) ? "" : Hash) + "'"
            + (VendorFK < 1 ? "" : ",'" + "WsElvedorUploadFileXmlTransVendorFK" + "':'" + (withParents ? CustomerBankAccountVendorFK.ToStringUrlParameters(withParents) : VendorFK.ToString()) + "'")
            + ",'" + "WsElvedorUploadFileXmlTransResponsecode" + "':'" + (string.IsNullOrEmpty(Responsecode) ? "" : Responsecode) + "'"
            + ",'" + "WsElvedorUploadFileXmlTransResponsedesc" + "':'" + (string.IsNullOrEmpty(Responsedesc) ? "" : Responsedesc) + "'"
            + ",'" + "CreatedBy" + "':'" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "'"
            + ",'" + "CreatedOn" + "':'" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "'"
            + ",'" + "UpdatedBy" + "':'" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "'"
            + ",'" + "UpdatedOn" + "':'" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "'"
            + @",'IsDeleted':" + IsDeleted.ToString() + @""
            + @",'SysRowVersion':" + SysRowVersion.ToString() + @""
            + ",'" + "SysRef" + "':'" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "'"
            + ""
            ;
        /// <summary>
        /// Removes every single quote and then any "" pair, using the default withParents of false,
        /// so keys are followed by plain numbers.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("'", "").Replace("\"\"", "");
        #region ForeignKey WsElvedorUploadFileXmlPK
        /// <summary>
        /// Returns null when WsElvedorUploadFileXmlFK is below 1. Otherwise the first access runs a
        /// query by EntryID and caches the row. A missing row stays null, so later accesses query
        /// again. A cached row keeps being returned even if the key later changes to another
        /// positive value.
        /// </summary>
        [InverseProperty("WsElvedorUploadFileXmlTransWsElvedorUploadFileXmlFKs")]
        [ForeignKey("WsElvedorUploadFileXmlFK")]
        public virtual WsElvedorUploadFileXml WsElvedorUploadFileXmlWsElvedorUploadFileXmlFK { get { return WsElvedorUploadFileXmlFK < 1 ? null : _WsElvedorUploadFileXmlWsElvedorUploadFileXmlFK ?? (_WsElvedorUploadFileXmlWsElvedorUploadFileXmlFK = DTO.WsElvedorUploadFileXml_X("SELECT * FROM tbWsElvedorUploadFileXml WHERE EntryID=" + WsElvedorUploadFileXmlFK).FirstOrDefault()); } }
        /// <summary>
        /// Cache for the parent row; null means it has not been loaded or no row was found.
        /// </summary>
        private WsElvedorUploadFileXml _WsElvedorUploadFileXmlWsElvedorUploadFileXmlFK;
        #endregion ForeignKey WsElvedorUploadFileXmlPK

        #region ForeignKey VendorPK
        /// <summary>
        /// Same lazy load and cache as the file parent, reading tbCustomerBankAccount by VendorFK.
        /// </summary>
        [InverseProperty("WsElvedorUploadFileXmlTransVendorFKs")]
        [ForeignKey("VendorFK")]
        public virtual CustomerBankAccount CustomerBankAccountVendorFK { get { return VendorFK < 1 ? null : _CustomerBankAccountVendorFK ?? (_CustomerBankAccountVendorFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + VendorFK).FirstOrDefault()); } }
        private CustomerBankAccount _CustomerBankAccountVendorFK;
        #endregion ForeignKey VendorPK

        #region C# code
        /// <summary>
        /// Passes the model name, view path, session user id and session id, then the search text
        /// through valNull. The page values use invariant culture, so pageNo 2 and pageSize 25
        /// append ,'2','25'.
        /// </summary>
        public static string ALL
          (
            string search = "",
            int pageNo = 1,
            int pageSize = 25
          ) => "exec [" + SysDataSP + "] 'WsElvedorUploadFileXmlTrans'" + ",'~/View/'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + "," + MyCode.Utils.valNull(search)
            + ",'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'" + ",'" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
            ;
        /// <summary>
        /// Replaces the paging pair with one criterion string; for id 15 this appends
        /// ,'wsgtbuploadfilexmltransentryid=15'.
        /// </summary>
        public static string RowFirst
          (
            int id,
            string search = ""
          ) => "exec [" + SysDataSP + "] 'WsElvedorUploadFileXmlTrans'" + ",'~/View/'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + "," + MyCode.Utils.valNull(search)
            + ",'wsgtbuploadfilexmltransentryid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        /// <summary>
        /// Appends a greater-than criterion on the given id.
        /// </summary>
        public static string RowLast
          (
            int id,
            string search = ""
          ) => "exec [" + SysDataSP + "] 'WsElvedorUploadFileXmlTrans'" + ",'~/View/'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + "," + MyCode.Utils.valNull(search)
            + ",'wsgtbuploadfilexmltransentryid>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        /// <summary>
        /// Appends a less-than criterion. Which matching row comes back is decided by the
        /// procedure.
        /// </summary>
        public static string RowPrevious
          (
            int id,
            string search = ""
          ) => "exec [" + SysDataSP + "] 'WsElvedorUploadFileXmlTrans'" + ",'~/View/'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + "," + MyCode.Utils.valNull(search)
            + ",'wsgtbuploadfilexmltransentryid<" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        /// <summary>
        /// Appends a greater-than criterion; for id 15 it selects entries above 15.
        /// </summary>
        public static string RowNext
          (
            int id,
            string search = ""
          ) => "exec [" + SysDataSP + "] 'WsElvedorUploadFileXmlTrans'" + ",'~/View/'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + "," + MyCode.Utils.valNull(search)
            + ",'wsgtbuploadfilexmltransentryid>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        #endregion C# code


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are treated as having no id and are left out of every serialized form.
        /// </summary>
        public int EntryID { get; set; }
        public string Hash { get; set; }
        /// <summary>
        /// Written without quotes as True or False.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Not nullable, so it is always written, through the current culture's ToString.
        /// </summary>
        public DateTime PaymentDate { get; set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        public string Responsecode { get; set; }
        public string Responsedesc { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written without quotes.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VendorAcctNumber { get; set; }
        public string VendorBankCode { get; set; }
        public string VendorCode { get; set; }
        /// <summary>
        /// Below 1 means no vendor: CustomerBankAccountVendorFK returns null and the key is not
        /// serialized.
        /// </summary>
        public int VendorFK { get; set; }
        public string VendorName { get; set; }
        /// <summary>
        /// Below 1 means no parent file: the navigation property returns null and the key is not
        /// serialized.
        /// </summary>
        public int WsElvedorUploadFileXmlFK { get; set; }
    }
}
