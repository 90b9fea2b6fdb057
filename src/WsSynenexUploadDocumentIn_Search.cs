/*
 * Builds the text of a stored-procedure call that searches upload-document-in records. The call
 * carries the session's user entry ID and session ID, then one extra argument for each search
 * criterion that has a value. SysDataSP is placed before the procedure name.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// DTO search model for WsSynenexUploadDocumentIn
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexUploadDocumentIn_Search
    {
        public WsSynenexUploadDocumentIn_Search()
        {
        }

        #region 

        /// <summary>
        /// Defaults to empty, so the procedure name appears unprefixed. The Bind attribute on the
        /// class keeps MVC model binding from filling it from request data.
        /// </summary>
        private string _SysDataSP = "";
        public string SysDataSP {
            // The getter is private, so only Search reads the prefix.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Each criterion adds its clause only when set: HasValue for nullable values, non-null
            // for strings, so an empty string still adds an equality clause. A _1 value gives a >=
            // bound and a _2 value gives a <= bound, except for text fields, which use =. Amounts
            // use the invariant culture, so 12.5 is written as "12.5" in any locale. With no
            // criteria set, the result ends right after the quoted session ID.
            return "EXEC " + SysDataSP + "WsSynenexUploadDocumentIn_X " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + 
                ",'" +  Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'" +
                ((EntryID_1.HasValue) ? ",'EntryID >=" + Utils.valNull(EntryID_1.ToString(),true) : "") +
                ((EntryID_2.HasValue) ? ",'EntryID <=" + Utils.valNull(EntryID_2.ToString(),true) : "") +
                ((WsSynenexUploadDocumentHdrFK_1.HasValue) ? ",'WsSynenexUploadDocumentHdrFK >=" + Utils.valNull(WsSynenexUploadDocumentHdrFK_1.ToString(),true) : "") +
                ((WsSynenexUploadDocumentHdrFK_2.HasValue) ? ",'WsSynenexUploadDocumentHdrFK <=" + Utils.valNull(WsSynenexUploadDocumentHdrFK_2.ToString(),true) : "") +
                ((DocumentNumber_1 != null) ? ",'DocNumber =" + Utils.valNull(DocumentNumber_1,false) : "") +
                ((URL_1 != null) ? ",'URL =" + Utils.valNull(URL_1,false) : "") +
                ((Description_1 != null) ? ",'Description =" + Utils.valNull(Description_1,false) : "") +
                ((Narration_1 != null) ? ",'Narration =" + Utils.valNull(Narration_1,false) : "") +
                ((VendorName_1 != null) ? ",'VendorName =" + Utils.valNull(VendorName_1,false) : "") +
                ((InvoiceDate_1.HasValue) ? ",'InvoiceDate >=" + Utils.valNull(Utils.ToDateString(InvoiceDate_1)) : "") +
                ((InvoiceDate_2.HasValue) ? ",'InvoiceDate <=" + Utils.valNull(Utils.ToDateString(InvoiceDate_2)) : "") +
                ((AmountPayable_1.HasValue) ? ",'AmountPayable >=" + Utils.valNull(AmountPayable_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +
                ((AmountPayable_2.HasValue) ? ",'AmountPayable <=" + Utils.valNull(AmountPayable_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +
                ((Status_1 != null) ? ",'Status =" + Utils.valNull(Status_1,false) : "") +
                ((ErrorReason_1 != null) ? ",'ErrorReason =" + Utils.valNull(ErrorReason_1,false) : "") +
                ((TransactionId_1 != null) ? ",'TransactionId =" + Utils.valNull(TransactionId_1,false) : "") +
                ((VendorFK_1.HasValue) ? ",'VendorFK >=" + Utils.valNull(VendorFK_1.ToString(),true) : "") +
                ((VendorFK_2.HasValue) ? ",'VendorFK <=" + Utils.valNull(VendorFK_2.ToString(),true) : "") 
                ;
        }
        #endregion
    }
}
