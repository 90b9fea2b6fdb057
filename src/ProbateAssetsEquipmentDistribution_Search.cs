/*
 * Builds, without running it, an SQL exec command string for a search stored procedure. It passes
 * two leading values from the session, then one named parameter for each filter that has a value.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP, so request data cannot change the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ProbateAssetsEquipmentDistribution_Search
    {
        public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ProbateAssetsEquipmentFK_1 { get; set; }
		public int? ProbateAssetsEquipmentFK_2 { get; set; }
		public int? ProbateRelativesFK_1 { get; set; }
		public int? ProbateRelativesFK_2 { get; set; }
		public decimal? AmountDue_1 { get; set; }
		public decimal? AmountDue_2 { get; set; }
		/// <summary>
		/// The trailing space separates the procedure name from the "@" that Search appends next.
		/// </summary>
		private string _SysDataSP = "spProbateAssetsEquipmentDistribution_SEL ";
		
		public ProbateAssetsEquipmentDistribution_Search(){}
		
		public string SysDataSP
		{
			// Outside code can set the name but not read it back; only Search reads it.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
		public string Search()
		{
			// Session values are positional, so their order matters. Unset filters are left out.
			// Amounts use invariant culture, so 12.5 is written as "12.5" and never "12,5".
			return "exec " + SysDataSP + "@" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@" + Utils.GetSessionValue(Sessions.SessionID) + (!EntryID_1.HasValue ? "" :",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" :",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!ProbateAssetsEquipmentFK_1.HasValue ? "" :",@ProbateAssetsEquipmentFK_1=" + Utils.valNull(ProbateAssetsEquipmentFK_1.ToString(), true)) + (!ProbateAssetsEquipmentFK_2.HasValue ? "" :",@ProbateAssetsEquipmentFK_2=" + Utils.valNull(ProbateAssetsEquipmentFK_2.ToString(), true)) + (!ProbateRelativesFK_1.HasValue ? "" :",@ProbateRelativesFK_1=" + Utils.valNull(ProbateRelativesFK_1.ToString(), true)) + (!ProbateRelativesFK_2.HasValue ? "" :",@ProbateRelativesFK_2=" + Utils.valNull(ProbateRelativesFK_2.ToString(), true)) + (!AmountDue_1.HasValue ? "" :",@AmountDue_1=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!AmountDue_2.HasValue ? "" :",@AmountDue_2=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
	}
}
