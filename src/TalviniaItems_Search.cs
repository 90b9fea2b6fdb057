/*
 * Holds the optional start and end bounds of a search form for item records and turns them into
 * the parameter list of a stored-procedure call. Each filter comes as a pair: the _1 property is
 * the lower bound and the _2 property is the upper bound. Validation is set to require the upper
 * bound to be at least the lower one. Search() reads every bound, skips the null ones, and appends
 * the rest after the procedure name and the caller's session user and session ids. An empty form
 * therefore yields only those three leading parameters.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Model binding never fills SysDataSP from a posted form, so the procedure name stays at its
    /// default unless code sets the property directly.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class TalviniaItems_Search {
		public TalviniaItems_Search() {}
		
		private int? iEntryID;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {
			get { return iEntryID; }
			set { iEntryID = value; } }
		private int? iTalviniaApplicationFK;
		[Display(Name = "TalviniaApplicationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TalviniaApplicationFK_1 {
			get { return iTalviniaApplicationFK; }
			set { iTalviniaApplicationFK = value; } }
		private int? iShipmentItemsFK;
		[Display(Name = "ShipmentItemsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ShipmentItemsFK_1 {
			get { return iShipmentItemsFK; }
			set { iShipmentItemsFK = value; } }
		private decimal? iPercentWaiverRequested;
		[Display(Name = "PercentWaiverRequested")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? PercentWaiverRequested_1 {
			get { return iPercentWaiverRequested; }
			set { iPercentWaiverRequested = value; } }
		private decimal? iPercentWaiverGranted;
		[Display(Name = "PercentWaiverGranted")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? PercentWaiverGranted_1 {
			get { return iPercentWaiverGranted; }
			set { iPercentWaiverGranted = value; } }
		private int? iEntryID2;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 {
			get { return iEntryID2; }
			set { iEntryID2 = value; } }
		private int? iTalviniaApplicationFK2;
		[Display(Name = "TalviniaApplicationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="TalviniaApplicationFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? TalviniaApplicationFK_2 {
			get { return iTalviniaApplicationFK2; }
			set { iTalviniaApplicationFK2 = value; } }
		private int? iShipmentItemsFK2;
		[Display(Name = "ShipmentItemsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="ShipmentItemsFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ShipmentItemsFK_2 {
			get { return iShipmentItemsFK2; }
			set { iShipmentItemsFK2 = value; } }
		private decimal? iPercentWaiverRequested2;
		[Display(Name = "PercentWaiverRequested")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="PercentWaiverRequested_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? PercentWaiverRequested_2 {
			get { return iPercentWaiverRequested2; }
			set { iPercentWaiverRequested2 = value; } }
		private decimal? iPercentWaiverGranted2;
		[Display(Name = "PercentWaiverGranted")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="PercentWaiverGranted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? PercentWaiverGranted_2 {
			get { return iPercentWaiverGranted2; }
			set { iPercentWaiverGranted2 = value; } }
        
        /// <summary>
        /// Name of the stored procedure, written first into the Search() output; its getter is
        /// private, so only this class reads it.
        /// </summary>
        private string sSysDataSP = "ErpAppGetDatabaseTableTalviniaItems";
        public string SysDataSP { private get { return sSysDataSP; } set { sSysDataSP = value; } }
        
        public string Search() {
            return "@SysDataSP='" + (SysDataSP ?? "").Replace("'", "''") + "', "
            + "@SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', "
            + "@SysUserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + (EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (TalviniaApplicationFK_1 == null ? "" : ", @TalviniaApplicationFK = " + Utils.valNull(TalviniaApplicationFK_1.ToString(), true))
            + (TalviniaApplicationFK_2 == null ? "" : ", @TalviniaApplicationFK2 = " + Utils.valNull(TalviniaApplicationFK_2.ToString(), true))
            + (ShipmentItemsFK_1 == null ? "" : ", @ShipmentItemsFK = " + Utils.valNull(ShipmentItemsFK_1.ToString(), true))
            + (ShipmentItemsFK_2 == null ? "" : ", @ShipmentItemsFK2 = " + Utils.valNull(ShipmentItemsFK_2.ToString(), true))
            + (PercentWaiverRequested_1 == null ? "" : ", @PercentWaiverRequested = " + Utils.valNull(PercentWaiverRequested_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (PercentWaiverRequested_2 == null ? "" : ", @PercentWaiverRequested2 = " + Utils.valNull(PercentWaiverRequested_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (PercentWaiverGranted_1 == null ? "" : ", @PercentWaiverGranted = " + Utils.valNull(PercentWaiverGranted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (PercentWaiverGranted_2 == null ? "" : ", @PercentWaiverGranted2 = " + Utils.valNull(PercentWaiverGranted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + "";
        }
    }
}
