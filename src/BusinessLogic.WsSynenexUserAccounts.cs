/* Warning: C# is case sensitive language. Please take care when pasting code snippets that you get your upper and lower case letter right */

using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Checks a WsSynenexUserAccounts record before it is saved. Only AddPost and UpdatePost
		/// enter the branch, which holds no checks yet.
		/// </summary>
		public static async Task ValidateBeforePost(WsSynenexUserAccounts cc, CrudAction action)
		{
			// For add/edit, you have CrudMode.Input property value "cc.Input" which you can use in your logic. 
			if (action == CrudAction.UpdatePost || action == CrudAction.AddPost)
			{
				// Write logic to populate [UserAccounts1]. You have full access of editable model object using [cc]
			}

		}

		/// <summary>
		/// Runs after a WsSynenexUserAccounts record is posted. Read, List, Unknown and None return
		/// before any logic.
		/// </summary>
		public static async Task NotifyAfterPost(WsSynenexUserAccounts cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.Unknown || action == CrudAction.Read || action == CrudAction.List || action == CrudAction.None)
			return;
			// Your logic begins here
		} 
	} // End of BusinessLogic Class
}
