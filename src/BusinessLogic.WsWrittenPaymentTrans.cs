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
		/// Checks a WsWrittenPaymentTrans record before saving, on AddPost and UpdatePost only.
		/// </summary>
		public static async Task ValidateBeforePost(WsWrittenPaymentTrans cc, CrudAction action)
		{
			// For add/edit, you have CrudMode.Input property value "cc.Input" which you can use in your logic. 
			if (action == CrudAction.UpdatePost || action == CrudAction.AddPost)
			{
				// Returns early when errors exist under the "wsWrittenPaymentTrans" key, which
				// starts with a lowercase letter. Since the language is case sensitive, keep that
				// casing when the key is reused. Logic placed after this line sees only valid
				// input.
				if (cc.ObjectContext.BlockProcessIfErrors( "wsWrittenPaymentTrans" ) ) return; // Explicitly checks for errors for table
				// Write logic to populate [wsWrittenPaymentTrans]. You have full access of editable model object using [cc]
			}

		}

		/// <summary>
		/// Runs after a WsWrittenPaymentTrans record is posted. Read, List, Unknown and None return
		/// before any logic.
		/// </summary>
		public static async Task NotifyAfterPost(WsWrittenPaymentTrans cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.Unknown || action == CrudAction.Read || action == CrudAction.List || action == CrudAction.None)
			return;
			// Your logic begins here
		} 
	} // End of BusinessLogic Class
}
