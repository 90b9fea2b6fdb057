/*
 * Turns SQL query results into lists of typed records for shipment payments, shipment items, item
 * attachments and their types, item charges, shipment tracking, Skype messages, participants,
 * topics and users, and staff activity reports. Each record type has up to three static members
 * sharing its name: an async one that takes SQL text and awaits Utils.V, a synchronous _X one that
 * passes W(sql) straight on, and one that takes a SqlDataReader and does the mapping. Both
 * SQL-taking members route into the reader overload. The reader overload returns null for a null
 * reader, builds one object per row by looking up each column by name, and disposes the reader
 * when it finishes.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Awaits Utils.V(sql) for the reader, then maps it synchronously through the reader
		/// overload. Rows are pulled with Read, not ReadAsync, so only obtaining the reader is
		/// awaited, not the row loop. The reader is disposed both by this using block and by the
		/// one inside the overload.
		/// </summary>
		public static async Task<List<ShipmentChargesPayment>> ShipmentChargesPayment(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return ShipmentChargesPayment(rdr);
		}// ShipmentChargesPayment()

		/// <summary>
		/// Synchronous counterpart of the async method above. The result of W(sql) goes straight to
		/// the reader overload with no using block here, so disposing that reader rests entirely
		/// with the overload.
		/// </summary>
		public static List<ShipmentChargesPayment> ShipmentChargesPayment_X(string sql)
		{
			return ShipmentChargesPayment(W(sql));
		}// ShipmentChargesPayment_X()

		public static List<ShipmentChargesPayment> ShipmentChargesPayment(SqlDataReader rdr)
		{
			// The using block also covers the null check. A using on a null reference skips
			// disposal, so a null reader returns null without throwing. Callers must therefore
			// tell null (no reader) apart from an empty list (a reader with zero rows).
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<ShipmentChargesPayment> s = new List<ShipmentChargesPayment>();
				// Objects are added in the order the query returns rows. Each rdr["name"] lookup
				// throws IndexOutOfRangeException if that column is absent from the result set.
				// The SQL must therefore select every column named below, whatever it filters or
				// joins.
				while (rdr.Read())
				{
					// Columns read with a non-Null helper pass a second argument (0, 0m, "" or
					// false). The *Null helpers take only the column value, and TransDate goes
					// through GetDBDateTime, which also gets no second argument, unlike
					// ValueDate's GetDBDateTimeNull.
					ShipmentChargesPayment d = new ShipmentChargesPayment
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ShipmentFK = GetDBInt32Null(rdr["ShipmentFK"]),
						AmountPaid = GetDBDecimal(rdr["AmountPaid"], 0m),
						CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]),
						TransDate = GetDBDateTime(rdr["TransDate"]),
						ValueDate = GetDBDateTimeNull(rdr["ValueDate"]),
						DebitBankAccountFK = GetDBInt32(rdr["DebitBankAccountFK"], 0),
						CreditBankAccountFK = GetDBInt32(rdr["CreditBankAccountFK"], 0),
						PaymentRef = GetDBString(rdr["PaymentRef"], ""),
						ReceiptRef = GetDBString(rdr["ReceiptRef"], ""),
						PaidBy = GetDBInt32Null(rdr["PaidBy"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				// With zero rows the loop never runs, and an empty, non-null list comes back. The
				// reader is disposed as control leaves the using block, after the list is
				// complete.
				return s;
			}
		}
		public static async Task<List<ShipmentItems>> ShipmentItems(string sql)
		{
			// The same await-then-map flow as ShipmentChargesPayment, ending in the ShipmentItems
			// reader overload.
			using (SqlDataReader rdr = await Utils.V(sql))
				return ShipmentItems(rdr);
		}// ShipmentItems()

		public static List<ShipmentItems> ShipmentItems_X(string sql)
		{
			return ShipmentItems(W(sql));
		}// ShipmentItems_X()

		public static List<ShipmentItems> ShipmentItems(SqlDataReader rdr)
		{
			using (rdr)
			{
				// The same null-reader rule applies: null in gives null out, and any open reader
				// is disposed on every exit from this method.
				if (rdr is null)
					return null;
				List<ShipmentItems> s = new List<ShipmentItems>();
				while (rdr.Read())
				{
					// InitialCost and PurchaseCost are the only columns here read with
					// GetDBDecimalNull. That helper is passed 0m as a second argument, unlike the
					// Int32 and DateTime *Null helpers, which take the column value alone.
					ShipmentItems d = new ShipmentItems
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ItemDescription = GetDBString(rdr["ItemDescription"], ""),
						GoodsClassificationFK = GetDBInt32(rdr["GoodsClassificationFK"], 0),
						DateManufactured = GetDBDateTimeNull(rdr["DateManufactured"]),
						DatePurchased = GetDBDateTimeNull(rdr["DatePurchased"]),
						ManufacturingCode = GetDBString(rdr["ManufacturingCode"], ""),
						SourceCountry = GetDBInt32Null(rdr["SourceCountry"]),
						Seller = GetDBInt32Null(rdr["Seller"]),
						InitialCost = GetDBDecimalNull(rdr["InitialCost"], 0m),
						InitialCurrencyFK = GetDBInt32Null(rdr["InitialCurrencyFK"]),
						PurchaseCost = GetDBDecimalNull(rdr["PurchaseCost"], 0m),
						PurchaseCurrencyFK = GetDBInt32Null(rdr["PurchaseCurrencyFK"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return ShipmentItemsAttachment(rdr);
		}// ShipmentItemsAttachment()

		public static List<ShipmentItemsAttachment> ShipmentItemsAttachment_X(string sql)
		{
			return ShipmentItemsAttachment(W(sql));
		}// ShipmentItemsAttachment_X()

		public static List<ShipmentItemsAttachment> ShipmentItemsAttachment(SqlDataReader rdr)
		{
			// The reader is owned by this method from here on: whether it comes from the async
			// wrapper, the _X wrapper or a direct caller, it is disposed when the block exits.
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<ShipmentItemsAttachment> s = new List<ShipmentItemsAttachment>();
				while (rdr.Read())
				{
					// ShipmentItemsFK is read with GetDBInt32 and a 0 argument, rather than the
					// Null variant used for FileSize and AttachmentType. Filename, MimeType and
					// Notes all go through GetDBString with "" as the second argument.
					ShipmentItemsAttachment d = new ShipmentItemsAttachment
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ShipmentItemsFK = GetDBInt32(rdr["ShipmentItemsFK"], 0),
						Filename = GetDBString(rdr["Filename"], ""),
						FileSize = GetDBInt32Null(rdr["FileSize"]),
						MimeType = GetDBString(rdr["MimeType"], ""),
						Notes = GetDBString(rdr["Notes"], ""),
						AttachmentType = GetDBInt32Null(rdr["AttachmentType"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<ShipmentItemsAttachmentType>> ShipmentItemsAttachmentType(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return ShipmentItemsAttachmentType(rdr);
		}// ShipmentItemsAttachmentType()

		public static List<ShipmentItemsAttachmentType> ShipmentItemsAttachmentType_X(string sql)
		{
			return ShipmentItemsAttachmentType(W(sql));
		}// ShipmentItemsAttachmentType_X()

		public static List<ShipmentItemsAttachmentType> ShipmentItemsAttachmentType(SqlDataReader rdr)
		{
			// The reader is disposed on both exits, the early null return and the normal return
			// after the loop.
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<ShipmentItemsAttachmentType> s = new List<ShipmentItemsAttachmentType>();
				while (rdr.Read())
				{
					// Unlike the other mappings here, no SysRef column is read. A query for this
					// type must return at least these nine columns: EntryID, the name, IsRequired,
					// the four audit columns, IsDeleted and SysRowVersion.
					ShipmentItemsAttachmentType d = new ShipmentItemsAttachmentType
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ShipmentItemsAttachmentTypeName = GetDBString(rdr["ShipmentItemsAttachmentTypeName"], ""),
						IsRequired = GetDBBool(rdr["IsRequired"], false),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return ShipmentItemsCharges(rdr);
		}// ShipmentItemsCharges()

		public static List<ShipmentItemsCharges> ShipmentItemsCharges_X(string sql)
		{
			return ShipmentItemsCharges(W(sql));
		}// ShipmentItemsCharges_X()

		public static List<ShipmentItemsCharges> ShipmentItemsCharges(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<ShipmentItemsCharges> s = new List<ShipmentItemsCharges>();
				while (rdr.Read())
				{
					// ChargeAmount uses GetDBDecimal with 0m and DueDate uses GetDBDateTime, both
					// non-Null helpers. CurrencyFK and BillDetailsFK go through GetDBInt32Null.
					ShipmentItemsCharges d = new ShipmentItemsCharges
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ShipmentItemsFK = GetDBInt32(rdr["ShipmentItemsFK"], 0),
						ChargeTypeFK = GetDBInt32(rdr["ChargeTypeFK"], 0),
						ChargeAmount = GetDBDecimal(rdr["ChargeAmount"], 0m),
						CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]),
						DueDate = GetDBDateTime(rdr["DueDate"]),
						BillDetailsFK = GetDBInt32Null(rdr["BillDetailsFK"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<ShipmentTracking>> ShipmentTracking(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return ShipmentTracking(rdr);
		}// ShipmentTracking()

		public static List<ShipmentTracking> ShipmentTracking_X(string sql)
		{
			return ShipmentTracking(W(sql));
		}// ShipmentTracking_X()

		public static List<ShipmentTracking> ShipmentTracking(SqlDataReader rdr)
		{
			// Ownership of the reader passes to this method, which disposes it whether the list is
			// built or null is returned.
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<ShipmentTracking> s = new List<ShipmentTracking>();
				while (rdr.Read())
				{
					// DateArrived goes through GetDBDateTime while DateLeft goes through
					// GetDBDateTimeNull, so only the departure column uses the Null variant.
					// ShipmentFK and AddressLocationFK both use GetDBInt32 with 0.
					ShipmentTracking d = new ShipmentTracking
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ShipmentFK = GetDBInt32(rdr["ShipmentFK"], 0),
						AddressLocationFK = GetDBInt32(rdr["AddressLocationFK"], 0),
						DateArrived = GetDBDateTime(rdr["DateArrived"]),
						DateLeft = GetDBDateTimeNull(rdr["DateLeft"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<SkypeMessage>> SkypeMessage(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return SkypeMessage(rdr);
		}// SkypeMessage()

		public static List<SkypeMessage> SkypeMessage_X(string sql)
		{
			return SkypeMessage(W(sql));
		}// SkypeMessage_X()

		public static List<SkypeMessage> SkypeMessage(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<SkypeMessage> s = new List<SkypeMessage>();
				while (rdr.Read())
				{
					// MessagesID is a separate column from EntryID; both are read independently
					// with GetDBInt32 and a 0 argument. SkypeTopicFK and PostedBy likewise use the
					// non-Null Int32 helper.
					SkypeMessage d = new SkypeMessage
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						SkypeTopicFK = GetDBInt32(rdr["SkypeTopicFK"], 0),
						PostedBy = GetDBInt32(rdr["PostedBy"], 0),
						DatePosted = GetDBDateTime(rdr["DatePosted"]),
						MessageBody = GetDBString(rdr["MessageBody"], ""),
						MessagesID = GetDBInt32(rdr["MessagesID"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<SkypeParticipants>> SkypeParticipants(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return SkypeParticipants(rdr);
		}// SkypeParticipants()

		public static List<SkypeParticipants> SkypeParticipants_X(string sql)
		{
			return SkypeParticipants(W(sql));
		}// SkypeParticipants_X()

		public static List<SkypeParticipants> SkypeParticipants(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<SkypeParticipants> s = new List<SkypeParticipants>();
				while (rdr.Read())
				{
					// ParticipantsID is read alongside EntryID as its own column. SkypeTopicFK and
					// SkypeUserFK both use GetDBInt32 with 0, and DateAdded uses GetDBDateTime.
					SkypeParticipants d = new SkypeParticipants
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						SkypeTopicFK = GetDBInt32(rdr["SkypeTopicFK"], 0),
						SkypeUserFK = GetDBInt32(rdr["SkypeUserFK"], 0),
						DateAdded = GetDBDateTime(rdr["DateAdded"]),
						ParticipantsID = GetDBInt32(rdr["ParticipantsID"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<SkypeTopic>> SkypeTopic(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return SkypeTopic(rdr);
		}// SkypeTopic()

		public static List<SkypeTopic> SkypeTopic_X(string sql)
		{
			return SkypeTopic(W(sql));
		}// SkypeTopic_X()

		public static List<SkypeTopic> SkypeTopic(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<SkypeTopic> s = new List<SkypeTopic>();
				while (rdr.Read())
				{
					// ConversationsID is read as its own column next to EntryID. IsExternal and
					// IsDeleted both use GetDBBool with false as the second argument.
					SkypeTopic d = new SkypeTopic
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						TopicName = GetDBString(rdr["TopicName"], ""),
						StartedBy = GetDBInt32(rdr["StartedBy"], 0),
						DateStarted = GetDBDateTime(rdr["DateStarted"]),
						ConversationsID = GetDBInt32(rdr["ConversationsID"], 0),
						IsExternal = GetDBBool(rdr["IsExternal"], false),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		public static async Task<List<SkypeUser>> SkypeUser(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return SkypeUser(rdr);
		}// SkypeUser()

		public static List<SkypeUser> SkypeUser_X(string sql)
		{
			return SkypeUser(W(sql));
		}// SkypeUser_X()

		public static List<SkypeUser> SkypeUser(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;
				List<SkypeUser> s = new List<SkypeUser>();
				while (rdr.Read())
				{
					// UserDataFK is the only foreign key column in this mapping, and it is read
					// with GetDBInt32Null. SkypeId goes through GetDBString with "".
					SkypeUser d = new SkypeUser
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						SkypeId = GetDBString(rdr["SkypeId"], ""),
						UserDataFK = GetDBInt32Null(rdr["UserDataFK"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					s.Add(d);
				}
				return s;
			}
		}
		/// <summary>
		/// Follows the same pattern as the other async wrappers. The awaited reader is handed to
		/// the StaffActivityReport(SqlDataReader) overload and also disposed when this using block
		/// exits.
		/// </summary>
		public static async Task<List<StaffActivityReport>> StaffActivityReport(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return StaffActivityReport(rdr);
		}// StaffActivityReport()

		/// <summary>
		/// There is no using block here, so disposing the reader from W(sql) rests with the
		/// StaffActivityReport reader overload, as with the other _X methods.
		/// </summary>
		public static List<StaffActivityReport> StaffActivityReport_X(string sql)
		{
			return StaffActivityReport(W(sql));
		}// StaffActivityReport_X()
	} // class DTO
} // ns
