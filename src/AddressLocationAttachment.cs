using System.Linq;
using System;
using System.Diagnostics;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AddressLocationAttachment.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table(name: "tbAddressLocationAttachment", Schema = "dbo")]
    #endif
    public partial class AddressLocationAttachment
    {
	   #if REPEAT // built in AddressLocationAttachment.Mapped.cs
	   public string _ModelName
	   {
		  get { return "AddressLocationAttachment"; }
	   }
	   public string _TableName
	   {
		  get { return "tbAddressLocationAttachment"; }
	   }
	   public string _SelectSQL
	   {
		  get { return "SELECT * FROM dbo.tbAddressLocationAttachment"; }
	   }
	   #endif

	   #if REPEAT // built in AddressLocationAttachment.Mapped.cs
	   public override string ToString()
	   {
		  return ToStringUrlParameters().Replace("true", "1").Replace("false", "0").Replace("?", "");
	   }
	   public string ToStringJson(bool withParents = true)
	   {
		  return ToStringUrlParameters(withParents).Replace("true", "1").Replace("false", "0").Replace("\"", "\\\"").Replace(" ", "%20").Replace("%5C%22", "%5C%5C%22");
	   }
	   public string ToStringUrlParameters(bool withParents = false)
	   {
		  return "?"
                  + "entryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
                  + (AddressLocationFK < 1 ? "" : "addressLocationFK=" + (withParents ? AddressLocationAddressLocationFK.ToStringUrlParameters( withParents) : AddressLocationFK.ToString()) + "&")
                  + "filename=" + (string.IsNullOrEmpty(Filename) ? "" : Filename) + "&"
                  + "fileSize=" + (FileSize == null ? "" : FileSize.ToString()) + "&"
                  + "mimeType=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType) + "&"
                  + "notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&"
                  + (AttachmentType == null ? "" : "attachmentType=" + (withParents ? AddressLocationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : AttachmentType.ToString()) + "&")
                  + "createdBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
                  + "createdOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
                  + "updatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
                  + "updatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
                  + "isDeleted=" + IsDeleted.ToString() + "&"
                  + "sysRowVersion=" + SysRowVersion.ToString() + "&"
                  + "sysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&"
                  + "";
	   }
	   public string ToStringUrl()
	   {
		  return ToStringUrlParameters().Replace("?", "");
	   }
	   #endif

	   #if REPEAT // built in AddressLocationAttachment.Mapped.cs
	   [InverseProperty("AddressLocationAttachmentAddressLocationFKs")]
	   [ForeignKey("AddressLocationFK")]
	   public virtual AddressLocation AddressLocationAddressLocationFK
	   {
		  get { return AddressLocationFK < 1 ? null : (addressLocationAddressLocationFK ?? (addressLocationAddressLocationFK = DTO.AddressLocation_X( "SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK).FirstOrDefault())); }
	   }
	   [ForeignKey("AttachmentType")]
	   [InverseProperty("AddressLocationAttachmentAttachmentTypes")]
	   public virtual AddressLocationAttachmentType AddressLocationAttachmentTypeAttachmentType
	   {
		  get { return !AttachmentType.HasValue ? null : (addressLocationAttachmentTypeAttachmentType ?? (addressLocationAttachmentTypeAttachmentType = DTO.AddressLocationAttachmentType_X( "SELECT * FROM tbAddressLocationAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault())); }
	   }
	   #endif

	   #if REPEAT // built in AddressLocationAttachment.Mapped.cs
	   public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	   {
		  return "exec " + SysDataSP + " @UserEntryID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+", @SessionID = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
	   }
	   public static string RowFirst(int id, string search = "")
	   {
		  return "exec " + SysDataSP + " @UserEntryID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+", @SessionID = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +", @Search = " + MyCode.Utils.valNull(search) + ", @RecordID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	   }
	   public static string RowLast(int id, string search = "")
	   {
		  return "exec " + SysDataSP + " @UserEntryID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+", @SessionID = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +", @Search = " + MyCode.Utils.valNull(search) + ", @RecordID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	   }
	   public static string RowPrevious(int id, string search = "")
	   {
		  return "exec " + SysDataSP + " @UserEntryID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+", @SessionID = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +", @Search = " + MyCode.Utils.valNull(search) + ", @RecordID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	   }
	   public static string RowNext(int id, string search = "")
	   {
		  return "exec " + SysDataSP + " @UserEntryID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+", @SessionID = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +", @Search = " + MyCode.Utils.valNull(search) + ", @RecordID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	   }
	   #endif

	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int _EntryID;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int _AddressLocationFK;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string _Filename;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? _FileSize;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string _MimeType;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string _Notes;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? _AttachmentType;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? _CreatedBy;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private DateTime? _CreatedOn;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? _UpdatedBy;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private DateTime? _UpdatedOn;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private bool _IsDeleted;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private Int64 _SysRowVersion;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string _SysRef;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string _LVC;
	   private AddressLocation addressLocationAddressLocationFK;
	   private AddressLocationAttachmentType addressLocationAttachmentTypeAttachmentType;
	   private static string sysDataSP = "";
    }
}
