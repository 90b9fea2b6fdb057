using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using A;
namespace  ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Runs the query and maps every row to a VatFilingAttachment. A null result means no
		/// reader was produced. An empty result set gives an empty list, so callers can tell the
		/// two apart.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VatFilingAttachment>> VatFilingAttachment(string sql)
		{
			// Only the reader is opened asynchronously. The rows below are still read with the
			// synchronous Read call.
			var rdr = await SQL.SqlReaderAsync(sql);
			// The null check must come before the using block so that a missing reader returns
			// null rather than an empty list.
			if (rdr == null) { return null; }
			// The reader is disposed on every exit, including when a column lookup or conversion
			// throws partway through the rows.
			using (rdr)
			{
				List<VatFilingAttachment> list = new List<VatFilingAttachment>();
				// The loop runs zero times for an empty result set, and the method then returns an
				// empty list, not null.
				while (rdr.Read())
				{
					// Columns are looked up by name, so the query must select every column listed
					// here. SqlDataReader throws IndexOutOfRangeException for a name that is not
					// in the result. Non-null helpers turn a database NULL into the given default,
					// so a NULL key and a stored 0 both come out as 0.
					VatFilingAttachment m = new VatFilingAttachment
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						Filename = Utils.GetDBString( rdr[OTWB.B(32344)], "" ),
						FileSize = Utils.GetDBInt32Null( rdr[OTWB.B(32361)] ),
						MimeType = Utils.GetDBString( rdr[OTWB.B(32378)], "" ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						AttachmentType = Utils.GetDBInt32Null( rdr[OTWB.B(32395)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				// The list is built in full before the reader is disposed, so nothing in it
				// depends on the open reader.
				return list;
			}
		}
		#endif
		//+X
		public static List<VatFilingAttachment> VatFilingAttachment_X(string sql)
		{
			// Utils.W's result selects the reader overload below. That overload takes ownership of
			// the reader and disposes it.
			return VatFilingAttachment( Utils.W(sql)) ;
		}
		//+X
		public static List<VatFilingAttachment> VatFilingAttachment(SqlDataReader rdr)
		{
			// This overload owns the reader passed in and disposes it whatever the outcome.
			// Callers must not use the reader afterwards.
			using (rdr)
			{
				// A null resource is allowed in a using block, so a null reader skips disposal and
				// returns null.
				if (rdr == null) { return null; }
				List<VatFilingAttachment> list = new List<VatFilingAttachment>();
				while (rdr.Read())
				{
					VatFilingAttachment m = new VatFilingAttachment
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						Filename = Utils.GetDBString( rdr[OTWB.B(32344)], "" ),
						FileSize = Utils.GetDBInt32Null( rdr[OTWB.B(32361)] ),
						MimeType = Utils.GetDBString( rdr[OTWB.B(32378)], "" ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						AttachmentType = Utils.GetDBInt32Null( rdr[OTWB.B(32395)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Maps attachment-type rows. These rows have no SysRef column, so the query needs only the
		/// columns read here.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<VatFilingAttachmentType> list = new List<VatFilingAttachmentType>();
				while (rdr.Read())
				{
					VatFilingAttachmentType m = new VatFilingAttachmentType
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingAttachmentTypeName = Utils.GetDBString( rdr[OTWB.B(173979)], "" ),
						IsRequired = Utils.GetDBBool( rdr[OTWB.B(32477)], false ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<VatFilingAttachmentType> VatFilingAttachmentType_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return VatFilingAttachmentType( Utils.W(sql)) ;
		}
		//+X
		public static List<VatFilingAttachmentType> VatFilingAttachmentType(SqlDataReader rdr)
		{
			// Disposes the reader passed in on every exit. A null reader returns null.
			using (rdr)
			{
				if (rdr == null) { return null; }
				List<VatFilingAttachmentType> list = new List<VatFilingAttachmentType>();
				while (rdr.Read())
				{
					VatFilingAttachmentType m = new VatFilingAttachmentType
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingAttachmentTypeName = Utils.GetDBString( rdr[OTWB.B(173979)], "" ),
						IsRequired = Utils.GetDBBool( rdr[OTWB.B(32477)], false ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Maps income-side rows to VatIn records. GrossAmount falls back to 0 on NULL. The
		/// nullable keys stay null, so an unset key is not confused with 0.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VatIn>> VatIn(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<VatIn> list = new List<VatIn>();
				while (rdr.Read())
				{
					// VatFilingFK uses the non-null helper, so a row with a NULL filing key maps
					// to 0.
					VatIn m = new VatIn
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						TransRef = Utils.GetDBString( rdr[OTWB.B(82657)], "" ),
						TransactionDate = Utils.GetDBDateTimeNull( rdr[OTWB.B(36151)] ),
						CustomerFK = Utils.GetDBInt32Null( rdr[OTWB.B(30976)] ),
						IncomeSourceFK = Utils.GetDBInt32Null( rdr[OTWB.B(133501)] ),
						CurrencyFK = Utils.GetDBInt32Null( rdr[OTWB.B(31846)] ),
						GrossAmount = Utils.GetDBDecimal( rdr[OTWB.B(174034)], 0M ),
						VatIncluded = Utils.GetDBDecimalNull( rdr[OTWB.B(174057)], 0M ),
						SettlementTypeFK = Utils.GetDBInt32Null( rdr[OTWB.B(40994)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
						IceCheckFK = Utils.GetDBInt32Null( rdr[OTWB.B(36895)] ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<VatIn> VatIn_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return VatIn( Utils.W(sql)) ;
		}
		//+X
		public static List<VatIn> VatIn(SqlDataReader rdr)
		{
			// Disposes the reader passed in on every exit. A null reader returns null.
			using (rdr)
			{
				if (rdr == null) { return null; }
				List<VatIn> list = new List<VatIn>();
				while (rdr.Read())
				{
					VatIn m = new VatIn
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						TransRef = Utils.GetDBString( rdr[OTWB.B(82657)], "" ),
						TransactionDate = Utils.GetDBDateTimeNull( rdr[OTWB.B(36151)] ),
						CustomerFK = Utils.GetDBInt32Null( rdr[OTWB.B(30976)] ),
						IncomeSourceFK = Utils.GetDBInt32Null( rdr[OTWB.B(133501)] ),
						CurrencyFK = Utils.GetDBInt32Null( rdr[OTWB.B(31846)] ),
						GrossAmount = Utils.GetDBDecimal( rdr[OTWB.B(174034)], 0M ),
						VatIncluded = Utils.GetDBDecimalNull( rdr[OTWB.B(174057)], 0M ),
						SettlementTypeFK = Utils.GetDBInt32Null( rdr[OTWB.B(40994)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
						IceCheckFK = Utils.GetDBInt32Null( rdr[OTWB.B(36895)] ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Maps expense-side rows to VatOut records. The layout matches VatIn except for the
		/// supplier, expenditure source and IcePaymentFK columns.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VatOut>> VatOut(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<VatOut> list = new List<VatOut>();
				while (rdr.Read())
				{
					VatOut m = new VatOut
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						TransRef = Utils.GetDBString( rdr[OTWB.B(82657)], "" ),
						TransactionDate = Utils.GetDBDateTimeNull( rdr[OTWB.B(36151)] ),
						Supplier = Utils.GetDBInt32Null( rdr[OTWB.B(174080)] ),
						ExpenditureSourceFK = Utils.GetDBInt32Null( rdr[OTWB.B(174097)] ),
						CurrencyFK = Utils.GetDBInt32Null( rdr[OTWB.B(31846)] ),
						GrossAmount = Utils.GetDBDecimal( rdr[OTWB.B(174034)], 0M ),
						VatIncluded = Utils.GetDBDecimalNull( rdr[OTWB.B(174057)], 0M ),
						SettlementTypeFK = Utils.GetDBInt32Null( rdr[OTWB.B(40994)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
						IcePaymentFK = Utils.GetDBInt32Null( rdr[OTWB.B(34663)] ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<VatOut> VatOut_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return VatOut( Utils.W(sql)) ;
		}
		//+X
		public static List<VatOut> VatOut(SqlDataReader rdr)
		{
			// Disposes the reader passed in on every exit. A null reader returns null.
			using (rdr)
			{
				if (rdr == null) { return null; }
				List<VatOut> list = new List<VatOut>();
				while (rdr.Read())
				{
					VatOut m = new VatOut
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						TransRef = Utils.GetDBString( rdr[OTWB.B(82657)], "" ),
						TransactionDate = Utils.GetDBDateTimeNull( rdr[OTWB.B(36151)] ),
						Supplier = Utils.GetDBInt32Null( rdr[OTWB.B(174080)] ),
						ExpenditureSourceFK = Utils.GetDBInt32Null( rdr[OTWB.B(174097)] ),
						CurrencyFK = Utils.GetDBInt32Null( rdr[OTWB.B(31846)] ),
						GrossAmount = Utils.GetDBDecimal( rdr[OTWB.B(174034)], 0M ),
						VatIncluded = Utils.GetDBDecimalNull( rdr[OTWB.B(174057)], 0M ),
						SettlementTypeFK = Utils.GetDBInt32Null( rdr[OTWB.B(40994)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
						IcePaymentFK = Utils.GetDBInt32Null( rdr[OTWB.B(34663)] ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Maps payment rows. PaymentDate is read with the non-nullable date helper, unlike the
		/// audit dates, which stay nullable.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VatPayment>> VatPayment(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<VatPayment> list = new List<VatPayment>();
				while (rdr.Read())
				{
					VatPayment m = new VatPayment
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						AmountPaid = Utils.GetDBDecimal( rdr[OTWB.B(73150)], 0M ),
						PaymentDate = Utils.GetDBDateTime( rdr[OTWB.B(80383)] ),
						PaymentRef = Utils.GetDBString( rdr[OTWB.B(38371)], "" ),
						ReceiptRef = Utils.GetDBString( rdr[OTWB.B(133807)], "" ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<VatPayment> VatPayment_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return VatPayment( Utils.W(sql)) ;
		}
		//+X
		public static List<VatPayment> VatPayment(SqlDataReader rdr)
		{
			// Disposes the reader passed in on every exit. A null reader returns null.
			using (rdr)
			{
				if (rdr == null) { return null; }
				List<VatPayment> list = new List<VatPayment>();
				while (rdr.Read())
				{
					VatPayment m = new VatPayment
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VatFilingFK = Utils.GetDBInt32( rdr[OTWB.B(69659)], 0 ),
						AmountPaid = Utils.GetDBDecimal( rdr[OTWB.B(73150)], 0M ),
						PaymentDate = Utils.GetDBDateTime( rdr[OTWB.B(80383)] ),
						PaymentRef = Utils.GetDBString( rdr[OTWB.B(38371)], "" ),
						ReceiptRef = Utils.GetDBString( rdr[OTWB.B(133807)], "" ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Maps vehicle rows. VehicleTypeFK and VehicleModelFK become 0 on NULL, while the colour,
		/// currency, customs duty and parent keys stay null. SeatingCapacity and YearOfManufacture
		/// are read as nullable 16-bit values.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<Vehicle>> Vehicle(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<Vehicle> list = new List<Vehicle>();
				while (rdr.Read())
				{
					Vehicle m = new Vehicle
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						ChassisNumber = Utils.GetDBString( rdr[OTWB.B(174136)], "" ),
						TagID = Utils.GetDBString( rdr[OTWB.B(174163)], "" ),
						VehicleTypeFK = Utils.GetDBInt32( rdr[OTWB.B(63232)], 0 ),
						VehicleModelFK = Utils.GetDBInt32( rdr[OTWB.B(31275)], 0 ),
						VehicleColorFK = Utils.GetDBInt32Null( rdr[OTWB.B(174174)] ),
						IsPrivateUse = Utils.GetDBBool( rdr[OTWB.B(174203)], false ),
						RegistrationNumber = Utils.GetDBString( rdr[OTWB.B(127491)], "" ),
						EngineNumber = Utils.GetDBString( rdr[OTWB.B(74346)], "" ),
						SeatingCapacity = Utils.GetDBInt16Null( rdr[OTWB.B(68448)] ),
						DateImported = Utils.GetDBDateTimeNull( rdr[OTWB.B(174228)] ),
						CifValue = Utils.GetDBDecimalNull( rdr[OTWB.B(66593)], 0M ),
						CurrencyFK = Utils.GetDBInt32Null( rdr[OTWB.B(31846)] ),
						CustomsDutyFK = Utils.GetDBInt32Null( rdr[OTWB.B(174253)] ),
						IsRightHandDrive = Utils.GetDBBool( rdr[OTWB.B(174280)], false ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
						YearOfManufacture = Utils.GetDBInt16Null( rdr[OTWB.B(111661)] ),
						ParentFK = Utils.GetDBInt32Null( rdr[OTWB.B(32796)] ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<Vehicle> Vehicle_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return Vehicle( Utils.W(sql)) ;
		}
		//+X
		public static List<Vehicle> Vehicle(SqlDataReader rdr)
		{
			// Disposes the reader passed in on every exit. A null reader returns null.
			using (rdr)
			{
				if (rdr == null) { return null; }
				List<Vehicle> list = new List<Vehicle>();
				while (rdr.Read())
				{
					Vehicle m = new Vehicle
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						ChassisNumber = Utils.GetDBString( rdr[OTWB.B(174136)], "" ),
						TagID = Utils.GetDBString( rdr[OTWB.B(174163)], "" ),
						VehicleTypeFK = Utils.GetDBInt32( rdr[OTWB.B(63232)], 0 ),
						VehicleModelFK = Utils.GetDBInt32( rdr[OTWB.B(31275)], 0 ),
						VehicleColorFK = Utils.GetDBInt32Null( rdr[OTWB.B(174174)] ),
						IsPrivateUse = Utils.GetDBBool( rdr[OTWB.B(174203)], false ),
						RegistrationNumber = Utils.GetDBString( rdr[OTWB.B(127491)], "" ),
						EngineNumber = Utils.GetDBString( rdr[OTWB.B(74346)], "" ),
						SeatingCapacity = Utils.GetDBInt16Null( rdr[OTWB.B(68448)] ),
						DateImported = Utils.GetDBDateTimeNull( rdr[OTWB.B(174228)] ),
						CifValue = Utils.GetDBDecimalNull( rdr[OTWB.B(66593)], 0M ),
						CurrencyFK = Utils.GetDBInt32Null( rdr[OTWB.B(31846)] ),
						CustomsDutyFK = Utils.GetDBInt32Null( rdr[OTWB.B(174253)] ),
						IsRightHandDrive = Utils.GetDBBool( rdr[OTWB.B(174280)], false ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
						YearOfManufacture = Utils.GetDBInt16Null( rdr[OTWB.B(111661)] ),
						ParentFK = Utils.GetDBInt32Null( rdr[OTWB.B(32796)] ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Maps accident report rows. AccidentLocation is read as an integer with 0 for NULL.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VehicleAccidentReport>> VehicleAccidentReport(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<VehicleAccidentReport> list = new List<VehicleAccidentReport>();
				while (rdr.Read())
				{
					VehicleAccidentReport m = new VehicleAccidentReport
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						AccidentLocation = Utils.GetDBInt32( rdr[OTWB.B(174313)], 0 ),
						DateOfAccident = Utils.GetDBDateTime( rdr[OTWB.B(174346)] ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<VehicleAccidentReport> VehicleAccidentReport_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return VehicleAccidentReport( Utils.W(sql)) ;
		}
		//+X
		public static List<VehicleAccidentReport> VehicleAccidentReport(SqlDataReader rdr)
		{
			// The try and finally blocks give the same ownership as the using blocks elsewhere.
			// The reader is disposed on every exit, including a throw while mapping rows.
			try
			{
				// A null reader returns null, and the finally block skips disposal.
				if (rdr == null) return null;
				List<VehicleAccidentReport> list = new List<VehicleAccidentReport>();
				while (rdr.Read())
				{
					VehicleAccidentReport m = new VehicleAccidentReport
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						AccidentLocation = Utils.GetDBInt32( rdr[OTWB.B(174313)], 0 ),
						DateOfAccident = Utils.GetDBDateTime( rdr[OTWB.B(174346)] ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				return list;
			}
			finally { if (rdr != null) rdr.Dispose(); };
		}
		/// <summary>
		/// Maps attachment rows for accident reports. The layout matches VatFilingAttachment, but
		/// the parent key is VehicleAccidentReportFK.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<VehicleAccidentReportAttachment> list = new List<VehicleAccidentReportAttachment>();
				while (rdr.Read())
				{
					VehicleAccidentReportAttachment m = new VehicleAccidentReportAttachment
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VehicleAccidentReportFK = Utils.GetDBInt32( rdr[OTWB.B(174375)], 0 ),
						Filename = Utils.GetDBString( rdr[OTWB.B(32344)], "" ),
						FileSize = Utils.GetDBInt32Null( rdr[OTWB.B(32361)] ),
						MimeType = Utils.GetDBString( rdr[OTWB.B(32378)], "" ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						AttachmentType = Utils.GetDBInt32Null( rdr[OTWB.B(32395)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<VehicleAccidentReportAttachment> VehicleAccidentReportAttachment_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return VehicleAccidentReportAttachment( Utils.W(sql)) ;
		}
		//+X
		public static List<VehicleAccidentReportAttachment> VehicleAccidentReportAttachment(SqlDataReader rdr)
		{
			// Disposes the reader passed in on every exit. A null reader returns null.
			using (rdr)
			{
				if (rdr == null) { return null; }
				List<VehicleAccidentReportAttachment> list = new List<VehicleAccidentReportAttachment>();
				while (rdr.Read())
				{
					VehicleAccidentReportAttachment m = new VehicleAccidentReportAttachment
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VehicleAccidentReportFK = Utils.GetDBInt32( rdr[OTWB.B(174375)], 0 ),
						Filename = Utils.GetDBString( rdr[OTWB.B(32344)], "" ),
						FileSize = Utils.GetDBInt32Null( rdr[OTWB.B(32361)] ),
						MimeType = Utils.GetDBString( rdr[OTWB.B(32378)], "" ),
						Notes = Utils.GetDBString( rdr[OTWB.B(29674)], "" ),
						AttachmentType = Utils.GetDBInt32Null( rdr[OTWB.B(32395)] ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
						SysRef = Utils.GetDBString( rdr[OTWB.B(29573)], "" ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Maps attachment-type rows for accident reports. These rows have no SysRef column.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType(string sql)
		{
			// A null reader returns null. An empty result set returns an empty list.
			var rdr = await SQL.SqlReaderAsync(sql);
			if (rdr == null) { return null; }
			using (rdr)
			{
				List<VehicleAccidentReportAttachmentType> list = new List<VehicleAccidentReportAttachmentType>();
				while (rdr.Read())
				{
					VehicleAccidentReportAttachmentType m = new VehicleAccidentReportAttachmentType
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VehicleAccidentReportAttachmentTypeName = Utils.GetDBString( rdr[OTWB.B(174422)], "" ),
						IsRequired = Utils.GetDBBool( rdr[OTWB.B(32477)], false ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		#endif
		//+X
		public static List<VehicleAccidentReportAttachmentType> VehicleAccidentReportAttachmentType_X(string sql)
		{
			// The reader overload below disposes whatever Utils.W returns.
			return VehicleAccidentReportAttachmentType( Utils.W(sql)) ;
		}
		//+X
		public static List<VehicleAccidentReportAttachmentType> VehicleAccidentReportAttachmentType(SqlDataReader rdr)
		{
			// Disposes the reader passed in on every exit. A null reader returns null.
			using (rdr)
			{
				if (rdr == null) { return null; }
				List<VehicleAccidentReportAttachmentType> list = new List<VehicleAccidentReportAttachmentType>();
				while (rdr.Read())
				{
					VehicleAccidentReportAttachmentType m = new VehicleAccidentReportAttachmentType
					{
						EntryID = Utils.GetDBInt32( rdr[OTWB.B(29234)], 0 ),
						VehicleAccidentReportAttachmentTypeName = Utils.GetDBString( rdr[OTWB.B(174422)], "" ),
						IsRequired = Utils.GetDBBool( rdr[OTWB.B(32477)], false ),
						CreatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29451)] ),
						CreatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29470)] ),
						UpdatedBy = Utils.GetDBInt32Null( rdr[OTWB.B(29489)] ),
						UpdatedOn = Utils.GetDBDateTimeNull( rdr[OTWB.B(29508)] ),
						IsDeleted = Utils.GetDBBool( rdr[OTWB.B(29527)], false ),
						SysRowVersion = Utils.GetDBInt64( rdr[OTWB.B(29546)], 0 ),
					};
					list.Add(m);
				}
				return list;
			}
		}
		/// <summary>
		/// Rather than mapping the rows here, this hands the open reader to the reader overload.
		/// That overload becomes responsible for disposing it.
		/// </summary>
		#if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
		public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolving(string sql)
		{
			var rdr = await SQL.SqlReaderAsync(sql);
			// The null check must stay ahead of the hand-off so that a missing reader returns
			// null.
			if (rdr == null) { return null; }
			return VehicleAccidentReportInvolving(rdr);
		}
		#endif
		//+X
		public static List<VehicleAccidentReportInvolving> VehicleAccidentReportInvolving_X(string sql)
		{
			// The result of Utils.W goes to the same reader overload that the async method uses.
			return VehicleAccidentReportInvolving( Utils.W(sql)) ;
		}
	}
}
