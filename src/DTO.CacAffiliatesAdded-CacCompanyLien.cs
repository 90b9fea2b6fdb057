using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Special DTO class.
	/// </summary>
	public static partial class DTO
	{
		#region CacAffiliatesAdded
		#if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesAdded>> CacAffiliatesAdded(string sql)
		{
			// The connection is not wrapped in a using block. It is released when the reader
			// built below is disposed, which the reader overload does in its using block, or at
			// once if the query fails before a reader is returned.
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            // CloseConnection ties the connection's lifetime to the reader. Only the query
            // execution is awaited; the rows are then read synchronously by the reader overload.
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacAffiliatesAdded(rdr);
		}
		#endif

		/// <summary>
		/// Version of CacAffiliatesAdded() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesAdded> CacAffiliatesAdded_X(string sql)
		{ return CacAffiliatesAdded(Services.MyCode.Utils.W(sql)); }
		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacAffiliatesAdded
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesAdded> CacAffiliatesAdded(SqlDataReader rdr)
		{
			// Disposing the reader here also closes the connection, because the string overloads
			// open it with CommandBehavior.CloseConnection. Any caller that passes in its own
			// reader hands over ownership and must not use it afterwards. A using block on a null
			// reference is legal in C# and simply skips Dispose, so the null check can sit inside
			// it.
			using (rdr)
			{
				// A null reader gives null, not an empty list, while a query that returns no rows
				// gives an empty list. Callers have to handle both.
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesAdded>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacAffiliatesAdded();
					// The record is added before its fields are set. If a column read throws, the
					// exception leaves the method and the partly built list is discarded, so no
					// half-filled record reaches a caller.
					recs.Add(rec);

 					// Every column named below must be present in the query's result set. The
 					// SqlDataReader indexer throws IndexOutOfRangeException for a missing name,
 					// even when the property could have taken a default.
 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacCompanyFK = MyCode.Utils.GetDBInt32(rdr["CacCompanyFK"], 0);
					rec.DirectorAddedFK = MyCode.Utils.GetDBInt32(rdr["DirectorAddedFK"], 0);
					// Unlike the Null variants, this getter is given no fallback argument, so the
					// column is expected to hold a date.
					rec.DateAdded = MyCode.Utils.GetDBDateTime(rdr["DateAdded"]);
					rec.FilingDate = MyCode.Utils.GetDBDateTime(rdr["FilingDate"]);
					rec.FiledBy = MyCode.Utils.GetDBInt32(rdr["FiledBy"], 0);
					// The Null variants leave the property without a value, where the plain
					// getters fall back to the value passed in. For example, an unconfirmed filing
					// keeps DateConfirmed and ConfirmedBy empty, not 0.
					rec.DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);
					rec.ConfirmedBy = MyCode.Utils.GetDBInt32Null(rdr["ConfirmedBy"]);
					rec.BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					// SysRowVersion is read as a 64-bit value, with 0 as the fallback passed in.
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
					// This column is read only for added affiliates. Queries fed to the
					// removed-affiliates loader do not need to return it.
					rec.AffiliateTypeFK = MyCode.Utils.GetDBInt32Null(rdr["AffiliateTypeFK"]);

				}

				return recs;
			}
		}


		#endregion CacAffiliatesAdded


		#region CacAffiliatesRemoved
		#if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesRemoved>> CacAffiliatesRemoved(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacAffiliatesRemoved(rdr);
		}
		#endif

		/// <summary>
		/// Version of CacAffiliatesRemoved() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesRemoved> CacAffiliatesRemoved_X(string sql)
		{ return CacAffiliatesRemoved(Services.MyCode.Utils.W(sql)); }

		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacAffiliatesRemoved
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesRemoved> CacAffiliatesRemoved(SqlDataReader rdr)
		{
			// Disposing this reader closes the connection opened by the string overload. A null
			// reader skips Dispose and gives null, not an empty list.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacAffiliatesRemoved>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacAffiliatesRemoved();
					recs.Add(rec);

 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacCompanyFK = MyCode.Utils.GetDBInt32(rdr["CacCompanyFK"], 0);
					// The removed-affiliate query must return DirectorRemovedFK and DateRemoved in
					// place of the added-affiliate columns. It does not read AffiliateTypeFK.
					rec.DirectorRemovedFK = MyCode.Utils.GetDBInt32(rdr["DirectorRemovedFK"], 0);
					rec.DateRemoved = MyCode.Utils.GetDBDateTime(rdr["DateRemoved"]);
					rec.FilingDate = MyCode.Utils.GetDBDateTime(rdr["FilingDate"]);
					rec.FiledBy = MyCode.Utils.GetDBInt32(rdr["FiledBy"], 0);
					rec.DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);
					rec.ConfirmedBy = MyCode.Utils.GetDBInt32Null(rdr["ConfirmedBy"]);
					rec.BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

				}

				return recs;
			}
		}


		#endregion CacAffiliatesRemoved


		#region CacBodMeeting
		#if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeeting>> CacBodMeeting(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacBodMeeting(rdr);
		}
		#endif

		/// <summary>
		/// Version of CacBodMeeting() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeeting> CacBodMeeting_X(string sql)
		{ return CacBodMeeting(Services.MyCode.Utils.W(sql)); }
		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacBodMeeting
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeeting> CacBodMeeting(SqlDataReader rdr)
		{
			// Disposing this reader closes its connection because of CloseConnection. A null
			// reader gives null, and a query with no rows gives an empty list.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeeting>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacBodMeeting();
					recs.Add(rec);

 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacCompanyFK = MyCode.Utils.GetDBInt32(rdr["CacCompanyFK"], 0);
					rec.CacMeetingTypeFK = MyCode.Utils.GetDBInt32Null(rdr["CacMeetingTypeFK"]);
					rec.MeetingDate = MyCode.Utils.GetDBDateTime(rdr["MeetingDate"]);
					// MeetingVenue is read as a nullable integer key, not as text.
					rec.MeetingVenue = MyCode.Utils.GetDBInt32Null(rdr["MeetingVenue"]);
					rec.NextMeetingDate = MyCode.Utils.GetDBDateTimeNull(rdr["NextMeetingDate"]);
					rec.FilingDate = MyCode.Utils.GetDBDateTime(rdr["FilingDate"]);
					rec.FiledBy = MyCode.Utils.GetDBInt32(rdr["FiledBy"], 0);
					rec.DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);
					rec.ConfirmedBy = MyCode.Utils.GetDBInt32Null(rdr["ConfirmedBy"]);
					rec.BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
				}

				return recs;
			}
		}


		#endregion CacBodMeeting


		#region CacBodMeetingAttachment
		#if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachment>> CacBodMeetingAttachment(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacBodMeetingAttachment(rdr);
		}
		#endif

		/// <summary>
		/// Version of CacBodMeetingAttachment() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachment> CacBodMeetingAttachment_X(string sql)
		{ return CacBodMeetingAttachment(Services.MyCode.Utils.W(sql)); }

		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacBodMeetingAttachment
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachment> CacBodMeetingAttachment(SqlDataReader rdr)
		{
			// Disposing this reader releases the connection. A null reader gives null, not an
			// empty list.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachment>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacBodMeetingAttachment();
					recs.Add(rec);

 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacBodMeetingFK = MyCode.Utils.GetDBInt32(rdr["CacBodMeetingFK"], 0);
					// Text columns fall back to the empty string passed in, so Filename, MimeType
					// and Notes can hold an empty string.
					rec.Filename = MyCode.Utils.GetDBString(rdr["Filename"], "");
					rec.FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]);
					rec.MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], "");
					rec.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
					rec.AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

				}

				return recs;
			}
		}


		#endregion CacBodMeetingAttachment


		#region CacBodMeetingAttachmentType
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachmentType>> CacBodMeetingAttachmentType(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacBodMeetingAttachmentType(rdr);
		}

		/// <summary>
		/// Version of CacBodMeetingAttachmentType() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachmentType> CacBodMeetingAttachmentType_X(string sql)
		{ return CacBodMeetingAttachmentType(Services.MyCode.Utils.W(sql)); }
		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacBodMeetingAttachmentType
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachmentType> CacBodMeetingAttachmentType(SqlDataReader rdr)
		{
			// Disposing this reader releases the connection. A null reader gives null.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttachmentType>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacBodMeetingAttachmentType();
					recs.Add(rec);

 					// This record type has no SysRef column, so queries for attachment types need
 					// not return one.
 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacBodMeetingAttachmentTypeName = MyCode.Utils.GetDBString(rdr["CacBodMeetingAttachmentTypeName"], "");
					// IsRequired falls back to false, the value passed in.
					rec.IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
				}

				return recs;
			}
		}


		#endregion CacBodMeetingAttachmentType


		#region CacBodMeetingAttendance
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttendance>> CacBodMeetingAttendance(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacBodMeetingAttendance(rdr);
		}

		/// <summary>
		/// Version of CacBodMeetingAttendance() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttendance> CacBodMeetingAttendance_X(string sql)
		{ return CacBodMeetingAttendance(Services.MyCode.Utils.W(sql)); }

		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacBodMeetingAttendance
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttendance> CacBodMeetingAttendance(SqlDataReader rdr)
		{
			// Disposing this reader releases the connection. A null reader gives null.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacBodMeetingAttendance>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacBodMeetingAttendance();
					recs.Add(rec);

 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacBodMeetingFK = MyCode.Utils.GetDBInt32(rdr["CacBodMeetingFK"], 0);
					// CacBodMeetingFK and CacAffiliatesFK fall back to 0, while AlternateFK stays
					// nullable.
					rec.CacAffiliatesFK = MyCode.Utils.GetDBInt32(rdr["CacAffiliatesFK"], 0);
					rec.AlternateFK = MyCode.Utils.GetDBInt32Null(rdr["AlternateFK"]);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
				}

				return recs;
			}
		}


		#endregion CacBodMeetingAttendance


		#region CacCapitalAllotment
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalAllotment>> CacCapitalAllotment(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacCapitalAllotment(rdr);
		}

		/// <summary>
		/// Version of CacCapitalAllotment() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalAllotment> CacCapitalAllotment_X(string sql)
		{ return CacCapitalAllotment(Services.MyCode.Utils.W(sql)); }
		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacCapitalAllotment
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalAllotment> CacCapitalAllotment(SqlDataReader rdr)
		{
			// Disposing this reader releases the connection. A null reader gives null.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalAllotment>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacCapitalAllotment();
					recs.Add(rec);

 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacCapitalChangeFK = MyCode.Utils.GetDBInt32(rdr["CacCapitalChangeFK"], 0);
					rec.ShareholderFK = MyCode.Utils.GetDBInt32(rdr["ShareholderFK"], 0);
					// QuantityAlloted is a 32-bit integer with 0 as its fallback. The column name
					// keeps its spelling and must match the query exactly.
					rec.QuantityAlloted = MyCode.Utils.GetDBInt32(rdr["QuantityAlloted"], 0);
					rec.DateAlloted = MyCode.Utils.GetDBDateTime(rdr["DateAlloted"]);
					rec.FilingDate = MyCode.Utils.GetDBDateTime(rdr["FilingDate"]);
					rec.FiledBy = MyCode.Utils.GetDBInt32(rdr["FiledBy"], 0);
					rec.DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);
					rec.ConfirmedBy = MyCode.Utils.GetDBInt32Null(rdr["ConfirmedBy"]);
					rec.BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
					rec.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
				}

				return recs;
			}
		}


		#endregion CacCapitalAllotment


		#region CacCapitalChange
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalChange>> CacCapitalChange(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacCapitalChange(rdr);
		}

		/// <summary>
		/// Version of CacCapitalChange() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalChange> CacCapitalChange_X(string sql)
		{ return CacCapitalChange(Services.MyCode.Utils.W(sql)); }
		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacCapitalChange
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalChange> CacCapitalChange(SqlDataReader rdr)
		{
			// Disposing this reader releases the connection. A null reader gives null.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacCapitalChange>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacCapitalChange();
					recs.Add(rec);

 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CacCompanyFK = MyCode.Utils.GetDBInt32(rdr["CacCompanyFK"], 0);
					rec.CacShareholdersMeetingFK = MyCode.Utils.GetDBInt32(rdr["CacShareholdersMeetingFK"], 0);
					// A capital change always carries a shareholders-meeting key, with 0 as its
					// fallback, but the board-meeting key is optional.
					rec.CacBodMeetingFK = MyCode.Utils.GetDBInt32Null(rdr["CacBodMeetingFK"]);
					rec.EffectiveDate = MyCode.Utils.GetDBDateTime(rdr["EffectiveDate"]);
					rec.Quantity = MyCode.Utils.GetDBInt32(rdr["Quantity"], 0);
					// Quantity is read as-is, and IsReduction is loaded separately, with false as
					// its fallback. Any signed amount must be derived from the two together.
					rec.IsReduction = MyCode.Utils.GetDBBool(rdr["IsReduction"], false);
					rec.FilingDate = MyCode.Utils.GetDBDateTime(rdr["FilingDate"]);
					rec.FiledBy = MyCode.Utils.GetDBInt32(rdr["FiledBy"], 0);
					rec.DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);
					rec.ConfirmedBy = MyCode.Utils.GetDBInt32Null(rdr["ConfirmedBy"]);
					rec.BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
					rec.ShareTypeFK = MyCode.Utils.GetDBInt32(rdr["ShareTypeFK"], 0);
					// Money values are read as decimal to avoid binary floating-point rounding.
					// The nominal value falls back to decimal.Zero.
					rec.NominalValuePerShare = MyCode.Utils.GetDBDecimal(rdr["NominalValuePerShare"], decimal.Zero);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
					rec.TotalIssuingExpensesAndCommission = MyCode.Utils.GetDBDecimalNull(rdr["TotalIssuingExpensesAndCommission"], decimal.Zero);

				}

				return recs;
			}
		}


		#endregion CacCapitalChange


		#region CacCompany
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacCompany>> CacCompany(string sql)
		{
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacCompany(rdr);
		}

		/// <summary>
		/// Version of CacCompany() that runs a simple SQL command.
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacCompany> CacCompany_X(string sql)
		{ return CacCompany(Services.MyCode.Utils.W(sql)); }

		/// <summary>
		/// Utility routine to convert generic IDataReader to a list of CacCompany
		/// </summary>
		public static System.Collections.Generic.List<ErpWeb.Services.Models.CacCompany> CacCompany(SqlDataReader rdr)
		{
			// Disposing this reader releases the connection. A null reader gives null.
			using (rdr)
			{
				if (rdr == null) return null;
				var recs = new System.Collections.Generic.List<ErpWeb.Services.Models.CacCompany>();
				while (rdr.Read())
				{
 					var rec = new ErpWeb.Services.Models.CacCompany();
					recs.Add(rec);

 					rec.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
					rec.CompanyName = MyCode.Utils.GetDBString(rdr["CompanyName"], "");
					// RcNo is read as a decimal with decimal.Zero as its fallback, not as a
					// string, so any formatting is left to the caller.
					rec.RcNo = MyCode.Utils.GetDBDecimal(rdr["RcNo"], decimal.Zero);
					rec.RegistrationDate = MyCode.Utils.GetDBDateTime(rdr["RegistrationDate"]);
					rec.AddressLocation = MyCode.Utils.GetDBString(rdr["AddressLocation"], "");
					rec.AddressCity = MyCode.Utils.GetDBString(rdr["AddressCity"], "");
					rec.AddressState = MyCode.Utils.GetDBString(rdr["AddressState"], "");
					rec.AddressLocationFK = MyCode.Utils.GetDBInt32Null(rdr["AddressLocationFK"]);
					rec.IsPublicQuoted = MyCode.Utils.GetDBBool(rdr["IsPublicQuoted"], false);
					// DelistedDate stays nullable, so a company that was never delisted keeps no
					// date here.
					rec.DelistedDate = MyCode.Utils.GetDBDateTimeNull(rdr["DelistedDate"]);
					rec.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
					rec.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					rec.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					rec.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					rec.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
					rec.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					rec.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
					rec.CorporateFK = MyCode.Utils.GetDBInt32Null(rdr["CorporateFK"]);
					rec.IncorporationTypeFK = MyCode.Utils.GetDBInt32Null(rdr["IncorporationTypeFK"]);

				}

				return recs;
			}
		}


		#endregion CacCompany


		#region CacCompanyLien
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.CacCompanyLien>> CacCompanyLien(string sql)
		{
			// The connection is released when the reader that the overload receives is
			// disposed, because the command uses CloseConnection, or at once if the query fails.
			var cn = MyCode.Utils.NewConnection(); await cn.OpenAsync();
            SqlCommand cmd = new SqlCommand(sql, cn);
            // The reader is handed straight to the reader overload, which owns it from here on.
            SqlDataReader rdr;
            try { rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection); }
            catch { cn.Dispose(); throw; }
			return CacCompanyLien(rdr);
		}
		#endregion CacCompanyLien
	}
}
