/*
 * Holds the range filters of a hospital section search form and turns them into the text of a SQL
 * EXEC statement for a stored procedure. Each filtered column has a pair of values: the suffix _1
 * marks the lower bound and _2 the upper. MVC model binding fills these pairs from the request,
 * and data annotations validate them. Search reads the set filter values, adds the current user
 * and session IDs, and joins them as named parameters after the procedure name held in SysDataSP.
 * Unset values add nothing to the text, so the order in which properties are set does not matter,
 * only that Search runs after binding.
 */
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted field of that name cannot change the procedure
    /// that Search executes. Code can still change it through the public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class MedicalHospital_Search
    {
        #region *** EntryID ***
        /// <summary>
        /// Backing fields start as null, which means no bound on that side. Search leaves a null
        /// numeric field out of the statement entirely, so the procedure gets no parameter for it.
        /// </summary>
        private int? _EntryID_1 = null;
        private int? _EntryID_2 = null;
        #endregion
        #region *** HospitalSectionName ***
        /// <summary>
        /// The section name pair holds text rather than numbers, and no range check links its two
        /// ends.
        /// </summary>
        private string _HospitalSectionName_1 = null;
        private string _HospitalSectionName_2 = null;
        #endregion
        #region *** AddressLocationFK ***
        private int? _AddressLocationFK_1 = null;
        private int? _AddressLocationFK_2 = null;
        #endregion
        #region *** DepartmentFK ***
        private int? _DepartmentFK_1 = null;
        private int? _DepartmentFK_2 = null;
        #endregion
        #region *** BedCapacity ***
        private int? _BedCapacity_1 = null;
        private int? _BedCapacity_2 = null;
        #endregion
        #region *** HospitalOwnerFK ***
        private int? _HospitalOwnerFK_1 = null;
        private int? _HospitalOwnerFK_2 = null;
        #endregion
        #region --- Properties ---
        #region *** EntryID ***
        /// <summary>
        /// The digits-only pattern is checked against the text of the value. The Display name is
        /// what labels and validation messages show for this field.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }
        /// <summary>
        /// GenericCompare is set to check this upper bound against EntryID_1 with
        /// greater-than-or-equal, so a range such as 10 to 5 is reported with the given message.
        /// The same pairing repeats for each numeric column below.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }
        #endregion
        #region *** HospitalSectionName ***
        /// <summary>
        /// The text filter is limited to 250 characters by MaxLength instead of a digits pattern,
        /// and both ends carry the same limit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "HospitalSectionName")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string HospitalSectionName_1
        {
            get { return this._HospitalSectionName_1; }
            set { this._HospitalSectionName_1 = value; }
        }
        [System.ComponentModel.DataAnnotations.Display(Name = "HospitalSectionName")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string HospitalSectionName_2
        {
            get { return this._HospitalSectionName_2; }
            set { this._HospitalSectionName_2 = value; }
        }
        #endregion
        #region *** AddressLocationFK ***
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1
        {
            get { return this._AddressLocationFK_1; }
            set { this._AddressLocationFK_1 = value; }
        }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2
        {
            get { return this._AddressLocationFK_2; }
            set { this._AddressLocationFK_2 = value; }
        }
        #endregion
        #region *** DepartmentFK ***
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartmentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1
        {
            get { return this._DepartmentFK_1; }
            set { this._DepartmentFK_1 = value; }
        }
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartmentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2
        {
            get { return this._DepartmentFK_2; }
            set { this._DepartmentFK_2 = value; }
        }
        #endregion
        #region *** BedCapacity ***
        [System.ComponentModel.DataAnnotations.Display(Name = "BedCapacity")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BedCapacity_1
        {
            get { return this._BedCapacity_1; }
            set { this._BedCapacity_1 = value; }
        }
        [System.ComponentModel.DataAnnotations.Display(Name = "BedCapacity")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BedCapacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BedCapacity_2
        {
            get { return this._BedCapacity_2; }
            set { this._BedCapacity_2 = value; }
        }
        #endregion
        #region *** HospitalOwnerFK ***
        [System.ComponentModel.DataAnnotations.Display(Name = "HospitalOwnerFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HospitalOwnerFK_1
        {
            get { return this._HospitalOwnerFK_1; }
            set { this._HospitalOwnerFK_1 = value; }
        }
        [System.ComponentModel.DataAnnotations.Display(Name = "HospitalOwnerFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HospitalOwnerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? HospitalOwnerFK_2
        {
            get { return this._HospitalOwnerFK_2; }
            set { this._HospitalOwnerFK_2 = value; }
        }
        #endregion


        /// <summary>
        /// Name of the stored procedure placed right after Exec in the statement. This default is
        /// used unless code assigns SysDataSP.
        /// </summary>
        private string _SysDataSP = "MedicalHospital_SysData";
        //-----------------------------------------
        public string SysDataSP
        {
            // Write-only from outside the class: the getter is private, so only Search reads the
            // value back.
            set { this._SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        //-----------------------------------------

        #endregion
        #region --- Methods ---
        //------------------------------------------------------------
        //------------------------------------------------------------
        public string Search()
        {
            string ret = "";
            // The two session parameters always come first and have no leading comma. Because of
            // this, every optional parameter can start with a newline and a comma, and the list
            // stays well formed whichever filters are set. A missing session value is requested
            // with the literal NULL as its fallback. Numeric values go to Utils.valNull with true,
            // and the text filter goes with false. For example, if only EntryID_1 = 5 and
            // BedCapacity_2 = 40 are set, the text ends with the @EntryID_1 line followed by the
            // @BedCapacity_2 line.
            ret = " Exec " + SysDataSP +
                " @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" +
                " ,@SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" +
            (!this.EntryID_1.HasValue ? "" : "\n ,@EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (!this.EntryID_2.HasValue ? "" : "\n ,@EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (this.HospitalSectionName_1 == null ? "" : "\n ,@HospitalSectionName_1 = " + Utils.valNull(this.HospitalSectionName_1, false)) +
            (!this.AddressLocationFK_1.HasValue ? "" : "\n ,@AddressLocationFK_1 = " + Utils.valNull(this.AddressLocationFK_1.ToString(), true)) +
            (!this.AddressLocationFK_2.HasValue ? "" : "\n ,@AddressLocationFK_2 = " + Utils.valNull(this.AddressLocationFK_2.ToString(), true)) +
            (!this.DepartmentFK_1.HasValue ? "" : "\n ,@DepartmentFK_1 = " + Utils.valNull(this.DepartmentFK_1.ToString(), true)) +
            (!this.DepartmentFK_2.HasValue ? "" : "\n ,@DepartmentFK_2 = " + Utils.valNull(this.DepartmentFK_2.ToString(), true)) +
            (!this.BedCapacity_1.HasValue ? "" : "\n ,@BedCapacity_1 = " + Utils.valNull(this.BedCapacity_1.ToString(), true)) +
            (!this.BedCapacity_2.HasValue ? "" : "\n ,@BedCapacity_2 = " + Utils.valNull(this.BedCapacity_2.ToString(), true)) +
            (!this.HospitalOwnerFK_1.HasValue ? "" : "\n ,@HospitalOwnerFK_1 = " + Utils.valNull(this.HospitalOwnerFK_1.ToString(), true)) +
            (!this.HospitalOwnerFK_2.HasValue ? "" : "\n ,@HospitalOwnerFK_2 = " + Utils.valNull(this.HospitalOwnerFK_2.ToString(), true));
            // Only the statement text is returned; running it against the database is left to the
            // caller.
            return ret;
        }
        //-----------------------------------------
        #endregion
    }
}
