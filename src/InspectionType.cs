/*
 * Maps one inspection type row of tbInspectionType and renders its column properties as text,
 * loads its child rows, and builds stored-procedure calls for listing and row navigation.
 * ToStringUrlParameters produces a fixed "name = value" string joined by "&", and ToString,
 * ToStringJson and ToStringUrl only reshape that string with text replacements. The two child
 * methods append a WHERE clause on EntryID to the child model's _SelectSQL and pass the query to
 * DTO. The static methods build "exec" text that always carries the session's user and session ids
 * ahead of action-specific parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	///<Summary>
	/// <code> InspectionType._ModelName </code> is value representing model name [InspectionType]
	///</Summary>
	
	[Table("tbInspectionType", Schema = "dbo")]
	public partial class InspectionType
	{
		/// <summary>
		/// ToStringUrlParameters treats values below 1 as unset and writes an empty value for them;
		/// the child queries filter their foreign key on this value.
		/// </summary>
		public int EntryID { get; set; }
		public string InspectionTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		private static string _SysDataSP = "";
		public static string SysDataSP { get { return _SysDataSP; } }

		public string _ModelName { get { return "InspectionType"; } }
		public string _TableName { get { return "tbInspectionType"; } }
		public string _SelectSQL { get { return "SELECT * FROM viInspectionType"; } }
	
		/// <summary>
		/// Each "&amp;" separator becomes a line break, so every field prints on its own line, for
		/// example "EntryID = 5" then "InspectionTypeName = Boiler"; "+" and "%0A" in values become
		/// a space and a newline.
		/// </summary>
		public override string ToString(){ return ToStringUrlParameters(false).Replace("+", " ").Replace("%0A", "\n").Replace("&", "\r\n"); }
		/// <summary>
		/// Every "=" becomes " :", including any inside a value. The ",\r\n" replacement only
		/// touches line breaks already inside values, because the separators stay "&amp;" here.
		/// </summary>
		public string ToStringJson(bool withParents = true){ return ToStringUrlParameters(withParents).Replace("+", " ").Replace("%0A", "\n").Replace("=", " :").Replace("\r\n", ",\r\n").Replace("_x003C_BR_x003E_", "\\n"); }
		public string ToStringUrlParameters(bool withParents = false)
		{
			// The leading "_ = _" lets every real field start with "&". Nullable fields and a
			// blank name give an empty value, while IsDeleted and SysRowVersion are always
			// written. For example, EntryID 0 and name "Boiler" give "_ = _&EntryID =
			// &InspectionTypeName = Boiler&...".
			string param = ""
            + "_ = _"
            + "&EntryID = " + (EntryID < 1 ? "" : EntryID.ToString() + "")
            + "&InspectionTypeName = " + (string.IsNullOrEmpty(InspectionTypeName) ? "" : InspectionTypeName + "")
            + "&CreatedBy = " + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "")
            + "&CreatedOn = " + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "")
            + "&UpdatedBy = " + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "")
            + "&UpdatedOn = " + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "")
            + "&IsDeleted = " + IsDeleted.ToString()
            + "&SysRowVersion = " + SysRowVersion.ToString()
            + ""
            ;
			return param;
		}

		public string ToStringUrl()
		{
			// The order of the replacements matters: the "_ = _&" prefix is removed before all
			// remaining "&" are dropped. "&IsDeleted = False" disappears entirely, while a true
			// flag stays, so "EntryID = 5&InspectionTypeName = Boiler" becomes "EntryID =
			// 5InspectionTypeName = Boiler".
			return ToStringUrlParameters(false).Replace("_ = _&", "").Replace("&IsDeleted = False", "").Replace("&", "");
		}

	
		///<Summary>
		/// 1:M InspectionInspectionTypeFKs Model.Where(InspectionTypeFK = EntryID).ToList()
		///</Summary>
		public virtual async Task<ICollection<Inspection>> InspectionInspectionTypeFKs(string sqlFilter = "")
        {
            // Soft-deleted rows (IsDeleted = 1) are excluded and only rows whose InspectionTypeFK
            // equals this EntryID are kept. A non-empty sqlFilter is added as raw SQL on a new
            // line after that condition, so it must continue the WHERE clause, for example "AND
            // ..." or "ORDER BY ...".
            var result = await DTO.Inspection(new Inspection()._SelectSQL + " Where A.IsDeleted <> 1 AND A.InspectionTypeFK = " + EntryID + (sqlFilter == "" ? "" : "\r\n" + sqlFilter));
            return result;
        }
		///<Summary>
		/// 1:M InspectionTypeFeesInspectionTypeFKs Model.Where(InspectionTypeFK = EntryID).ToList()
		///</Summary>
		public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesInspectionTypeFKs(string sqlFilter = "")
        {
            // This uses the same filter as the Inspection lookup, applied to the
            // InspectionTypeFees view.
            var result = await DTO.InspectionTypeFees(new InspectionTypeFees()._SelectSQL + " Where A.IsDeleted <> 1 AND A.InspectionTypeFK = " + EntryID + (sqlFilter == "" ? "" : "\r\n" + sqlFilter));
            return result;
        }

		#region static string 
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ALL'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }
		
		public static string RowFirst(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-FIRST'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		public static string RowLast(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-LAST'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		public static string RowPrevious(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-PREVIOUS'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		public static string RowNext(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-NEXT'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		#endregion static string 

		/// <summary>
		/// The properties from here down are not written by ToStringUrlParameters, so they never
		/// appear in any of the text forms.
		/// </summary>
		public decimal? AccumulatedQualifiedAmountsRate { get; set; }
		public int? AttachmentType { get; set; }
		public string AttachmentTypeName { get; set; }
		public string BuildingName { get; set; }
		public string CommunicationTypeName { get; set; }
		public string ComponentCode { get; set; }
		public string Display { get; set; }
		public decimal? ExaminationAndApprovalAmount { get; set; }
		public decimal? ExaminationAndApprovalAmountRate { get; set; }
		public string ExaminationRecordName { get; set; }
		public int Id { get; set; }
		public string Image { get; set; }
		public DateTime? InspectionDate { get; set; }
		public int InspectionInformationId { get; set; }
		public int InterviewRecordsId { get; set; }
		public string InterviewRecordsName { get; set; }
		public string MainProcessName { get; set; }
		public decimal? OriginalPaymentAmount { get; set; }
		public decimal? OriginalPaymentAmountRate { get; set; }
		public decimal? PaymentSupervisionAmount { get; set; }
		public decimal? PaymentSupervisionRate { get; set; }
		public string ProcessSegmentationName { get; set; }
		public decimal? AccumulatedQualifiedAmounts { get; set; }
		public decimal? AccumulatedQualifiedAmountsProportion { get; set; }
		public string CommunicationType { get; set; }
	}
}
