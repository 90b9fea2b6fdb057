/*
 * Describes one attachment-type row and renders it as text in three shapes, all derived from
 * ToStringUrlParameters by stripping its "/PlotEncumberanceAttachmentType?" prefix, its trailing
 * "PlotEncumberanceAttachmentType." marker and its "&amp;" separators. It also loads the
 * attachments whose AttachmentType points at this row. Its static builders only return call text
 * for the procedure named SysDataSP + "Table_Get". That text carries the caller's session user and
 * session ID, and nothing here runs it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /* PlotEncumberanceAttachmentType Model */
	[Table("tbPlotEncumberanceAttachmentType", Schema = "dbo")]
    public partial class PlotEncumberanceAttachmentType 
	{

		/* ToString() */
        public override string ToString()
        {
            // Dropping "&amp;" entirely runs pairs together, so EntryID 5 with name Lease gives
            // "EntryID=5PlotEncumberanceAttachmentTypeName=Lease...". The "Name" column is
            // untouched by the first Replace because its type name is not followed by a dot.
            return ToStringUrlParameters()
                .Replace("PlotEncumberanceAttachmentType.", "")
                .Replace("/PlotEncumberanceAttachmentType?", "")
                .Replace("&amp;", "");
        }

    	public string ToStringJson(bool withParents = true)
        {
            // Quotes inside values are escaped before any quotes are added. Each "&amp;" then
            // becomes a quote, comma and newline, and each "=" becomes a quote and colon. The
            // output starts with a stray `",` and has no braces. withParents changes nothing,
            // because this type renders no parent rows.
            return ToStringUrlParameters(withParents)
                .Replace("PlotEncumberanceAttachmentType.", "")
                .Replace("/PlotEncumberanceAttachmentType?", "")
                // replacements for JSON
                .Replace("\"", "\\\"")
                .Replace("&amp;", "\",\n \"")
                .Replace("=", "\": \"");
        }


        // Detailed ToString
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID is left out when below 1. Null or empty text and null nullable columns still
            // emit their key with an empty value. IsRequired, IsDeleted and SysRowVersion are
            // always written. The marker is appended with no separator so the callers above can
            // strip it with one Replace.
            return "/PlotEncumberanceAttachmentType?" +
 				(EntryID < 1                             ? "" : "&amp;EntryID=" + EntryID + "")	
 				+ (string.IsNullOrEmpty(PlotEncumberanceAttachmentTypeName) ? "&amp;PlotEncumberanceAttachmentTypeName=" : "&amp;PlotEncumberanceAttachmentTypeName=" + PlotEncumberanceAttachmentTypeName + "")	
 				+ "&amp;IsRequired=" + IsRequired + "" +
 				(!CreatedBy.HasValue                     ? "&amp;CreatedBy="       : "&amp;CreatedBy=" + CreatedBy + "")	
 				+ (!CreatedOn.HasValue                   ? "&amp;CreatedOn="       : "&amp;CreatedOn=" + CreatedOn + "")	
 				+ (!UpdatedBy.HasValue                   ? "&amp;UpdatedBy="       : "&amp;UpdatedBy=" + UpdatedBy + "")	
 				+ (!UpdatedOn.HasValue                   ? "&amp;UpdatedOn="       : "&amp;UpdatedOn=" + UpdatedOn + "")	
 				+ "&amp;IsDeleted=" + IsDeleted +
 				"&amp;SysRowVersion=" + SysRowVersion + "" +
				"PlotEncumberanceAttachmentType."
				;
        }

        // ToString for URLs
        public string ToStringUrl()
        {
            // Strips the same three tokens as ToString in a different order, and yields the same
            // text.
            return ToStringUrlParameters()
                .Replace("/PlotEncumberanceAttachmentType?", "")
                .Replace("PlotEncumberanceAttachmentType.", "")
                .Replace("&amp;", "");
        }


		#region Model Members and Parents

		// navigation properties
        public virtual async Task<ICollection<PlotEncumberanceAttachment>> PlotEncumberanceAttachmentAttachmentTypes(string sqlFilter = "")
        {
			// Returns attachments whose AttachmentType equals this EntryID, with EntryID bound as
			// @EntryID. A non-empty sqlFilter is wrapped in parentheses and ANDed on as raw SQL
			// text. The rows from Utils.V are mapped by DTO.PlotEncumberanceAttachment.
			return DTO.PlotEncumberanceAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPlotEncumberanceAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }


		// model statics
		private static string _modelName = "PlotEncumberanceAttachmentType";

        // model properties
        public string _ModelName    { get { return "PlotEncumberanceAttachmentType"; } } 
        public string _TableName    { get { return "tbPlotEncumberanceAttachmentType"; } }
        public string _SelectSQL    { get { return "SELECT *  FROM  tbPlotEncumberanceAttachmentType"; } }
		#endregion


		#region Search
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			// The call text is SysDataSP, then "Table_Get 'tbPlotEncumberanceAttachmentType'", the
			// session user, the session ID (quoted unless null), the model name and the search. It
			// ends with 0,0,pageNo,pageSize in invariant culture, so pageNo 2 ends the text with
			// ",0,0,2,25".
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachmentType" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachmentType',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",0,0,"+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+","+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The Row* builders share ALL's prefix and differ only in the integer before id, 1 to 4
		/// where ALL passes 0,0.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachmentType" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachmentType',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",1,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachmentType" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachmentType',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",2,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachmentType" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachmentType',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",3,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="")
		{
			return ""+SysDataSP+"Table_Get '" + "tbPlotEncumberanceAttachmentType" + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +"," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +",'PlotEncumberanceAttachmentType',"+ErpWeb.Services.MyCode.Utils.valNull(search)+",4,"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion Search

	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public int EntryID { get; set; }
	    public bool IsDeleted { get; set; }
	    public bool IsRequired { get; set; }
	    public string PlotEncumberanceAttachmentTypeName { get; set; }
	    public long SysRowVersion { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
