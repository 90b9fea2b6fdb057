/*
 * Lists the column names of a billed meter item as string constants. Each value is spelled exactly
 * like its name, so nameof(BilledMeterItems.Notes) and BilledMeterItems.Notes give the same text.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class BilledMeterItems
    {
        /// <summary>
        /// Because these are const, a changed value reaches a calling assembly only when that
        /// assembly is recompiled. Callers in other assemblies keep the old text until then.
        /// </summary>
        public const string ParentFK = "ParentFK";
        public const string BilledMeterClassFK = "BilledMeterClassFK";
        public const string BillGroupFK = "BillGroupFK";
        public const string BillItemFK = "BillItemFK";
        public const string DateStarted = "DateStarted";
        public const string DateStopped = "DateStopped";
        public const string FixedAmount = "FixedAmount";
        public const string MinAmount = "MinAmount";
        public const string MaxAmount = "MaxAmount";
        public const string CurrencyFK = "CurrencyFK";
        public const string MeterRate = "MeterRate";
        public const string ValuationRate = "ValuationRate";
        public const string ParentPercent = "ParentPercent";
        public const string PricePerUnit = "PricePerUnit";
        public const string UnitsOfMeasureFK = "UnitsOfMeasureFK";
        public const string IsDeduction = "IsDeduction";
        public const string IsOnceAtStart = "IsOnceAtStart";
        public const string IsOnceAtEnd = "IsOnceAtEnd";
        public const string IsMonthly = "IsMonthly";
        public const string IsYearly = "IsYearly";
        /// <summary>
        /// The twelve month flags are zero-padded to two digits, so text built from a month number
        /// must pad it: month 3 gives IsMonth03, and IsMonth3 matches none of these.
        /// </summary>
        public const string IsMonth01 = "IsMonth01";
        public const string IsMonth02 = "IsMonth02";
        public const string IsMonth03 = "IsMonth03";
        public const string IsMonth04 = "IsMonth04";
        public const string IsMonth05 = "IsMonth05";
        public const string IsMonth06 = "IsMonth06";
        public const string IsMonth07 = "IsMonth07";
        public const string IsMonth08 = "IsMonth08";
        public const string IsMonth09 = "IsMonth09";
        public const string IsMonth10 = "IsMonth10";
        public const string IsMonth11 = "IsMonth11";
        public const string IsMonth12 = "IsMonth12";
        public const string IsBySchedule = "IsBySchedule";
        /// <summary>
        /// MinViolationCount and MaxViolationCount are separate names, as are MinAmount and
        /// MaxAmount; nothing here relates one to the other or orders them.
        /// </summary>
        public const string MinViolationCount = "MinViolationCount";
        public const string MaxViolationCount = "MaxViolationCount";
        public const string PostingChartFK = "PostingChartFK";
        public const string Notes = "Notes";
    }
}
