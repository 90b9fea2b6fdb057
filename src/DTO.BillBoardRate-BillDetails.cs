using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
public static partial class DTO {

	 /// <summary>
	 /// Only getting the reader is awaited. The rows are then read with the blocking Read() on
	 /// whatever thread resumes, so a large result still holds that thread until the last row is
	 /// read.
	 /// </summary>
	 public static async System.Threading.Tasks.Task<List<BillBoardRate>> BillBoardRate(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillBoardRate(rdr);
		 return result;
	 }
     /// <summary>
     /// This is the blocking twin of the awaitable overload. It goes through GetDataReader_X, and
     /// the mapping and reader disposal are the same shared code.
     /// </summary>
     public static List<BillBoardRate> BillBoardRate_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillBoardRate(rdr);
			return result;
	}
	/// <summary>
	/// Maps one row per Read() call, in the order the query returns them. Integer keys with a
	/// default fall back to 0, and nullable columns stay null. For example, a row with a NULL
	/// Duration and NULL RateEndDate yields a rate with both left null, while a NULL BillTypeFK
	/// becomes 0.
	/// </summary>
	public static List<BillBoardRate> BillBoardRate(SqlDataReader rdr) {
		// The using block comes before the null check on purpose. C# allows using on a null
		// reference and then skips Dispose, so a null reader returns null here rather than
		// throwing. A non-null reader is always disposed when this method returns or throws, so
		// the caller must not touch it afterwards.
		using (rdr) {
			// A null reader gives a null list, not an empty one. A query that runs but matches no
			// rows gives an empty list, so callers have to tell these two cases apart.
			if (rdr== null) return null;
			List<BillBoardRate> s = new List<BillBoardRate>();
			// Read() moves forward only, so each row is mapped exactly once. A reader that was
			// already read to the end yields an empty list.
			while (rdr.Read()) {
				// Every column named below must be in the query's result set. The string indexer
				// on SqlDataReader throws IndexOutOfRangeException for a missing column, so the
				// sql passed in has to select all of these names, not just the ones the caller
				// needs.
				BillBoardRate bf = new BillBoardRate 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BillBoardSizeFK = Utils.GetDBInt32( rdr["BillBoardSizeFK"],0), 
					LocationTypeFK = Utils.GetDBInt32( rdr["LocationTypeFK"],0), 
					ContentTypeFK = Utils.GetDBInt32( rdr["ContentTypeFK"],0), 
					BillTypeFK = Utils.GetDBInt32( rdr["BillTypeFK"],0), 
					Duration = Utils.GetDBInt32Null( rdr["Duration"]), 
					RateStartDate = Utils.GetDBDateTime( rdr["RateStartDate"]), 
					RateEndDate = Utils.GetDBDateTimeNull( rdr["RateEndDate"]), 
					RatePerDayPerUnit = Utils.GetDBDecimalNull( rdr["RatePerDayPerUnit"],0), 
					CurrencyFK = Utils.GetDBInt32Null( rdr["CurrencyFK"]), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
					SysRef = Utils.GetDBString( rdr["SysRef"],""), 
				};
				s.Add(bf);
			}
			// The return sits inside the using block, so the reader is disposed after the list is
			// fully built and before the caller gets it.
			return s;}
	}
	

	 public static async System.Threading.Tasks.Task<List<BillBoardSize>> BillBoardSize(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillBoardSize(rdr);
		 return result;
	 }
     public static List<BillBoardSize> BillBoardSize_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillBoardSize(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads: takes ownership of the reader, returns null
	/// only for a null reader, and needs every listed column in the result set.
	/// </summary>
	public static List<BillBoardSize> BillBoardSize(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillBoardSize> s = new List<BillBoardSize>();
			while (rdr.Read()) {
				BillBoardSize bf = new BillBoardSize 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					SizeName = Utils.GetDBString( rdr["SizeName"],""), 
					HeightInCm = Utils.GetDBInt32( rdr["HeightInCm"],0), 
					WidthInCm = Utils.GetDBInt32( rdr["WidthInCm"],0), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillBoardSizeAttachment(rdr);
		 return result;
	 }
	 #endif
     public static List<BillBoardSizeAttachment> BillBoardSizeAttachment_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillBoardSizeAttachment(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads. FileSize and AttachmentType stay null when the
	/// column is NULL, while text columns become empty strings.
	/// </summary>
	public static List<BillBoardSizeAttachment> BillBoardSizeAttachment(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillBoardSizeAttachment> s = new List<BillBoardSizeAttachment>();
			while (rdr.Read()) {
				BillBoardSizeAttachment bf = new BillBoardSizeAttachment 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BillBoardSizeFK = Utils.GetDBInt32( rdr["BillBoardSizeFK"],0), 
					Filename = Utils.GetDBString( rdr["Filename"],""), 
					FileSize = Utils.GetDBInt32Null( rdr["FileSize"]), 
					MimeType = Utils.GetDBString( rdr["MimeType"],""), 
					Notes = Utils.GetDBString( rdr["Notes"],""), 
					AttachmentType = Utils.GetDBInt32Null( rdr["AttachmentType"]), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
					SysRef = Utils.GetDBString( rdr["SysRef"],""), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentType(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillBoardSizeAttachmentType(rdr);
		 return result;
	 }
	 #endif
     public static List<BillBoardSizeAttachmentType> BillBoardSizeAttachmentType_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillBoardSizeAttachmentType(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads. A NULL IsRequired reads as false, so a missing
	/// flag counts as not required.
	/// </summary>
	public static List<BillBoardSizeAttachmentType> BillBoardSizeAttachmentType(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillBoardSizeAttachmentType> s = new List<BillBoardSizeAttachmentType>();
			while (rdr.Read()) {
				BillBoardSizeAttachmentType bf = new BillBoardSizeAttachmentType 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BillBoardSizeAttachmentTypeName = Utils.GetDBString( rdr["BillBoardSizeAttachmentTypeName"],""), 
					IsRequired = Utils.GetDBBool( rdr["IsRequired"],false), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillComplaintNotes>> BillComplaintNotes(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillComplaintNotes(rdr);
		 return result;
	 }
	 #endif
     public static List<BillComplaintNotes> BillComplaintNotes_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillComplaintNotes(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads. A NULL BillComplaintsFK maps to 0, so a zero
	/// key here may stand for a database NULL.
	/// </summary>
	public static List<BillComplaintNotes> BillComplaintNotes(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillComplaintNotes> s = new List<BillComplaintNotes>();
			while (rdr.Read()) {
				BillComplaintNotes bf = new BillComplaintNotes 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BillComplaintsFK = Utils.GetDBInt32( rdr["BillComplaintsFK"],0), 
					ComplaintTitle = Utils.GetDBString( rdr["ComplaintTitle"],""), 
					ComplaintDetails = Utils.GetDBString( rdr["ComplaintDetails"],""), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
					SysRef = Utils.GetDBString( rdr["SysRef"],""), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillComplaintType>> BillComplaintType(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillComplaintType(rdr);
		 return result;
	 }
	 #endif
     public static List<BillComplaintType> BillComplaintType_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillComplaintType(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads, with no SysRef column read for this type.
	/// </summary>
	public static List<BillComplaintType> BillComplaintType(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillComplaintType> s = new List<BillComplaintType>();
			while (rdr.Read()) {
				BillComplaintType bf = new BillComplaintType 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					ComplaintTypeName = Utils.GetDBString( rdr["ComplaintTypeName"],""), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillComplaints>> BillComplaints(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillComplaints(rdr);
		 return result;
	 }
	 #endif
     public static List<BillComplaints> BillComplaints_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillComplaints(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads. The three Billed*FK columns and
	/// AssignedToStaffFK stay nullable, but BillComplaintTypeFK and ComplainantFK fall back to 0
	/// when NULL.
	/// </summary>
	public static List<BillComplaints> BillComplaints(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillComplaints> s = new List<BillComplaints>();
			while (rdr.Read()) {
				BillComplaints bf = new BillComplaints 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BilledCustomerFK = Utils.GetDBInt32Null( rdr["BilledCustomerFK"]), 
					BilledPropertyFK = Utils.GetDBInt32Null( rdr["BilledPropertyFK"]), 
					BilledVehicleFK = Utils.GetDBInt32Null( rdr["BilledVehicleFK"]), 
					BillComplaintTypeFK = Utils.GetDBInt32( rdr["BillComplaintTypeFK"],0), 
					ComplaintDate = Utils.GetDBDateTime( rdr["ComplaintDate"]), 
					ComplaintTitle = Utils.GetDBString( rdr["ComplaintTitle"],""), 
					ComplaintDetails = Utils.GetDBString( rdr["ComplaintDetails"],""), 
					ComplainantFK = Utils.GetDBInt32( rdr["ComplainantFK"],0), 
					ResolvedDate = Utils.GetDBDateTimeNull( rdr["ResolvedDate"]), 
					AssignedToStaffFK = Utils.GetDBInt32Null( rdr["AssignedToStaffFK"]), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
					SysRef = Utils.GetDBString( rdr["SysRef"],""), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillDelivery>> BillDelivery(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillDelivery(rdr);
		 return result;
	 }
	 #endif
     public static List<BillDelivery> BillDelivery_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillDelivery(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads. DeliveredBy falls back to 0 when NULL, while
	/// ReceivedBy and BillDeliveryTypeFK stay null.
	/// </summary>
	public static List<BillDelivery> BillDelivery(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillDelivery> s = new List<BillDelivery>();
			while (rdr.Read()) {
				BillDelivery bf = new BillDelivery 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BillHeaderFK = Utils.GetDBInt32( rdr["BillHeaderFK"],0), 
					DateDelivered = Utils.GetDBDateTime( rdr["DateDelivered"]), 
					DeliveredBy = Utils.GetDBInt32( rdr["DeliveredBy"],0), 
					ReceivedBy = Utils.GetDBInt32Null( rdr["ReceivedBy"]), 
					BillDeliveryTypeFK = Utils.GetDBInt32Null( rdr["BillDeliveryTypeFK"]), 
					Notes = Utils.GetDBString( rdr["Notes"],""), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
					SysRef = Utils.GetDBString( rdr["SysRef"],""), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillDeliveryAttachment>> BillDeliveryAttachment(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillDeliveryAttachment(rdr);
		 return result;
	 }
	 #endif
     public static List<BillDeliveryAttachment> BillDeliveryAttachment_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillDeliveryAttachment(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads. The mapping matches the billboard size
	/// attachment apart from the parent key column, BillDeliveryFK.
	/// </summary>
	public static List<BillDeliveryAttachment> BillDeliveryAttachment(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillDeliveryAttachment> s = new List<BillDeliveryAttachment>();
			while (rdr.Read()) {
				BillDeliveryAttachment bf = new BillDeliveryAttachment 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BillDeliveryFK = Utils.GetDBInt32( rdr["BillDeliveryFK"],0), 
					Filename = Utils.GetDBString( rdr["Filename"],""), 
					FileSize = Utils.GetDBInt32Null( rdr["FileSize"]), 
					MimeType = Utils.GetDBString( rdr["MimeType"],""), 
					Notes = Utils.GetDBString( rdr["Notes"],""), 
					AttachmentType = Utils.GetDBInt32Null( rdr["AttachmentType"]), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
					SysRef = Utils.GetDBString( rdr["SysRef"],""), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillDeliveryAttachmentType(rdr);
		 return result;
	 }
	 #endif
     public static List<BillDeliveryAttachmentType> BillDeliveryAttachmentType_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillDeliveryAttachmentType(rdr);
			return result;
	}
	/// <summary>
	/// Same contract as the other reader overloads. A NULL IsRequired reads as false.
	/// </summary>
	public static List<BillDeliveryAttachmentType> BillDeliveryAttachmentType(SqlDataReader rdr) {
		using (rdr) {
			if (rdr== null) return null;
			List<BillDeliveryAttachmentType> s = new List<BillDeliveryAttachmentType>();
			while (rdr.Read()) {
				BillDeliveryAttachmentType bf = new BillDeliveryAttachmentType 
				{
					EntryID = Utils.GetDBInt32( rdr["EntryID"],0), 
					BillDeliveryAttachmentTypeName = Utils.GetDBString( rdr["BillDeliveryAttachmentTypeName"],""), 
					IsRequired = Utils.GetDBBool( rdr["IsRequired"],false), 
					CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"]), 
					CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"]), 
					UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"]), 
					UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"]), 
					IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false), 
					SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0), 
				};
				s.Add(bf);
			}
			return s;}
	}
	

	 /// <summary>
	 /// Only getting the reader is awaited here. The mapping runs through the reader overload for
	 /// this type.
	 /// </summary>
	 #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
	 public static async System.Threading.Tasks.Task<List<BillDetails>> BillDetails(string sql) {
		 var rdr = await Utils.V(sql);
		 var result = BillDetails(rdr);
		 return result;
	 }
	 #endif
     /// <summary>
     /// This is the blocking twin that feeds GetDataReader_X's reader into the same mapping as the
     /// awaitable overload.
     /// </summary>
     public static List<BillDetails> BillDetails_X(string sql) {
			var rdr = Utils.W(sql);
			var result = BillDetails(rdr);
			return result;
	}

}
}
