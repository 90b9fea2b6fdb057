/*
 * Holds lower and upper bounds for searching purpose records by id and by name. It turns the
 * non-null bounds into a stored-procedure parameter list placed after the procedure name and the
 * session user and session ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Keeps model binding from setting SysDataSP from posted data, so Search() uses the default
    /// procedure name unless code assigns one.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class TalviniaPurpose_Search {
		public TalviniaPurpose_Search() {}
		
		private int? iEntryID;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {
			get { return iEntryID; }
			set { iEntryID = value; } }
		private string iTalviniaPurposeName;
		[Display(Name = "TalviniaPurposeName")]
		[MaxLength(500)]
		public string TalviniaPurposeName_1 {
			get { return iTalviniaPurposeName; }
			set { iTalviniaPurposeName = value; } }
		private int? iEntryID2;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 {
			get { return iEntryID2; }
			set { iEntryID2 = value; } }
		private string iTalviniaPurposeName2;
		[Display(Name = "TalviniaPurposeName")]
		[MaxLength(500)]
		public string TalviniaPurposeName_2 {
			get { return iTalviniaPurposeName2; }
			set { iTalviniaPurposeName2 = value; } }
        
        private string sSysDataSP = "ErpAppGetDatabaseTableTalviniaPurpose";
        public string SysDataSP { private get { return sSysDataSP; } set { sSysDataSP = value; } }
        
        public string Search() {
            return "@SysDataSP='" + (SysDataSP ?? "").Replace("'", "''") + "', "
            + "@SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', "
            + "@SysUserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + (EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (TalviniaPurposeName_1 == null ? "" : ", @TalviniaPurposeName = " + Utils.valNull(TalviniaPurposeName_1))
            + (TalviniaPurposeName_2 == null ? "" : ", @TalviniaPurposeName2 = " + Utils.valNull(TalviniaPurposeName_2))
            + "";
        }
    }
}
