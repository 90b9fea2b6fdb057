using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// There are no comments for PaySalaryScale_Search in the schema.
    /// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PaySalaryScale_Search
	{
        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        public int? EntryID_1
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        public int? EntryID_2
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for SalaryScaleName in the schema.
        /// </summary>
        public string SalaryScaleName_1
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for SalaryScaleName in the schema.
        /// </summary>
        public string SalaryScaleName_2
        {
            get;
            set;
        }

		#region Custom Properties
        /// <summary>
        /// There are no comments for IsPensionExcluded in the schema.
        /// </summary>
        public bool? IsPensionExcluded_1
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for IsPensionExcluded in the schema.
        /// </summary>
        public bool? IsPensionExcluded_2
        {
            get;
            set;
        }
		#endregion

		public string SysDataSP { private get; set; } = ("ModelSysDataSP");



        public string Search()
        {
            return  "EXEC "+SysDataSP+ " @Args = 'Method:Search;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +(EntryID_1.HasValue ? (";EntryID_1:"+MyCode.Utils.valNull(EntryID_1.ToString(), true))  :"")+(EntryID_2.HasValue ? (";EntryID_2:"+MyCode.Utils.valNull(EntryID_2.ToString(), true))  :"")+ (SalaryScaleName_1 == null ? "" : (";SalaryScaleName_1:" + MyCode.Utils.valNull(SalaryScaleName_1, false)))+(IsPensionExcluded_1.HasValue ? (";IsPensionExcluded_1:"+MyCode.Utils.valNull(IsPensionExcluded_1.ToString(), true))  :"");
        }
    }
}
