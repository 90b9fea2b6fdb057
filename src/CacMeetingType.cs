/*
 * Maps one row of tbCacMeetingType and produces the SQL text used to page and step through its
 * rows. The ALL and Row* methods each build an EXEC of the procedure named by the shared static
 * SysDataSP, and differ only in their trailing arguments. The relationship methods pass a raw
 * SELECT to DTO, filtered on this row's EntryID. The ToString methods all come from one URL-style
 * parameter string, reshaped by text replacement.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCacMeetingType", Schema = "dbo")]
	public partial class CacMeetingType
	{
		#region Variables
		static string _SysDataSP = "sfCacMeetingType";
		public string _ModelName { get { return "CacMeetingType"; } }
		public string _TableName { get { return "tbCacMeetingType"; } }
		public string _SelectSQL { get { return "SELECT * FROM vwAllCacMeetingType WHERE EntryID = @EntryID"; } }
		private int _EntryID;
		private string _BodMeetingTypeName;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		#endregion

		public CacMeetingType()
		{
		}

		#region ToString & ToStringJson

		public override string ToString()
		{
			// Strips line breaks and the '&_=' markers that follow each set value, so EntryID 5
			// starts the result as '&EntryID=5&BodMeetingTypeName=null' when the name is empty.
			return ToStringUrlParameters().Replace("\n", "").Replace("\r", "").Replace("&_=", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Turns the encoded quote entities back into quote characters and replaces each '"&_'
			// sequence with '",'.
			return ToStringUrlParameters(withParents).Replace("\n", "").Replace("\r", "")
				.Replace("&#39;", "\'").Replace("&#34;", "\"").Replace("\"&_", "\",");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each set value is followed by an '&_=' marker, and each unset one is written as the
			// literal 'null'. EntryID counts as unset below 1, and an empty name counts as unset.
			// IsDeleted and SysRowVersion are always written with their values.
			return "" +
			(EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&_=" : "&EntryID=null") +
			(string.IsNullOrEmpty(BodMeetingTypeName) ? "&BodMeetingTypeName=null" : "&BodMeetingTypeName=" + BodMeetingTypeName + "&_=") +
			(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "&_=") +
			(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "&_=") +
			(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "&_=") +
			(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "&_=") +
			"&IsDeleted=" + IsDeleted.ToString() +
			"&SysRowVersion=" + SysRowVersion.ToString() +
			"&_Model=CacMeetingType";
		}

		public string ToStringUrl()
		{
			// Removes the model tag, every 'null' text and the markers, so an unset CreatedBy
			// comes out as '&CreatedBy=' with an empty value.
			return ToStringUrlParameters().Replace("&_Model=CacMeetingType", "").Replace("null", "").Replace("&_=", "");
		}
		#endregion


		#region Relationships
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Models.CacBodMeeting>> CacBodMeetingCacMeetingTypeFKs(string sqlFilter = "")
		{
			// sqlFilter is placed right after 'WHERE 1=1', so a filter such as 'AND IsDeleted = 0'
			// fits in before the EntryID condition, which is always appended last.
			return await DTO.CacBodMeeting("SELECT * FROM [dbo].[tbCacBodMeeting] WHERE 1=1 " + sqlFilter + " AND CacMeetingTypeFK = " + this.EntryID.ToString());
		}
		#endregion


		#region Properties
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}
		public string BodMeetingTypeName
		{
			get { return _BodMeetingTypeName; }
			set { _BodMeetingTypeName = value; }
		}
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}
		public long SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}
		#endregion

		#region SQLs

		/// <summary>
		/// Because it is static, setting it changes the procedure for every later ALL and Row*
		/// call. The getter is private, so only this class reads it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC [" + SysDataSP + "] " +
			" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
			",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

			",@Search=" + Utils.valNull(search) +
			",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
			",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] " +
			" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
			",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

			",@Search=" + Utils.valNull(search) +
			",@id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] " +
			" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
			",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

			",@Search=" + Utils.valNull(search) +
			",@id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] " +
			" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
			",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

			",@Search=" + Utils.valNull(search) +
			",@id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] " +
			" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
			",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

			",@Search=" + Utils.valNull(search) +
			",@id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region Child Tables
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Models.CacShareholdersMeeting>> CacShareholdersMeetingCacMeetingTypeFKs(string sqlFilter = "")
		{
			// Follows the same pattern as CacBodMeetingCacMeetingTypeFKs, but against
			// tbCacShareholdersMeeting, keyed on this row's EntryID.
			return await DTO.CacShareholdersMeeting("SELECT * FROM [dbo].[tbCacShareholdersMeeting] WHERE 1=1 " + sqlFilter + " AND CacMeetingTypeFK = " + this.EntryID.ToString());
		}
		#endregion
	}
}
