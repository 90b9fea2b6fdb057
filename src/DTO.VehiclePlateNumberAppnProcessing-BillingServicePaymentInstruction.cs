/*
 * Maps SQL Server query results into lists of nine record types for the VehiclePlateNumberAppn
 * processing and billing tables. Each type has a pair of methods. The _X method passes its SQL
 * text to Utils.W and hands the SqlDataReader it returns to the overload of the same name. That
 * overload reads each row in turn, copies named columns into a new object through the Utils.GetDB
 * helpers, and returns the list. The partial class holds no fields here, so the pairs share no
 * state and can be called in any order.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Whatever Utils.W returns for the SQL text goes straight to the reader overload. A null
		/// from Utils.W therefore comes back as a null list, and any exception it throws passes
		/// through unchanged.
		/// </summary>
		public static List<VehiclePlateNumberAppnProcessing> VehiclePlateNumberAppnProcessing_X(string sql)
		{
			return ( VehiclePlateNumberAppnProcessing( Utils.W( sql ) ) );
		}

		/// <summary>
		/// Builds one VehiclePlateNumberAppnProcessing per row in the order the query returns the
		/// rows. The caller gives up the reader: it is disposed here and cannot be read again
		/// afterwards.
		/// </summary>
		public static List<VehiclePlateNumberAppnProcessing> VehiclePlateNumberAppnProcessing(SqlDataReader rdr)
		{
			// The using block disposes the reader on every exit, including when a column lookup or
			// helper throws partway through the rows. C# allows using on a null reference and
			// simply skips disposal, so the null check can sit inside the block.
			using ( rdr )
			{
				// A null reader is reported as null, not as an empty list. Callers must therefore
				// tell a missing reader apart from a query with no rows, which returns an empty
				// list.
				if ( rdr == null ) return ( null );
				List<VehiclePlateNumberAppnProcessing> s = new List<VehiclePlateNumberAppnProcessing>();
				// Read moves forward one row at a time and returns false after the last row. For a
				// result of three rows the body runs three times and the list holds three entries.
				while ( rdr.Read() )
				{
					// Columns are looked up by name, so their position in the SELECT does not
					// matter, but each named column must be present or the SqlDataReader indexer
					// throws IndexOutOfRangeException. DateStarted uses GetDBDateTime, while
					// DateCompleted uses GetDBDateTimeNull.
					var dd = new VehiclePlateNumberAppnProcessing()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						VehiclePlateNumberAppnFK	= Utils.GetDBInt32(	rdr["VehiclePlateNumberAppnFK"],				0 ),
						VehiclePlateNumberAppnProcessingActionFK = Utils.GetDBInt32(	rdr["VehiclePlateNumberAppnProcessingActionFK"],0 ),
						ActionBy					= Utils.GetDBInt32(	rdr["ActionBy"],								0 ),
						DateStarted					= Utils.GetDBDateTime(rdr["DateStarted"] ),
						DateCompleted				= Utils.GetDBDateTimeNull(rdr["DateCompleted"] ),
						Notes						= Utils.GetDBString(rdr["Notes"],								"" ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
					};
					s.Add( dd );
				}
				// The reader is exhausted by now, and the using block disposes it as the list is
				// returned.
				return ( s );
			}
		}

		/// <summary>
		/// Same two-step path as the other _X methods: the SQL text goes to Utils.W, and the reader
		/// it returns goes to the matching mapper below.
		/// </summary>
		public static List<VehiclePlateNumberAppnProcessingAction> VehiclePlateNumberAppnProcessingAction_X(string sql)
		{
			return ( VehiclePlateNumberAppnProcessingAction( Utils.W( sql ) ) );
		}

		public static List<VehiclePlateNumberAppnProcessingAction> VehiclePlateNumberAppnProcessingAction(SqlDataReader rdr)
		{
			using ( rdr )
			{
				// As in each mapper here, a null reader gives null, and an empty result gives an
				// empty list.
				if ( rdr == null ) return ( null );
				List<VehiclePlateNumberAppnProcessingAction> s = new List<VehiclePlateNumberAppnProcessingAction>();
				while ( rdr.Read() )
				{
					// ParentFK is read with GetDBInt32Null and no second value, unlike
					// ProcessingActionFK, which passes 0 to GetDBInt32. SortOrder is read with the
					// string helper, so it arrives as text rather than a number.
					var dd = new VehiclePlateNumberAppnProcessingAction()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						ProcessingActionFK			= Utils.GetDBInt32(	rdr["ProcessingActionFK"],						0 ),
						ParentFK					= Utils.GetDBInt32Null(rdr["ParentFK"] ),
						ActionBy					= Utils.GetDBInt32(	rdr["ActionBy"],								0 ),
						ActionRequired				= Utils.GetDBString(rdr["ActionRequired"],							"" ),
						ExpectedDuration			= Utils.GetDBInt32(	rdr["ExpectedDuration"],						0 ),
						DurationUnit				= Utils.GetDBInt32(	rdr["DurationUnit"],							0 ),
						SortOrder					= Utils.GetDBString(rdr["SortOrder"],								"" ),
						IsRequired					= Utils.GetDBBool(	rdr["IsRequired"],								false ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
					};
					s.Add( dd );
				}
				return ( s );
			}
		}

		public static List<VehiclePlateNumberAppnProcessingException> VehiclePlateNumberAppnProcessingException_X(string sql)
		{
			return ( VehiclePlateNumberAppnProcessingException( Utils.W( sql ) ) );
		}

		public static List<VehiclePlateNumberAppnProcessingException> VehiclePlateNumberAppnProcessingException(SqlDataReader rdr)
		{
			using ( rdr )
			{
				if ( rdr == null ) return ( null );
				List<VehiclePlateNumberAppnProcessingException> s = new List<VehiclePlateNumberAppnProcessingException>();
				while ( rdr.Read() )
				{
					// DateRaised uses the plain date helper and DateResolved the Null one.
					// ExceptionNotes and ResolutionNotes both pass an empty string as the second
					// value to GetDBString.
					var dd = new VehiclePlateNumberAppnProcessingException()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						VehiclePlateNumberAppnFK	= Utils.GetDBInt32(	rdr["VehiclePlateNumberAppnFK"],				0 ),
						ExceptionTypeFK				= Utils.GetDBInt32(	rdr["ExceptionTypeFK"],							0 ),
						DateRaised					= Utils.GetDBDateTime(rdr["DateRaised"] ),
						DateResolved				= Utils.GetDBDateTimeNull(rdr["DateResolved"] ),
						ExceptionNotes				= Utils.GetDBString(rdr["ExceptionNotes"],							"" ),
						ResolutionNotes				= Utils.GetDBString(rdr["ResolutionNotes"],							"" ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
					};
					s.Add( dd );
				}
				return ( s );
			}
		}

		/// <summary>
		/// The SQL given here must select every column named in the mapper below, including the six
		/// fee and payee amount columns, or the reader lookup throws.
		/// </summary>
		public static List<BillPaymentInstruction> BillPaymentInstruction_X(string sql)
		{
			return ( BillPaymentInstruction( Utils.W( sql ) ) );
		}

		public static List<BillPaymentInstruction> BillPaymentInstruction(SqlDataReader rdr)
		{
			using ( rdr )
			{
				if ( rdr == null ) return ( null );
				List<BillPaymentInstruction> s = new List<BillPaymentInstruction>();
				while ( rdr.Read() )
				{
					// The six fee and payee amount fields go through GetDBDecimalNull yet still
					// pass decimal.Zero as a second value. BillHeaderFK, PayerBankFK and
					// BillItemFK use the nullable integer helper, while BillerFK and
					// PayeeBankAccountFK pass 0.
					var dd = new BillPaymentInstruction()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						BillerFK					= Utils.GetDBInt32(	rdr["BillerFK"],								0 ),
						BillHeaderFK				= Utils.GetDBInt32Null(rdr["BillHeaderFK"] ),
						PayerBankFK					= Utils.GetDBInt32Null(rdr["PayerBankFK"] ),
						PayeeBankAccountFK			= Utils.GetDBInt32(	rdr["PayeeBankAccountFK"],						0 ),
						PaymentStartDate			= Utils.GetDBDateTime(rdr["PaymentStartDate"] ),
						PaymentEndDate				= Utils.GetDBDateTimeNull(rdr["PaymentEndDate"] ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
						BillItemFK					= Utils.GetDBInt32Null(rdr["BillItemFK"] ),
						ProcessingFeePercent		= Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"],				decimal.Zero ),
						ProcessingFeeMinAmount		= Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"],				decimal.Zero ),
						ProcessingFeeFixedAmount	= Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"],			decimal.Zero ),
						ProcessingFeeMaxAmount		= Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"],				decimal.Zero ),
						PayeeAmountPercent			= Utils.GetDBDecimalNull(rdr["PayeeAmountPercent"],					decimal.Zero ),
						PayeeAmountFixed			= Utils.GetDBDecimalNull(rdr["PayeeAmountFixed"],					decimal.Zero ),
					};
					// Rows are appended in read order, so the list keeps whatever ORDER BY the SQL
					// applied.
					s.Add( dd );
				}
				return ( s );
			}
		}

		public static List<BillingService> BillingService_X(string sql)
		{
			return ( BillingService( Utils.W( sql ) ) );
		}

		public static List<BillingService> BillingService(SqlDataReader rdr)
		{
			using ( rdr )
			{
				if ( rdr == null ) return ( null );
				List<BillingService> s = new List<BillingService>();
				while ( rdr.Read() )
				{
					// TotalAmount is read as stored, through GetDBDecimalNull with decimal.Zero,
					// and is not computed here from items or discounts. BillDate uses the plain
					// date helper, while BillDueDate uses the Null one.
					var dd = new BillingService()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						BillerFK					= Utils.GetDBInt32(	rdr["BillerFK"],								0 ),
						BilledCustomerFK			= Utils.GetDBInt32(	rdr["BilledCustomerFK"],						0 ),
						BillDate					= Utils.GetDBDateTime(rdr["BillDate"] ),
						TotalAmount					= Utils.GetDBDecimalNull(rdr["TotalAmount"],						decimal.Zero ),
						BillRef						= Utils.GetDBString(rdr["BillRef"],									"" ),
						BillNotes					= Utils.GetDBString(rdr["BillNotes"],								"" ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
						BillDueDate					= Utils.GetDBDateTimeNull(rdr["BillDueDate"] ),
					};
					s.Add( dd );
				}
				return ( s );
			}
		}

		public static List<BillingServiceDiscount> BillingServiceDiscount_X(string sql)
		{
			return ( BillingServiceDiscount( Utils.W( sql ) ) );
		}

		public static List<BillingServiceDiscount> BillingServiceDiscount(SqlDataReader rdr)
		{
			using ( rdr )
			{
				if ( rdr == null ) return ( null );
				List<BillingServiceDiscount> s = new List<BillingServiceDiscount>();
				while ( rdr.Read() )
				{
					// DiscountAmount uses GetDBDecimal, the non-Null form with decimal.Zero, as do
					// UnitPrice and AmountPaid in the next two mappers.
					var dd = new BillingServiceDiscount()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						BillingServiceFK			= Utils.GetDBInt32(	rdr["BillingServiceFK"],						0 ),
						DiscountTypeFK				= Utils.GetDBInt32(	rdr["DiscountTypeFK"],							0 ),
						DiscountAmount				= Utils.GetDBDecimal(rdr["DiscountAmount"],							decimal.Zero ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
					};
					s.Add( dd );
				}
				return ( s );
			}
		}

		public static List<BillingServiceItem> BillingServiceItem_X(string sql)
		{
			return ( BillingServiceItem( Utils.W( sql ) ) );
		}

		public static List<BillingServiceItem> BillingServiceItem(SqlDataReader rdr)
		{
			using ( rdr )
			{
				if ( rdr == null ) return ( null );
				List<BillingServiceItem> s = new List<BillingServiceItem>();
				while ( rdr.Read() )
				{
					// UnitPrice and Quantity are copied as separate fields, and no line total is
					// derived here. A caller needing one multiplies them: UnitPrice 12.50 and
					// Quantity 4 give 50.00.
					var dd = new BillingServiceItem()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						BillingServiceFK			= Utils.GetDBInt32(	rdr["BillingServiceFK"],						0 ),
						BillItemFK					= Utils.GetDBInt32(	rdr["BillItemFK"],								0 ),
						UnitPrice					= Utils.GetDBDecimal(rdr["UnitPrice"],								decimal.Zero ),
						Quantity					= Utils.GetDBInt32(	rdr["Quantity"],								0 ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
					};
					s.Add( dd );
				}
				return ( s );
			}
		}

		public static List<BillingServicePayment> BillingServicePayment_X(string sql)
		{
			return ( BillingServicePayment( Utils.W( sql ) ) );
		}

		public static List<BillingServicePayment> BillingServicePayment(SqlDataReader rdr)
		{
			using ( rdr )
			{
				if ( rdr == null ) return ( null );
				List<BillingServicePayment> s = new List<BillingServicePayment>();
				while ( rdr.Read() )
				{
					// IsCompletedOk is read independently of DateCompleted, so the mapper can
					// produce a payment that has a completion date while IsCompletedOk is false.
					// PaymentGatewayFK, DateRequested and DateCompleted use the Null helpers.
					var dd = new BillingServicePayment()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						BillingServiceFK			= Utils.GetDBInt32(	rdr["BillingServiceFK"],						0 ),
						AmountPaid					= Utils.GetDBDecimal(rdr["AmountPaid"],								decimal.Zero ),
						PaymentGatewayFK			= Utils.GetDBInt32Null(rdr["PaymentGatewayFK"] ),
						GatewayReference			= Utils.GetDBString(rdr["GatewayReference"],						"" ),
						DateRequested				= Utils.GetDBDateTimeNull(rdr["DateRequested"] ),
						DateCompleted				= Utils.GetDBDateTimeNull(rdr["DateCompleted"] ),
						IsCompletedOk				= Utils.GetDBBool(	rdr["IsCompletedOk"],							false ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
					};
					s.Add( dd );
				}
				return ( s );
			}
		}

		/// <summary>
		/// Counterpart of BillPaymentInstruction_X, for BillingServicePaymentInstruction rows.
		/// </summary>
		public static List<BillingServicePaymentInstruction> BillingServicePaymentInstruction_X(string sql)
		{
			return ( BillingServicePaymentInstruction( Utils.W( sql ) ) );
		}

		public static List<BillingServicePaymentInstruction> BillingServicePaymentInstruction(SqlDataReader rdr)
		{
			using ( rdr )
			{
				if ( rdr == null ) return ( null );
				List<BillingServicePaymentInstruction> s = new List<BillingServicePaymentInstruction>();
				while ( rdr.Read() )
				{
					// The field set mirrors BillPaymentInstruction, except that BillingServiceFK
					// and InvoiceItemFK take the place of BillHeaderFK and BillItemFK. Placing
					// SysRef after InvoiceItemFK has no effect, because each assignment reads its
					// own column by name.
					var dd = new BillingServicePaymentInstruction()
					{
						EntryID						= Utils.GetDBInt32(	rdr["EntryID"],									0 ),
						BillerFK					= Utils.GetDBInt32(	rdr["BillerFK"],								0 ),
						BillingServiceFK			= Utils.GetDBInt32Null(rdr["BillingServiceFK"] ),
						PayerBankFK					= Utils.GetDBInt32Null(rdr["PayerBankFK"] ),
						PayeeBankAccountFK			= Utils.GetDBInt32(	rdr["PayeeBankAccountFK"],						0 ),
						PaymentStartDate			= Utils.GetDBDateTime(rdr["PaymentStartDate"] ),
						PaymentEndDate				= Utils.GetDBDateTimeNull(rdr["PaymentEndDate"] ),
						CreatedBy					= Utils.GetDBInt32Null(rdr["CreatedBy"] ),
						CreatedOn					= Utils.GetDBDateTimeNull(rdr["CreatedOn"] ),
						UpdatedBy					= Utils.GetDBInt32Null(rdr["UpdatedBy"] ),
						UpdatedOn					= Utils.GetDBDateTimeNull(rdr["UpdatedOn"] ),
						IsDeleted					= Utils.GetDBBool(	rdr["IsDeleted"],								false ),
						SysRowVersion				= Utils.GetDBInt64(	rdr["SysRowVersion"],							0 ),
						InvoiceItemFK				= Utils.GetDBInt32Null(rdr["InvoiceItemFK"] ),
						SysRef						= Utils.GetDBString(rdr["SysRef"],									"" ),
						ProcessingFeePercent		= Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"],				decimal.Zero ),
						ProcessingFeeMinAmount		= Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"],				decimal.Zero ),
						ProcessingFeeFixedAmount	= Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"],			decimal.Zero ),
						ProcessingFeeMaxAmount		= Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"],				decimal.Zero ),
						PayeeAmountPercent			= Utils.GetDBDecimalNull(rdr["PayeeAmountPercent"],					decimal.Zero ),
						PayeeAmountFixed			= Utils.GetDBDecimalNull(rdr["PayeeAmountFixed"],					decimal.Zero ),
					};
					// Each row adds a newly created object, so no two entries in the returned list
					// are the same instance.
					s.Add( dd );
				}
				return ( s );
			}
		}
	}
}
