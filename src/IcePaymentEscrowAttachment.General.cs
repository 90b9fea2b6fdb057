using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region " Model - IcePaymentEscrowAttachment "
	[Table(name: "tbIcePaymentEscrowAttachment", Schema = "dbo")]
	public partial class IcePaymentEscrowAttachment
	{
		public IcePaymentEscrowAttachment() { }

        private IcePaymentEscrow _icePaymentEscrow;
        private IcePaymentEscrowAttachmentType _attachmentType;

        public string _ModelName => "IcePaymentEscrowAttachment";
        public string _TableName => "tbIcePaymentEscrowAttachment";
        public string _SelectSQL => "SELECT TOP 100 * FROM [dbIce].[dbo].[tbIcePaymentEscrowAttachment]";


		public override string ToString()
		{
            return this.ToStringUrlParameters()
                           .Replace("&EntryID=", "EntryID:")
                           .Replace("&", "|")
                           .Replace("=", "");
		}

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                           .Replace("&EntryID=", "EntryID:")
                           .Replace("&", "|")
                           .Replace("'", "")
                           .Replace("\"", "")
                           .Replace(",","|;^;|");
        }

        public string ToStringUrlParameters(bool withParents = false)
		{
			string url = "";
			url += (this.EntryID >= 1) ? "&EntryID=" + this.EntryID + "" : "";
			url += (this.IcePaymentEscrowFK < 1) ? "" : (withParents) ? "&IcePaymentEscrowFK=" + this.IcePaymentEscrowIcePaymentEscrowFK.ToStringUrlParameters(withParents) + "" : "&IcePaymentEscrowFK=" + this.IcePaymentEscrowFK.ToString() + "";
			url += (string.IsNullOrEmpty(this.Filename)) ? "" : "&Filename=" + this.Filename + "";
			url += (!this.FileSize.HasValue) ? "" : "&FileSize=" + this.FileSize.ToString() + "";
			url += (string.IsNullOrEmpty(this.MimeType)) ? "" : "&MimeType=" + this.MimeType + "";
			url += (string.IsNullOrEmpty(this.Notes)) ? "" : "&Notes=" + this.Notes + "";
			url += (!this.AttachmentType.HasValue) ? "" : (withParents) ? "&AttachmentType=" + this.IcePaymentEscrowAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + this.AttachmentType.ToString() + "";
			url += (!this.CreatedBy.HasValue) ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "";
			url += (!this.CreatedOn.HasValue) ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "";
			url += (!this.UpdatedBy.HasValue) ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "";
			url += (!this.UpdatedOn.HasValue) ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "";
			url += "&IsDeleted=" + this.IsDeleted + "";
			url += "&SysRowVersion=" + this.SysRowVersion + "";
			url += (string.IsNullOrEmpty(this.SysRef)) ? "" : "&SysRef=" + this.SysRef + "";
			url += "&";
			return url;
		}

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                           .Replace("&", "");
        }

        #region "Parents"

        #if REPEAT // built in IcePaymentEscrowAttachment.Mapped.cs
        [ForeignKey("IcePaymentEscrowFK")]
        [InverseProperty("IcePaymentEscrowAttachmentIcePaymentEscrowFKs")]
        public virtual IcePaymentEscrow IcePaymentEscrowIcePaymentEscrowFK
        {
            get { return ((this.IcePaymentEscrowFK < 1) ? null : (this._icePaymentEscrow ?? (this._icePaymentEscrow = DTO.IcePaymentEscrow_X("SELECT * FROM tbIcePaymentEscrow WHERE [tbIcePaymentEscrow].[EntryID] = " + this.IcePaymentEscrowFK.ToString()).FirstOrDefault()))); }
        }
        #endif

        #if REPEAT // built in IcePaymentEscrowAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("IcePaymentEscrowAttachmentAttachmentTypes")]
        public virtual IcePaymentEscrowAttachmentType IcePaymentEscrowAttachmentTypeAttachmentType
        {
            get { return ((!this.AttachmentType.HasValue) ? null : (this._attachmentType ?? (this._attachmentType = DTO.IcePaymentEscrowAttachmentType_X("SELECT * FROM tbIcePaymentEscrowAttachmentType WHERE [tbIcePaymentEscrowAttachmentType].[EntryID] = " + this.AttachmentType.ToString()).FirstOrDefault()))); }
        }
        #endif
        #endregion

		#region "Stored Procedures"

        public static string SysDataSP { private get; set; } = "SysData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'ALL', " +
                       "@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                       "@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowFirst(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'FIRST', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowLast(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'LAST', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowPrevious(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'PREVIOUS', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowNext(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'NEXT', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		#endregion
	}
	#endregion

	#region " Search - IcePaymentEscrowAttachment "
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class IcePaymentEscrowAttachment_Search
	{
		public IcePaymentEscrowAttachment_Search() { }

        public string SysDataSP { private get; set; } = "SysData";

        public string Search()
        {
			return "sp" +
                       SysDataSP +
					   " 1, " +
					   Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
					   Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + 
					   ((this.EntryID_1 == null) ? "" : 	", @EntryID_1 = " + Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + "") + 
					   ((this.EntryID_2 == null) ? "" : 	", @EntryID_2 = " + Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + "") + 
					   ((this.IcePaymentEscrowFK_1 == null) ? "" : 	", @IcePaymentEscrowFK_1 = " + Services.MyCode.Utils.valNull(this.IcePaymentEscrowFK_1.ToString(), true) + "") + 
					   ((this.IcePaymentEscrowFK_2 == null) ? "" : 	", @IcePaymentEscrowFK_2 = " + Services.MyCode.Utils.valNull(this.IcePaymentEscrowFK_2.ToString(), true) + "") + 
					   ((this.Filename_1 == null) ? "" : 	", @Filename_1 = " + Services.MyCode.Utils.valNull(this.Filename_1, false) + "") + 
					   ((this.FileSize_1 == null) ? "" : 	", @FileSize_1 = " + Services.MyCode.Utils.valNull(this.FileSize_1.ToString(), true) + "") + 
					   ((this.FileSize_2 == null) ? "" : 	", @FileSize_2 = " + Services.MyCode.Utils.valNull(this.FileSize_2.ToString(), true) + "") + 
					   ((this.MimeType_1 == null) ? "" : 	", @MimeType_1 = " + Services.MyCode.Utils.valNull(this.MimeType_1, false) + "") + 
					   ((this.Notes_1 == null) ? "" : 	", @Notes_1 = " + Services.MyCode.Utils.valNull(this.Notes_1, false) + "") + 
					   ((this.AttachmentType_1 == null) ? "" : 	", @AttachmentType_1 = " + Services.MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true) + "") + 
					   ((this.AttachmentType_2 == null) ? "" : 	", @AttachmentType_2 = " + Services.MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true) + "") + 
                   "";
					}

	}
	#endregion

}
