/*
 * Maps a row of dbo.tbHotelRoomCategoryAttachmentType to an object and builds SQL text and display
 * strings from it. All three string forms start from ToStringUrlParameters and only differ in the
 * text replacements applied afterwards. The instance query uses this row's EntryID as the
 * AttachmentType key of child HotelRoomCategoryAttachment rows. The static builders only return
 * EXEC text for the procedure named in SysDataSP, filled from session values; running that text is
 * left to the caller.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelRoomCategoryAttachmentType", Schema = "dbo")]
    public partial class HotelRoomCategoryAttachmentType
    {
        public string _ModelName { get { return "HotelRoomCategoryAttachmentType"; } }
        public string _TableName { get { return "tbHotelRoomCategoryAttachmentType"; } }
        /// <summary>
        /// Ends in a space so a WHERE or ORDER BY clause can be appended directly, giving "SELECT *
        /// FROM tbHotelRoomCategoryAttachmentType WHERE ...".
        /// </summary>
        public string _SelectSQL { get { return @"SELECT * FROM " + _TableName + " "; } }

        #region Class to string

        public override string ToString()
        {
            // The replacements turn each "ErpWebApi." into "?" and remove every "&", so the fields
            // run together, e.g.
            // "?EntryID=5HotelRoomCategoryAttachmentTypeName=PdfIsRequired=True...SysRowVersion=7?".
            return ToStringUrlParameters(false).Replace("new ErpWebApi.", "").Replace("ErpWebApi.", "?").Replace("&", "");
        }

        /// <summary>
        ///     Converts this object's state to as JSON string
        /// </summary>
        /// <param name="withParents">add JSON of the parents objects (if any)</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Drops every "?", turns "&" into ", " and "=" into ": ". For EntryID 5, name "Pdf",
            // no audit values and SysRowVersion 7 this yields "EntryID: 5,
            // HotelRoomCategoryAttachmentTypeName: Pdf, IsRequired: True, IsDeleted: False,
            // SysRowVersion: 7, " with a trailing separator. An "=" or "&" inside the name is
            // rewritten the same way.
            return ToStringUrlParameters(withParents)
                .Replace("new ErpWebApi.", "")
                .Replace("ErpWebApi.", "?")
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("=", ": ");
        }

        /// <summary>
        ///     Converts this object's state to as URL parameters string
        /// </summary>
        /// <param name="withParents">add URL parameters of the parents objects (if any)</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The text is framed by "?" at both ends, with each written field followed by "&".
            // EntryID below 1, an empty name and null audit values are left out, while IsRequired,
            // IsDeleted and SysRowVersion are always written. Booleans print as "True" or "False".
            // DeletedBy, DeletedOn and SysOriginType are not written.
            return "?"
            + ((EntryID < 1) ? "" : "EntryID=" + EntryID + "&")
            + ((string.IsNullOrEmpty(HotelRoomCategoryAttachmentTypeName)) ? "" : "HotelRoomCategoryAttachmentTypeName=" + HotelRoomCategoryAttachmentTypeName + "&")
            + "IsRequired=" + IsRequired + "&"
            + ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy + "&")
            + ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn + "&")
            + ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + "?";
        }

        /// <summary>
        ///     Converts this object's state to as URL parameters string
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // All "?" and "&" are removed, so the result is the bare "Name=value" pairs joined
            // with nothing between them, e.g. "EntryID=5IsRequired=True...".
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("??", "")
                .Replace("&", "");
        }

        #endregion

        #region Where Single

        // 1:M Table.Column > ParentAttachmentTypeTableByAttachmentType (tbHotelRoomCategoryAttachment.AttachmentType > tbHotelRoomCategoryAttachmentType.EntryID)
        /// <summary>
        ///     Asynchronous, Get all parents rows of HotelRoomCategoryAttachment filter by AttachmentType (HotelRoomCategoryAttachment.AttachmentType > HotelRoomCategoryAttachmentType.EntryID)
        /// </summary>
        /// <param name="sqlFilter">IMPORTANT: This parameter is subject to SQL INJECTION and should not be used with untrusted data</param>
        /// <returns>Parents' rows</returns>
        public virtual async Task<ICollection <HotelRoomCategoryAttachment>> HotelRoomCategoryAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Builds the child select text with "(AttachmentType=<EntryID>)", then adds " AND
            // (<sqlFilter>)" only when the filter is exactly "". With EntryID 5 and filter
            // "IsDeleted=0" the WHERE clause reads "(AttachmentType=5) AND (IsDeleted=0)". There
            // is no await, so the query runs on the calling thread before the task is returned.
            return DTO.HotelRoomCategoryAttachment_X(
                new HotelRoomCategoryAttachment()._SelectSQL +
                " WHERE "
                + " (AttachmentType=" + EntryID.ToString() + ")" +
                ((sqlFilter == "") ? "" : " AND (" + sqlFilter + ")"));
        }

        #endregion


        #region Static Relators

        /// <summary>
        ///     Stored Procedure that execute search and paging. 
        ///     Important: Not recommended to use in production, for initial development porpuses or SysAdmin only
        /// </summary>
        public static string SysDataSP { private get; set; } = "HotelRoomCategoryAttachmentType_Search";

        /// <summary>
        /// All rows (paginated and searched)
        /// </summary>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <param name="pageNo">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <returns></returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Produces "EXEC <SysDataSP> @UserEntryID=..., @SecurityGroupEntryID=..., @Search=...,
			// @PageNo=1, @PageSize=25" for the defaults. @SecurityGroupEntryID is filled from the
			// SessionID session value, not from a group id. The invariant culture keeps page
			// numbers free of culture-specific formatting.
			return "EXEC " + HotelRoomCategoryAttachmentType.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "";
		}

        /// <summary>
        /// First row after sorted by search criteria. You can use this as "FIRST" button of the GUI
        /// </summary>
        /// <param name="id">HotelRoomCategoryAttachmentType ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowFirst(int id, string search = "")
		{
			// Same prefix as ALL, but without paging. Instead it passes @JumpToPage=first and the
			// current row id, and the procedure decides which row is returned.
			return "EXEC " + HotelRoomCategoryAttachmentType.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=first, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Last row after sorted by search criteria. You can use this as "LAST" button of the GUI
        /// </summary>
        /// <param name="id">HotelRoomCategoryAttachmentType ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only in the keyword "last". A change to the shared parameter
			// list must be repeated in all five builders.
			return "EXEC " + HotelRoomCategoryAttachmentType.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=last, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Previous row after sorted by search criteria. You can use this as "PREVIOUS" button of the GUI
        /// </summary>
        /// <param name="id">HotelRoomCategoryAttachmentType ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowPrevious(int id, string search = "")
		{
			// Passes "previous" with the current id, so the result depends on the same search text
			// that was used to list the rows.
			return "EXEC " + HotelRoomCategoryAttachmentType.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=previous, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Next row after sorted by search criteria. You can use this as "NEXT" button of the GUI
        /// </summary>
        /// <param name="id">HotelRoomCategoryAttachmentType ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowNext(int id, string search = "")
		{
			// Passes "next" with the current id. Like the other builders, it reads SysDataSP at
			// call time, so a changed procedure name applies to the next call.
			return "EXEC " + HotelRoomCategoryAttachmentType.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=next, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DeletedBy { get; set; }
        public DateTime? DeletedOn { get; set; }
        /// <summary>
        /// Values below 1 are treated as "no row" by ToStringUrlParameters and left out of its
        /// output.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Is omitted from the string forms when null or empty.
        /// </summary>
        public string HotelRoomCategoryAttachmentTypeName { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Is always included in the string forms, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string SysOriginType { get; set; }
    }
}
