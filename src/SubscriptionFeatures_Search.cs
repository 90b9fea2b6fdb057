using System.Linq;
using System.Data.SqlClient;
using System.Runtime;
using System.Security.Policy;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region SubscriptionFeatures_Search
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SubscriptionFeatures_Search
	{
		
		public SubscriptionFeatures_Search()
		{
		}
		
		string _SysDataSP = "dbo.tbSubscriptionFeatures_S";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#if REPEAT // built in SubscriptionFeatures_Search.Criteria.cs
		public string Search()
		{
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : "," + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) +
				(FeatureName_1 == null ? "" : ",N" + Utils.valNull(FeatureName_1, false)) +
				(IsBit_1 == null ? "" : "," + Utils.valNull(IsBit_1.ToString(), true)) +
				(IsNumeric_1 == null ? "" : "," + Utils.valNull(IsNumeric_1.ToString(), true)) +
				(IsDate_1 == null ? "" : "," + Utils.valNull(IsDate_1.ToString(), true)) +
				(IsString_1 == null ? "" : "," + Utils.valNull(IsString_1.ToString(), true)) +
				(FeatureDescription_1 == null ? "" : ",N" + Utils.valNull(FeatureDescription_1, false)) + ")";
		}
		#endif
	}
	#endregion SubscriptionFeatures_Search
}
