/*
 * Holds optional search criteria and turns them into one EXEC statement for
 * BillDeliveryAttachmentType_SYS. The Bind attribute keeps the MVC model binder from setting
 * SysDataSP, so that value must be assigned in code before Search is called. Search adds a named
 * parameter only for each criterion that is non-null.
 */
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillDeliveryAttachmentType_Search
    {

        //Fields
        private int? _EntryID_1;
        private int? _EntryID_2;
        private string _BillDeliveryAttachmentTypeName_1;
        private string _BillDeliveryAttachmentTypeName_2;
        private bool? _IsRequired_1;
        private bool? _IsRequired_2;
        private string _SysDataSP;

        public BillDeliveryAttachmentType_Search()
        {
        }

        public string Search()
        {
            // The name criterion is tested only against null, so an empty string is still sent.
            // For example, with EntryID_1 set to 5 and IsRequired_1 set to true, "5" and "True"
            // are passed to Utils.valNull as numeric. The EntryID_2 and name parameters are left
            // out.
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachmentType_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                (EntryID_1 == null ? "" :  ", @EntryID_From=" +Utils.valNull(EntryID_1.ToString(), isNumeric: true))  
                + (EntryID_2 == null ? "" : ", @EntryID_To=" + Utils.valNull(EntryID_2.ToString(), isNumeric: true))  
                + (BillDeliveryAttachmentTypeName_1 == null ? "" : ", @BillDeliveryAttachmentTypeName=" + Utils.valNull(BillDeliveryAttachmentTypeName_1))  
                + (IsRequired_1 == null ? "" : ", @IsRequired=" + Utils.valNull(IsRequired_1.ToString(), isNumeric: true))  
                + ""
                + "";
        }
        public string BillDeliveryAttachmentTypeName_1 { get { return _BillDeliveryAttachmentTypeName_1; } set { _BillDeliveryAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// Set in code rather than by binding. While it is null, the statement begins "EXEC .[".
        /// </summary>
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
