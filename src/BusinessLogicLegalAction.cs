using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Hook run after a StockShares record is posted; it completes at once and does nothing, so
		/// the save result stands and no notice is sent. The newUrlPath and isPopup arguments are
		/// accepted but not read here.
		/// </summary>
		public static async Task NotifyAfterPost(ErpWeb.Services.Models.StockShares cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			// Awaiting an already finished task keeps the method async with the same signature as
			// the other hooks, so callers can await every hook alike and no asynchronous work is
			// started.
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs before a StockSharesBonus record is posted. It never throws and never changes cc,
        /// so every post of this type passes this step whatever the action.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.StockSharesBonus cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.StockSharesBonus cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs before a StockSharesDividend record is posted. No check is made on cc or action
        /// here, so a null or empty record passes through this hook unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.StockSharesDividend cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.StockSharesDividend cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs before a StockSharesHolding record is posted. Checks on holdings belong in this
        /// body, before the awaited line, so that a failure can stop the save.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.StockSharesHolding cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs after a StockSharesHolding record is posted. It is only reached once the save has
        /// happened, so anything placed here cannot stop that save.
        /// </summary>
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.StockSharesHolding cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs before a StockSharesPricingHistory record is posted; every action value is treated
        /// the same because action is not read.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.StockSharesPricingHistory cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.StockSharesPricingHistory cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.StockSharesRegistrar cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.StockSharesRegistrar cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs before a StockSharesSplit record is posted. Any rule on the split values would go
        /// here, since this body is the only step before the save for this type.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.StockSharesSplit cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.StockSharesSplit cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// These overloads differ only by the type of cc, so the compiler picks the hook from the
        /// record type passed in. Renaming or reordering parameters here would stop them matching
        /// the shared hook signature.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupplierCriteria cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupplierCriteria cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs before a SupplierRating record is posted; no rating range is checked in this body.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupplierRating cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupplierRating cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// The Support hooks below, for knowledge base items, their attachments and attachment
        /// types, tickets and actions, each complete at once and leave cc unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupportKb cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        #if REPEAT // built in BusinessLogic.SupportKb-Support.cs
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupportKb cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
        #endif
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupportKbAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        #if REPEAT // built in BusinessLogic.SupportKb-Support.cs
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupportKbAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
        #endif
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupportKbAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        #if REPEAT // built in BusinessLogic.SupportKb-Support.cs
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupportKbAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
        #endif
 

        #if REPEAT // built in BusinessLogic.SupportKb-Support.cs
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.Support cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
        #endif
 

        #if REPEAT // built in BusinessLogic.SupportKb-Support.cs
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.Support cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
        #endif
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupportActions cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupportActions cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupportAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupportAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SupportAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SupportAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SuspensionType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SuspensionType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs before a SysMail record is posted. No address or content check is made here, so
        /// mail records reach the save as sent.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.SysMail cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// Runs after a SysMail record is posted. Nothing is sent from this body, and newUrlPath
        /// and isPopup are ignored.
        /// </summary>
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.SysMail cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.TaxAgentCriteria cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.TaxAgentCriteria cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.TaxAgentRating cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.TaxAgentRating cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        /// <summary>
        /// The TaxAudit hooks below, for audits, their attachments and attachment types, complete
        /// at once and make no checks.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.TaxAudit cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.TaxAudit cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.TaxAuditAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        public static async Task NotifyAfterPost(ErpWeb.Services.Models.TaxAuditAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
 

        public static async Task ValidateBeforePost(ErpWeb.Services.Models.TaxAuditAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 

        #if REPEAT // built in BusinessLogic.TaxAuditAttachmentType-TaxAuditComplaintType.cs
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.TaxAuditAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
		{			
			await Task.CompletedTask;
		}
        #endif
 

        /// <summary>
        /// Only the before-post hook is declared for TaxAuditComplaintNotes; no after-post overload
        /// for that type appears in this class.
        /// </summary>
        public static async Task ValidateBeforePost(ErpWeb.Services.Models.TaxAuditComplaintNotes cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {			
			await Task.CompletedTask;
		}
 
	}
}
