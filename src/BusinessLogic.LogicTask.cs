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
		/// Runs after a PhoneLogSms record is posted. Read, List, Unknown and None actions return
		/// at once, so any logic added below runs only for actions that change data.
		/// </summary>
		public static async Task NotifyAfterPost(PhoneLogSms cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			// This guard lists the actions to skip, so an action not named here will reach the
			// logic below.
			if (action == CrudAction.Unknown || action == CrudAction.Read || action == CrudAction.List || action == CrudAction.None)
			return;
			// Your logic begins here
		} 
	} // End of BusinessLogic Class
}
