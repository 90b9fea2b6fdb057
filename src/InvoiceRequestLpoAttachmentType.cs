using System;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in InvoiceRequestLpoAttachmentType.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbInvoiceRequestLpoAttachmentType", Schema = "dbo")]
    #endif
    public partial class InvoiceRequestLpoAttachmentType
    {
        #if REPEAT // built in InvoiceRequestLpoAttachmentType.Mapped.cs
        public string _ModelName => "InvoiceRequestLpoAttachmentType";
        public string _TableName => "tbInvoiceRequestLpoAttachmentType";
        #endif

        public string _SelectSQL => @"SELECT 
        dbo.tbInvoiceRequestLpoAttachmentType.EntryID
      ,dbo.tbInvoiceRequestLpoAttachmentType.InvoiceRequestLpoAttachmentTypeName
      ,dbo.tbInvoiceRequestLpoAttachmentType.IsRequired
      ,dbo.tbInvoiceRequestLpoAttachmentType.CreatedBy
      ,dbo.tbInvoiceRequestLpoAttachmentType.CreatedOn
      ,dbo.tbInvoiceRequestLpoAttachmentType.UpdatedBy
      ,dbo.tbInvoiceRequestLpoAttachmentType.UpdatedOn
      ,dbo.tbInvoiceRequestLpoAttachmentType.IsDeleted
      ,dbo.tbInvoiceRequestLpoAttachmentType.SysRowVersion
    FROM  dbo.tbInvoiceRequestLpoAttachmentType ";

        #region Instance properties 
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  string _InvoiceRequestLpoAttachmentTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  bool _IsRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  long _SysRowVersion;
        #endregion


        #region SysDataSP column => from config 
        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        #endregion

        #region Instance overrides         
        public override string ToString()
        {
            return this.ToStringUrlParameters()
                .Replace("={", "")
                .Replace("&", ";")
                .Replace("?", "")
                ;
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("={", "")
                .Replace("&", ";").Replace("?", "")
                .Replace("Entry;ID", "EntryID").Replace("LPO Attachment Type Name", "InvoiceRequestLpoAttachmentTypeName")
                ;

        }
        #if REPEAT // built in InvoiceRequestLpoAttachmentType.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + 
            (EntryID < 1 ? "Entry;ID[]=0&" : "Entry;ID[]=" + EntryID.ToString() + "&")
            +(string.IsNullOrEmpty(InvoiceRequestLpoAttachmentTypeName) ? "LPO Attachment Type Name[]=&" : "LPO Attachment Type Name=" + InvoiceRequestLpoAttachmentTypeName + "&")
            +"Is Required=" + IsRequired.ToString() + "&"
            +"Created By=" + (CreatedBy==null ? "" : CreatedBy.ToString()) + "&"
            +"Created On=" + (CreatedOn==null ? "" : CreatedOn.ToString()) + "&"
            +"Updated By=" + (UpdatedBy==null ? "" : UpdatedBy.ToString()) + "&"
            +"Updated On=" + (UpdatedOn==null ? "" : UpdatedOn.ToString()) + "&"
            +"Is Deleted=" + IsDeleted.ToString() + "&"
            +"Sys Row Version=" + SysRowVersion.ToString() + "&"
            ;
        }
        #endif
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("?", "")
                .Replace("Entry;ID[]=0&", "")
                .Replace("&", "")
                ;
        }
        #endregion

        #region Parents
        #endregion

        #region Children
        #endregion
        #region class + grid

        #if REPEAT // built in InvoiceRequestLpoAttachmentType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @","
                + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
