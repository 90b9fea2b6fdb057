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
		/// Checks a CmsValueAttachment record before it is saved. Only add and edit posts enter the
		/// branch, which holds no checks yet, so every such record passes.
		/// </summary>
		public static async Task ValidateBeforePost(CmsValueAttachment cc, CrudAction action)
		{
			// For add/edit, you have CrudMode.Input property value "cc.Input" which you can use in your logic. 
			if (action == CrudAction.UpdatePost || action == CrudAction.AddPost)
			{
				// Write logic to populate [CmsValueAttachment]. You have full access of editable model object using [cc]
			}

		}

		/// <summary>
		/// Runs after a CmsValueAttachment record is posted. Read, List, Unknown and None return at
		/// once, so only changing actions reach the logic below.
		/// </summary>
		public static async Task NotifyAfterPost(CmsValueAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.Unknown || action == CrudAction.Read || action == CrudAction.List || action == CrudAction.None)
			return;
			// Your logic begins here
		} 
	} // End of BusinessLogic Class
}
