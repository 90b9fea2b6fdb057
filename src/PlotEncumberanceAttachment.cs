using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /* PlotEncumberanceAttachment Model */
	#if REPEAT // built in PlotEncumberanceAttachment.Mapped.cs
	[Table("tbPlotEncumberanceAttachment", Schema = "dbo")]
	#endif
    public partial class PlotEncumberanceAttachment 
	{

		/* ToString() */
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("PlotEncumberanceAttachment.", "")
                .Replace("/PlotEncumberanceAttachment?", "")
                .Replace("&amp;", "");
        }

    	public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("PlotEncumberanceAttachment.", "")
                .Replace("/PlotEncumberanceAttachment?", "")
                // replacements for JSON
                .Replace("\"", "\\\"")
                .Replace("&amp;", "\",\n \"")
                .Replace("=", "\": \"");
        }


        // Detailed ToString
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/PlotEncumberanceAttachment?" +
 				(EntryID < 1                             ? "" : "&amp;EntryID=" + EntryID + "")	
 				+ (PlotEncumberanceFK < 1                ? "" 
				: (withParents ? "&amp;PlotEncumberance=" + PlotEncumberancePlotEncumberanceFK.ToStringUrlParameters(withParents) + "&amp;"
				: "&amp;PlotEncumberanceFK=" + PlotEncumberanceFK + ""))	
 				+ (string.IsNullOrEmpty(Filename)        ? "&amp;Filename="        : "&amp;Filename=" + Filename + "")	
 				+ (!FileSize.HasValue                    ? "&amp;FileSize="        : "&amp;FileSize=" + FileSize + "")	
 				+ (string.IsNullOrEmpty(MimeType)        ? "&amp;MimeType="        : "&amp;MimeType=" + MimeType + "")	
 				+ (string.IsNullOrEmpty(Notes)           ? "&amp;Notes="           : "&amp;Notes=" + Notes + "")	
 				+ (!AttachmentType.HasValue              ? ""
				: (withParents ? "&amp;PlotEncumberanceAttachmentType=" + PlotEncumberanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&amp;"
				: "&amp;AttachmentType=" + AttachmentType + ""))	
 				+ (!CreatedBy.HasValue                   ? "&amp;CreatedBy="       : "&amp;CreatedBy=" + CreatedBy + "")	
 				+ (!CreatedOn.HasValue                   ? "&amp;CreatedOn="       : "&amp;CreatedOn=" + CreatedOn + "")	
 				+ (!UpdatedBy.HasValue                   ? "&amp;UpdatedBy="       : "&amp;UpdatedBy=" + UpdatedBy + "")	
 				+ (!UpdatedOn.HasValue                   ? "&amp;UpdatedOn="       : "&amp;UpdatedOn=" + UpdatedOn + "")	
 				+ "&amp;IsDeleted=" + IsDeleted +
 				"&amp;SysRowVersion=" + SysRowVersion + "" +
				(string.IsNullOrEmpty(SysRef)             ? "&amp;SysRef="         : "&amp;SysRef=" + SysRef + "")	
				+ "PlotEncumberanceAttachment."
				;
        }

        // ToString for URLs
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("/PlotEncumberanceAttachment?", "")
                .Replace("PlotEncumberanceAttachment.", "")
                .Replace("&amp;", "");
        }


		#region Model Members and Parents

		// FK PlotEncumberanceFK
		[ForeignKey("PlotEncumberanceFK")] 
        [InverseProperty("PlotEncumberanceAttachmentPlotEncumberanceFKs")]
        public virtual PlotEncumberance PlotEncumberancePlotEncumberanceFK 
		{
		get 
			{
				return (PlotEncumberanceFK < 1) ? null : _plotEncumberance ?? (_plotEncumberance = DTO.PlotEncumberance_X("SELECT * FROM tbPlotEncumberance WHERE EntryID=" + PlotEncumberanceFK).FirstOrDefault());
			}
		}

		private PlotEncumberance _plotEncumberance;


		// FK AttachmentType
		[ForeignKey("AttachmentType")] 
        [InverseProperty("PlotEncumberanceAttachmentAttachmentTypes")]
        public virtual PlotEncumberanceAttachmentType PlotEncumberanceAttachmentTypeAttachmentType 
		{
		get 
			{
				return (!AttachmentType.HasValue) ? null : _attachmentType ?? (_attachmentType = DTO.PlotEncumberanceAttachmentType_X("SELECT * FROM tbPlotEncumberanceAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
			}
		}

		private PlotEncumberanceAttachmentType _attachmentType;


		// model meta data
		private static string _modelName = "PlotEncumberanceAttachment";
		#if REPEAT // built in PlotEncumberanceAttachment.Mapped.cs
		public string _ModelName    { get { return "PlotEncumberanceAttachment"; } } 
		public string _TableName    { get { return "tbPlotEncumberanceAttachment"; } }
		public string _SelectSQL    { get { return "SELECT *  FROM  tbPlotEncumberanceAttachment"; } }
		#endif
		#endregion


		#region Search
		#if REPEAT // built in PlotEncumberanceAttachment.Mapped.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachment" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachment',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",0,0,"+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+","+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachment" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachment',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",1,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachment" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachment',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",2,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachment" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachment',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",3,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachment" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachment',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",4,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#endregion Search

	}
}
