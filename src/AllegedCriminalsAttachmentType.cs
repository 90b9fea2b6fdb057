/*
 * Represents one row of dbo.tbAllegedCriminalsAttachmentType and turns it, and requests about it,
 * into text. ToStringUrlParameters builds a bracketed Name::value list that ToString, ToStringJson
 * and ToStringUrl rewrite by character replacement. The static ALL and Row methods build EXEC
 * commands for the SysDataSP-prefixed WebMobileSP procedure from the current session's user and
 * session IDs. AllegedCriminalsAttachmentAttachmentTypes fetches the attachments that point to
 * this type.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
	[Table("tbAllegedCriminalsAttachmentType", Schema = "dbo")]
	public class AllegedCriminalsAttachmentType
	{
		public int EntryID { get; set; }
		public string AllegedCriminalsAttachmentTypeName { get; set; }
		public bool IsRequired { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		/// <summary>
		/// Shared by every instance and by the static command builders, so setting it changes the
		/// procedure prefix for every command built afterwards; the default gives SysWebMobileSP.
		/// </summary>
		private static string _SysDataSP = "Sys";
		public static string SysDataSP { get => _SysDataSP; set => _SysDataSP = value; }

		public string _ModelName => "AllegedCriminalsAttachmentType";
		public string _TableName => "dbo.tbAllegedCriminalsAttachmentType";
		public string _SelectSQL => "SELECT * FROM dbo.View_AllegedCriminalsAttachmentType";


		/// <summary>
		/// Existing braces become @#$, each [ becomes { and every ] is dropped, so the fields run
		/// together with no closer between them.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{", "@#$").Replace("[", "{").Replace("]", "");
		}
		
		/// <summary>
		/// Null values and /Date(0)/ dates become empty quoted strings, and a triple closing
		/// bracket collapses to two.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "@#$").Replace("[", "{").Replace(":null", ":\"\"").Replace(":/Date(0)/", ":\"\"").Replace("]]]", "]]");
		}

        /// <summary>
        /// Each included field is written as Name::value followed by ], all inside an outer [ ...
        /// ]. EntryID below 1, an empty name and null audit fields are left out, while IsRequired,
        /// IsDeleted and SysRowVersion are always written. For example, EntryID 3, name Photo,
        /// IsRequired true, IsDeleted false and SysRowVersion 7 give
        /// [EntryID::3]AllegedCriminalsAttachmentTypeName::Photo]IsRequired::True]IsDeleted::False]SysRowVersion::7]].
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "[" +
        (EntryID >= 1 ? "EntryID::" + EntryID.ToString() + "]" : "" ) +
                (String.IsNullOrEmpty(AllegedCriminalsAttachmentTypeName) ? "" : "AllegedCriminalsAttachmentTypeName::" + AllegedCriminalsAttachmentTypeName + "]") +
                "IsRequired::" + IsRequired.ToString() + "]" +
                (!CreatedBy.HasValue ? "" : "CreatedBy::" + CreatedBy.ToString() + "]") +
                (!CreatedOn.HasValue ? "" : "CreatedOn::" + CreatedOn.ToString() + "]") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy::" + UpdatedBy.ToString() + "]") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn::" + UpdatedOn.ToString() + "]") +
                "IsDeleted::" + IsDeleted.ToString() + "]" +
                "SysRowVersion::" + SysRowVersion.ToString() + "]" +
                "]";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("{", "");
        }

		/// <summary>
		/// AttachmentType::EntryID is appended directly after sqlFilter with no separator, and the
		/// result is whatever DTO.AllegedCriminalsAttachment_X returns.
		/// </summary>
		public virtual async Task<ICollection<AllegedCriminalsAttachment>> AllegedCriminalsAttachmentAttachmentTypes(string sqlFilter = "")
		{
			var entitycollection = DTO.AllegedCriminalsAttachment_X(sqlFilter + "AttachmentType::" + EntryID);

			return entitycollection;
		}




		/// <summary>
		/// The command has three quoted arguments: the session user ID, the session ID, and
		/// SearchText, PageNo and PageSize in brackets after the empty service-info markers.
		/// Invariant culture keeps the numbers free of locale formatting, so the defaults give
		/// [PageNo::1][PageSize::25].
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][PageNo::" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "][PageSize::" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]'";
		}
		/// <summary>
		/// Same layout as ALL, but the last bracket holds EntryID::id instead of paging values; the
		/// other Row methods follow this layout.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]'";
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]'";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]'";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]'";
		}
		public static string ByAllegedCriminalsAttachmentTypeName { get; set; }
		/// <summary>
		/// Ends with the comparison so that the caller appends the id, e.g. WHERE EntryID = 5.
		/// </summary>
		public static string ByEntryID { get; set; } = "SELECT * FROM AllegedCriminalsAttachmentType WHERE EntryID = ";
	}
	}
