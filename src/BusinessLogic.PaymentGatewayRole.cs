/* Warning: C# is case sensitive language. Please take care when pasting code snippets that you get your upper and lower case letter right */

using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Class that implements table level business logic
	/// <remarks>All event methods have definition, add business logic to customize</remarks>
	/// </summary>
	public partial class BusinessLogic
	{
		/// <summary>
		/// Checks a PaymentGatewayRole record on add and edit. Both text fields are required, and
		/// all errors are gathered before the block check runs.
		/// </summary>
		public static async Task ValidateBeforePost(PaymentGatewayRole cc, CrudAction action)
		{
			// For add/edit, you have CrudMode.Input property value "cc.Input" which you can use in your logic. 
			if (action == CrudAction.UpdatePost || action == CrudAction.AddPost)
			{
				// Null, empty and whitespace-only values all count as missing, so "  " is reported
				// just like null.
				if (string.IsNullOrWhiteSpace(cc.CrudActions))
					Validator.AddError(cc, PaymentGatewayRole.CodeEnum.FieldIsRequired);

				// This is checked separately from the one above, so a record missing both fields
				// reports two errors in the same pass.
				if (string.IsNullOrWhiteSpace(cc.CrudActionsForReport))
					Validator.AddError(cc, PaymentGatewayRole.DescriptionEnum.TxtDescriptionIsRequired);

				// Must come after both required checks so their errors count. If any error is
				// present, the method returns and the logic below does not run.
				if (cc.ObjectContext.BlockProcessIfErrors("PaymentGatewayRole"))
					return; // Explicitly checks for errors for table
				// Write logic to populate [PaymentGatewayRole]. You have full access of editable model object using [cc]
			}

		}

		/// <summary>
		/// Runs after a PaymentGatewayRole record is posted. Read, List, Unknown and None return at
		/// once.
		/// </summary>
		public static async Task NotifyAfterPost(PaymentGatewayRole cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.Unknown || action == CrudAction.Read || action == CrudAction.List ||
			    action == CrudAction.None)
				return;
			// Your logic begins here
		}
	} // End of BusinessLogic Class
}
