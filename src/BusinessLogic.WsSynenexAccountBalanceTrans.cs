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
		/// Checks a WsSynenexAccountBalanceTrans record before saving, on AddPost and UpdatePost
		/// only.
		/// </summary>
		public static async Task ValidateBeforePost(WsSynenexAccountBalanceTrans cc, CrudAction action)
		{
			// For add/edit, you have CrudMode.Input property value "cc.Input" which you can use in your logic. 
			if (action == CrudAction.UpdatePost || action == CrudAction.AddPost)
			{
				// Stops here if errors are already recorded under "AccountBalance2Trans". Logic
				// added after this line runs only on error-free input, so it must stay above any
				// new population code. The key is this table's own name, not the class name.
				if (cc.ObjectContext.BlockProcessIfErrors( "AccountBalance2Trans" ) ) return; // Explicitly checks for errors for table
				// Write logic to populate [AccountBalance2Trans]. You have full access of editable model object using [cc]
			}

		}

		/// <summary>
		/// Runs after a WsSynenexAccountBalanceTrans record is posted. Non-changing actions return at
		/// once.
		/// </summary>
		public static async Task NotifyAfterPost(WsSynenexAccountBalanceTrans cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.Unknown || action == CrudAction.Read || action == CrudAction.List || action == CrudAction.None)
			return;
			// Your logic begins here
		} 
	} // End of BusinessLogic Class
}
