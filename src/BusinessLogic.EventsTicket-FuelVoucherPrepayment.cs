/*
 * Provides the per-record hooks of BusinessLogic, with one ValidateBeforePost and one
 * NotifyAfterPost overload for each of the same 23 record types, from EventsTicket through
 * FuelVoucherPrepayment. Every body is empty, so each hook does nothing and returns a Task that
 * has already completed. Which overload runs is chosen at compile time from the static type of the
 * record passed as cc. To add behaviour for one type, fill in its body here and keep its
 * signature.
 */
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each validation hook receives the record and the CrudAction being applied. The body has
        /// no statements and no await, so it finishes synchronously and never rejects a record.
        /// Because the Task carries no result, a check added to a body could only refuse a record
        /// by throwing.
        /// </summary>
        public static async Task ValidateBeforePost(EventsTicket cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(ExchangeRate cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(ExpectedDuration cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(ExpenditureSource cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FADisposals cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FAQ cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FareType cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FieldOfStudy cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FilingRole cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FilingType cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FinancialItem cc, CrudAction action) { } 
		/// <summary>
		/// The two EmailReport types sit between FinancialItem and FrequencyPerDay, and their order
		/// here has no effect on which overload is picked.
		/// </summary>
		public static async Task ValidateBeforePost(EmailReportHistory cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(EmailReportSchedule cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FrequencyPerDay cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FrequencyPerHour cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FrequencyPerMinute cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FrequencyPerMonth cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FrequencyPerWeek cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(Frequency cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FuelSupplier cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FuelSupplierOutlet cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FuelVoucherAllocation cc, CrudAction action) { } 
		public static async Task ValidateBeforePost(FuelVoucherPrepayment cc, CrudAction action) { } 

        /// <summary>
        /// Each notification hook also receives newUrlPath and isPopup along with the record and
        /// the action, and every body ignores all four parameters. The Task carries no value, so a
        /// hook cannot pass data back to its caller.
        /// </summary>
        public static async Task NotifyAfterPost(EventsTicket cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(ExchangeRate cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(ExpectedDuration cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(ExpenditureSource cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FADisposals cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FAQ cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FareType cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FieldOfStudy cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FilingRole cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FilingType cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FinancialItem cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(EmailReportHistory cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(EmailReportSchedule cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FrequencyPerDay cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FrequencyPerHour cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FrequencyPerMinute cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FrequencyPerMonth cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FrequencyPerWeek cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(Frequency cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FuelSupplier cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FuelSupplierOutlet cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		public static async Task NotifyAfterPost(FuelVoucherAllocation cc, CrudAction action, string newUrlPath,bool isPopup) { } 
		/// <summary>
		/// This group lists the same types as the validation group, one for one, so each record
		/// type has both a ValidateBeforePost and a NotifyAfterPost overload.
		/// </summary>
		public static async Task NotifyAfterPost(FuelVoucherPrepayment cc, CrudAction action, string newUrlPath,bool isPopup) { } 
	}
}
