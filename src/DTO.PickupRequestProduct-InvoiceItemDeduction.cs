/*
 * Maps SQL Server query results into lists of entity objects, one object per row, for shop,
 * pickup-product, task-detail, registered-address and invoice-deduction records. Most entities get
 * three entry points: an async method that awaits Utils.V with SQL text, a synchronous _X method
 * that hands Utils.W's result straight on, and a reader overload that does the actual mapping.
 * Both SQL-taking methods end in the reader overload. That overload takes ownership of the reader
 * and disposes it, walks it row by row, and fills each property by column name through the
 * Utils.GetDB helpers. A null reader yields null rather than an empty list, so callers must tell
 * the two apart.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Builds one PickupRequestProduct per row of rdr and returns them in the reader's row
		/// order. For example, a reader with three rows gives a list with Count 3, and a reader
		/// with no rows gives an empty list.
		/// </summary>
		public static List<PickupRequestProduct> PickupRequestProduct(SqlDataReader rdr) 
        { 
        	// The using block owns the reader and disposes it when the method returns or when a
        	// column lookup or helper throws partway through. After a throw, the partly filled
        	// list is lost and the caller must not touch rdr again. A null rdr is permitted by
        	// using and simply skips disposal.
        	using (rdr)
	        {
	            // A null reader returns null. A reader with zero rows instead falls through to the
	            // return below with an empty list.
	            if (rdr == null) return null; 
	            List<PickupRequestProduct> s = new List<PickupRequestProduct>();
	            // Read is synchronous and advances through the current result set only. Any later
	            // result sets in a batch are left unread when the reader is disposed.
	            while (rdr.Read()) 
	            {
	                // Properties are looked up by column name, so the order of columns in the
	                // SELECT does not matter. Every named column must be present, or the
	                // SqlDataReader indexer throws IndexOutOfRangeException. Non-nullable
	                // properties pass a second argument (0, "", false or 0L) to their helper.
	                // Price goes through the ...Null helper yet still passes decimal.Zero.
	                PickupRequestProduct ba = new PickupRequestProduct()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    PickupRequestFK = Utils.GetDBInt32(rdr["PickupRequestFK"], 0),
							PickupProductFK = Utils.GetDBInt32(rdr["PickupProductFK"], 0),
							Qty = Utils.GetDBInt32(rdr["Qty"], 0),
							Price = Utils.GetDBDecimalNull(rdr["Price"], decimal.Zero),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                // Rows are appended in the order the query returns them, so any required
	                // ordering has to come from ORDER BY in the SQL.
	                s.Add(ba);
	            }
	            // The list is produced here, and the reader is disposed as control leaves the
	            // using block.
	            return s;
	        }
        }
		
		/// <summary>
		/// Async entry point: awaits Utils.V with the SQL text, then maps the rows without further
		/// awaits. Reading the rows therefore runs synchronously on the continuation.
		/// </summary>
		public async static Task<List<Shop>> Shop(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	// Calls the SqlDataReader overload, which disposes the reader and returns null if
        	// Utils.V produced null.
        	return Shop(rdr);
        }
		
		/// <summary>
		/// Synchronous counterpart of the async Shop. With no await, the calling thread is held
		/// until Utils.W returns and every row has been mapped.
		/// </summary>
		public static List<Shop> Shop_X(string sql) 
        { 
        	// Overload resolution must land on Shop(SqlDataReader) here. The string overload
        	// returns a Task and could not be returned as List<Shop>.
        	return Shop(Utils.W(sql));
        }
		
		/// <summary>
		/// Same mapping pattern as PickupRequestProduct: a null reader gives null, and each row
		/// gives one Shop in reader order.
		/// </summary>
		public static List<Shop> Shop(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<Shop> s = new List<Shop>();
	            while (rdr.Read()) 
	            {
	                // CustomerFK, like the audit columns, goes through GetDBInt32Null with no
	                // second argument. ShopOwner passes 0 to GetDBInt32.
	                Shop ba = new Shop()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    ShopOwner = Utils.GetDBInt32(rdr["ShopOwner"], 0),
							ShopName = Utils.GetDBString(rdr["ShopName"], ""),
							Url = Utils.GetDBString(rdr["Url"], ""),
							Notes = Utils.GetDBString(rdr["Notes"], ""),
							CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for ShopAttendant. It has the same shape as the other async methods here, so
		/// a change to how Utils.V is awaited needs repeating in each of them.
		/// </summary>
		public async static Task<List<ShopAttendant>> ShopAttendant(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return ShopAttendant(rdr);
        }
		
		/// <summary>
		/// Synchronous path. It resolves to the reader overload below, which owns and disposes
		/// whatever Utils.W returned.
		/// </summary>
		public static List<ShopAttendant> ShopAttendant_X(string sql) 
        { 
        	return ShopAttendant(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to ShopAttendant objects, returning null for a null reader and an empty list
		/// for zero rows.
		/// </summary>
		public static List<ShopAttendant> ShopAttendant(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<ShopAttendant> s = new List<ShopAttendant>();
	            while (rdr.Read()) 
	            {
	                // Attendant and ShopLocationFK pass 0 as their second argument. RankFK uses
	                // the nullable helper with none.
	                ShopAttendant ba = new ShopAttendant()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    Attendant = Utils.GetDBInt32(rdr["Attendant"], 0),
							ShopLocationFK = Utils.GetDBInt32(rdr["ShopLocationFK"], 0),
							RankFK = Utils.GetDBInt32Null(rdr["RankFK"]),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for ShopEmail: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<ShopEmail>> ShopEmail(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return ShopEmail(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<ShopEmail> ShopEmail_X(string sql) 
        { 
        	return ShopEmail(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to ShopEmail objects, disposing the reader whether mapping succeeds or throws.
		/// </summary>
		public static List<ShopEmail> ShopEmail(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<ShopEmail> s = new List<ShopEmail>();
	            while (rdr.Read()) 
	            {
	                // Only three non-audit columns are read here: EntryID, ShopLocationFK and
	                // EmailAddress. The query must still select every audit column and SysRef, or
	                // the indexer throws.
	                ShopEmail ba = new ShopEmail()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    ShopLocationFK = Utils.GetDBInt32(rdr["ShopLocationFK"], 0),
							EmailAddress = Utils.GetDBString(rdr["EmailAddress"], ""),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for ShopLocation: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<ShopLocation>> ShopLocation(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return ShopLocation(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<ShopLocation> ShopLocation_X(string sql) 
        { 
        	return ShopLocation(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to ShopLocation objects in reader order, with null for a null reader.
		/// </summary>
		public static List<ShopLocation> ShopLocation(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<ShopLocation> s = new List<ShopLocation>();
	            while (rdr.Read()) 
	            {
	                // ShopAddress, ShopManager and NqrIssuedFK are read as nullable integers
	                // through GetDBInt32Null, not as text. ShopFK passes 0.
	                ShopLocation ba = new ShopLocation()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    ShopFK = Utils.GetDBInt32(rdr["ShopFK"], 0),
							LocationName = Utils.GetDBString(rdr["LocationName"], ""),
							ShopAddress = Utils.GetDBInt32Null(rdr["ShopAddress"]),
							ShopManager = Utils.GetDBInt32Null(rdr["ShopManager"]),
							NqrIssuedFK = Utils.GetDBInt32Null(rdr["NqrIssuedFK"]),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for ShopLocationAttachment: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<ShopLocationAttachment>> ShopLocationAttachment(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return ShopLocationAttachment(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<ShopLocationAttachment> ShopLocationAttachment_X(string sql) 
        { 
        	return ShopLocationAttachment(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to ShopLocationAttachment objects, disposing the reader on every exit.
		/// </summary>
		public static List<ShopLocationAttachment> ShopLocationAttachment(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<ShopLocationAttachment> s = new List<ShopLocationAttachment>();
	            while (rdr.Read()) 
	            {
	                // FileSize and AttachmentType go through the nullable integer helper.
	                // Filename, MimeType and Notes pass "" as their second argument.
	                ShopLocationAttachment ba = new ShopLocationAttachment()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    ShopLocationFK = Utils.GetDBInt32(rdr["ShopLocationFK"], 0),
							Filename = Utils.GetDBString(rdr["Filename"], ""),
							FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
							MimeType = Utils.GetDBString(rdr["MimeType"], ""),
							Notes = Utils.GetDBString(rdr["Notes"], ""),
							AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for ShopLocationAttachmentType: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentType(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return ShopLocationAttachmentType(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<ShopLocationAttachmentType> ShopLocationAttachmentType_X(string sql) 
        { 
        	return ShopLocationAttachmentType(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to ShopLocationAttachmentType objects in reader order.
		/// </summary>
		public static List<ShopLocationAttachmentType> ShopLocationAttachmentType(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<ShopLocationAttachmentType> s = new List<ShopLocationAttachmentType>();
	            while (rdr.Read()) 
	            {
	                // No SysRef column is read for this entity, so its query need not select one.
	                // SysRowVersion is still read and must be present.
	                ShopLocationAttachmentType ba = new ShopLocationAttachmentType()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    ShopLocationAttachmentTypeName = Utils.GetDBString(rdr["ShopLocationAttachmentTypeName"], ""),
							IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for ShopPhone: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<ShopPhone>> ShopPhone(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return ShopPhone(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<ShopPhone> ShopPhone_X(string sql) 
        { 
        	return ShopPhone(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to ShopPhone objects, returning null for a null reader.
		/// </summary>
		public static List<ShopPhone> ShopPhone(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<ShopPhone> s = new List<ShopPhone>();
	            while (rdr.Read()) 
	            {
	                // Phone is read with the non-nullable GetDBDecimal and decimal.Zero, so it is
	                // held as a decimal, not a string.
	                ShopPhone ba = new ShopPhone()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    ShopLocationFK = Utils.GetDBInt32(rdr["ShopLocationFK"], 0),
							Phone = Utils.GetDBDecimal(rdr["Phone"], decimal.Zero),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for AssignedTaskDetails: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<AssignedTaskDetails>> AssignedTaskDetails(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return AssignedTaskDetails(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<AssignedTaskDetails> AssignedTaskDetails_X(string sql) 
        { 
        	return AssignedTaskDetails(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to AssignedTaskDetails objects in reader order.
		/// </summary>
		public static List<AssignedTaskDetails> AssignedTaskDetails(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<AssignedTaskDetails> s = new List<AssignedTaskDetails>();
	            while (rdr.Read()) 
	            {
	                // TaskStep passes 0 as its second argument. DurationMinutesTakenToComplete is
	                // read after SysRef through the nullable helper.
	                AssignedTaskDetails ba = new AssignedTaskDetails()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    AssignedTaskFK = Utils.GetDBInt32(rdr["AssignedTaskFK"], 0),
							TaskStep = Utils.GetDBInt32(rdr["TaskStep"], 0),
							TaskDetails = Utils.GetDBString(rdr["TaskDetails"], ""),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
							DurationMinutesTakenToComplete = Utils.GetDBInt32Null(rdr["DurationMinutesTakenToComplete"])
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for CacRegisteredAddress: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<CacRegisteredAddress>> CacRegisteredAddress(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return CacRegisteredAddress(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<CacRegisteredAddress> CacRegisteredAddress_X(string sql) 
        { 
        	return CacRegisteredAddress(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to CacRegisteredAddress objects, disposing the reader on every exit.
		/// </summary>
		public static List<CacRegisteredAddress> CacRegisteredAddress(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<CacRegisteredAddress> s = new List<CacRegisteredAddress>();
	            while (rdr.Read()) 
	            {
	                // Four integer keys (CacCompanyFK, RegisteredAddressFK, DirectorFK and
	                // FiledBy) pass 0 to GetDBInt32. BillDetailsFK uses the nullable helper.
	                CacRegisteredAddress ba = new CacRegisteredAddress()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    CacCompanyFK = Utils.GetDBInt32(rdr["CacCompanyFK"], 0),
							RegisteredAddressFK = Utils.GetDBInt32(rdr["RegisteredAddressFK"], 0),
							DirectorFK = Utils.GetDBInt32(rdr["DirectorFK"], 0),
							FiledBy = Utils.GetDBInt32(rdr["FiledBy"], 0),
							BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
							Notes = Utils.GetDBString(rdr["Notes"], ""),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                s.Add(ba);
	            }
	            return s;
	        }
        }
		
		/// <summary>
		/// Async path for InvoiceItemDeduction: awaits Utils.V, then maps synchronously.
		/// </summary>
		public async static Task<List<InvoiceItemDeduction>> InvoiceItemDeduction(String sql) 
        { 
        	System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
        	return InvoiceItemDeduction(rdr);
        }
		
		/// <summary>
		/// Synchronous path through Utils.W into the reader overload.
		/// </summary>
		public static List<InvoiceItemDeduction> InvoiceItemDeduction_X(string sql) 
        { 
        	return InvoiceItemDeduction(Utils.W(sql));
        }
		
		/// <summary>
		/// Maps rows to InvoiceItemDeduction objects. A null reader gives null, and zero rows give
		/// an empty list.
		/// </summary>
		public static List<InvoiceItemDeduction> InvoiceItemDeduction(SqlDataReader rdr) 
        { 
        	using (rdr)
	        {
	            if (rdr == null) return null; 
	            List<InvoiceItemDeduction> s = new List<InvoiceItemDeduction>();
	            while (rdr.Read()) 
	            {
	                // DateStarted uses GetDBDateTime with a single argument, unlike DateStopped,
	                // which uses the nullable helper. FixedAmount and ParentPercent both pass
	                // decimal.Zero to GetDBDecimalNull. ParentInvoiceItem and
	                // DeductionBeneficiaryAccountFK pass 0.
	                InvoiceItemDeduction ba = new InvoiceItemDeduction()
	                {
	                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
	                    InvoiceItemFK = Utils.GetDBInt32(rdr["InvoiceItemFK"], 0),
							DeductionBeneficiaryFK = Utils.GetDBInt32(rdr["DeductionBeneficiaryFK"], 0),
							DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
							DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
							DeductionID = Utils.GetDBString(rdr["DeductionID"], ""),
							DeductionBeneficiaryAccountFK = Utils.GetDBInt32(rdr["DeductionBeneficiaryAccountFK"], 0),
							FixedAmount = Utils.GetDBDecimalNull(rdr["FixedAmount"], decimal.Zero),
							ParentPercent = Utils.GetDBDecimalNull(rdr["ParentPercent"], decimal.Zero),
							ParentInvoiceItem = Utils.GetDBInt32(rdr["ParentInvoiceItem"], 0),
							Notes = Utils.GetDBString(rdr["Notes"], ""),
	                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
	                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
	                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
	                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
	                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
	                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
	                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
	                };
	                // Each deduction row adds one element, so a query returning two rows yields a
	                // list with Count 2 in that order.
	                s.Add(ba);
	            }
	            // The reader is disposed as control leaves the using block, after the list has
	            // been produced.
	            return s;
	        }
        }
    }
}
