// Column names of the tables read by the DTO loaders (rdr[Sql.EntryIDFn] ...): each holds the column it names.
namespace ErpWeb.Services.Models
{
	public static partial class Sql
	{
		/// <summary>
		/// Each constant's value is its name without the Fn suffix, so AdvanceAmountFn gives
		/// "AdvanceAmount"; being public const, the value is copied into callers at compile time,
		/// so other assemblies see a change only after they are rebuilt.
		/// </summary>
		public const string AdvanceAmountFn = "AdvanceAmount";
		public const string AttachmentTypeFn = "AttachmentType";
		public const string BelongsToFn = "BelongsTo";
		/// <summary>
		/// CreatedByFn holds the same text as SchemaCore._CreatedBy and SQLField.CreatedBy, and the
		/// same is true of UpdatedByFn and the other shared columns; the classes are separate, so
		/// changing one leaves the others as they are.
		/// </summary>
		public const string CreatedByFn = "CreatedBy";
		public const string CreatedOnFn = "CreatedOn";
		public const string CurrencyFKFn = "CurrencyFK";
		public const string CustomerRecipientAccountFKFn = "CustomerRecipientAccountFK";
		public const string CustomerRecipientFKFn = "CustomerRecipientFK";
		public const string DatePaidFn = "DatePaid";
		public const string DateReceivedFn = "DateReceived";
		public const string DepartmentFKFn = "DepartmentFK";
		public const string DetailSpecificationFn = "DetailSpecification";
		public const string DueDateFn = "DueDate";
		public const string DueDaysFn = "DueDays";
		/// <summary>
		/// DurationdaysFn keeps the lowercase days in its value, "Durationdays", exactly as the
		/// name has it.
		/// </summary>
		public const string DurationdaysFn = "Durationdays";
		public const string EmployeeFKFn = "EmployeeFK";
		public const string EmployeeRecipientAccountFKFn = "EmployeeRecipientAccountFK";
		public const string EmployeeRecipientFKFn = "EmployeeRecipientFK";
		/// <summary>
		/// Because the class is partial, other parts may add more constants; a name repeated in two
		/// parts stops the build.
		/// </summary>
		public const string EntryIDFn = "EntryID";
		public const string FileSizeFn = "FileSize";
		/// <summary>
		/// FilenameFn gives "Filename" with a lowercase n, while FileSizeFn gives "FileSize"; each
		/// value follows its own name letter for letter.
		/// </summary>
		public const string FilenameFn = "Filename";
		public const string FuelTypeFKFn = "FuelTypeFK";
		public const string GoodsReceivedNotesFKFn = "GoodsReceivedNotesFK";
		public const string GrossInvoiceAmountFn = "GrossInvoiceAmount";
		public const string InvestmentTypeNameFn = "InvestmentTypeName";
		public const string InvoiceAdvancePaymentFKFn = "InvoiceAdvancePaymentFK";
		public const string InvoiceAttachmentTypeNameFn = "InvoiceAttachmentTypeName";
		public const string InvoiceDateFn = "InvoiceDate";
		public const string InvoiceFKFn = "InvoiceFK";
		public const string InvoiceItemCategoryFKFn = "InvoiceItemCategoryFK";
		public const string InvoiceItemFKFn = "InvoiceItemFK";
		public const string InvoiceItemNameFn = "InvoiceItemName";
		public const string InvoiceRefFn = "InvoiceRef";
		public const string InvoiceRequestFKFn = "InvoiceRequestFK";
		public const string IsApprovalCompleteFn = "IsApprovalComplete";
		public const string IsCancelledFn = "IsCancelled";
		public const string IsDeductionFn = "IsDeduction";
		/// <summary>
		/// IsDeletedFn, IsRequiredFn and the other Is names are string constants, not bool values;
		/// they only name the column.
		/// </summary>
		public const string IsDeletedFn = "IsDeleted";
		public const string IsPayableFn = "IsPayable";
		public const string IsRecurringFn = "IsRecurring";
		public const string IsRequiredFn = "IsRequired";
		public const string IssuedByFn = "IssuedBy";
		public const string JobFKFn = "JobFK";
		public const string MileageFn = "Mileage";
		public const string MimeTypeFn = "MimeType";
		public const string MinDiscountAmountFn = "MinDiscountAmount";
		public const string MinDiscountQuantityFn = "MinDiscountQuantity";
		public const string NotesFn = "Notes";
		public const string ParentDiscountRateFn = "ParentDiscountRate";
		public const string ParentFKFn = "ParentFK";
		public const string PayableByFn = "PayableBy";
		public const string PaymentRefFn = "PaymentRef";
		public const string PostingChartFKFn = "PostingChartFK";
		public const string QuantityFn = "Quantity";
		public const string ReOrderQuantityFn = "ReOrderQuantity";
		public const string RecurringFrequencyFKFn = "RecurringFrequencyFK";
		public const string RecurringStartMonthFn = "RecurringStartMonth";
		public const string RecurringStartYearFn = "RecurringStartYear";
		public const string RevenueFKFn = "RevenueFK";
		public const string SysRefFn = "SysRef";
		/// <summary>
		/// SysRowVersionFn and SysRefFn have the same values as SchemaCore._SysRowVersion and
		/// _SysRef, so either class can name those columns.
		/// </summary>
		public const string SysRowVersionFn = "SysRowVersion";
		public const string TaxDeductedFn = "TaxDeducted";
		public const string TaxIncludedFn = "TaxIncluded";
		public const string TelephoneNumberFn = "TelephoneNumber";
		public const string ToFromCustomerFKFn = "ToFromCustomerFK";
		public const string ToFromEmployeeFKFn = "ToFromEmployeeFK";
		public const string UnitPriceFn = "UnitPrice";
		public const string UnitsOfMeasureFKFn = "UnitsOfMeasureFK";
		public const string UpdatedByFn = "UpdatedBy";
		public const string UpdatedOnFn = "UpdatedOn";
		// SQL texts of a null value and of zero (false).
		public const string NVC = "null";
		/// <summary>
		/// NNNCharT is the one-character string "0", not the integer 0, and NVC just above is the
		/// word null, not a C# null reference; both go into SQL text as written.
		/// </summary>
		public const string NNNCharT = "0";
	}
}
