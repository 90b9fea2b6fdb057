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
		/// Checks a SelectionRows record on add and edit. Selections must hold non-whitespace text
		/// before any further logic runs.
		/// </summary>
		public static async Task ValidateBeforePost(SelectionRows cc, CrudAction action)
		{
			// For add/edit, you have CrudMode.Input property value "cc.Input" which you can use in your logic. 
			if (action == CrudAction.UpdatePost || action == CrudAction.AddPost)
			{
				// Null, empty and whitespace-only Selections all add the same error, so a value of
				// "  " is rejected just like a missing one.
				if (string.IsNullOrWhiteSpace(cc.Selections)) Validator.AddError(cc, SelectionRows.SelectionsEnum.FIRST);

				// Placed after the Selections check so that its error blocks processing. The key
				// used here is "WsWrittenSelectionRows", not the class name.
				if (cc.ObjectContext.BlockProcessIfErrors( "WsWrittenSelectionRows" ) ) return; // Explicitly checks for errors for table
				// Write logic to populate [WsWrittenSelectionRows]. You have full access of editable model object using [cc]
			}

		}

		/// <summary>
		/// Runs after a SelectionRows record is posted. Read, List, Unknown and None return at
		/// once.
		/// </summary>
		public static async Task NotifyAfterPost(SelectionRows cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.Unknown || action == CrudAction.Read || action == CrudAction.List || action == CrudAction.None)
			return;
			// Your logic begins here
		} 
	} // End of BusinessLogic Class
}
