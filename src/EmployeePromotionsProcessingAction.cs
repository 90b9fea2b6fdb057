using ErpWeb.Services.MyCode;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeePromotionsProcessingAction", Schema = "dbo")]
    public partial class EmployeePromotionsProcessingAction
    {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            public const string ProcessingActionFK = "ProcessingActionFK";
            public const string ActionBy = "ActionBy";
            public const string ActionRequired = "ActionRequired";
            public const string ExpectedDuration = "ExpectedDuration";
            public const string DurationUnit = "DurationUnit";
            public const string SortOrder = "SortOrder";
            public const string IsRequired = "IsRequired";
        }
        #region Properties

        public string _ModelName { get { return "EmployeePromotionsProcessingAction"; } }
        public string _TableName { get { return "tbEmployeePromotionsProcessingAction"; } }
        public string _SelectSQL { get { return "Exec usp_EmployeePromotionsProcessingAction_Select"; } }

        #endregion Properties



        #region Public Methods

            /// <summary>
            /// This function will serialize and object into the specific
            /// string, very useful with pass and object into a view, and then
            /// to another action
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return ToStringUrlParameters().
                    Replace(template.ObjectEntryId, "*").
                    Replace(template.ObjectHasForeignKeys, "_").
                    Replace("&", "");
            }
            /// <summary>
            /// This function will serialize and object into the specific
            /// string, very useful with pass and object into a view, and then
            /// to another action
            /// </summary>
            /// <param name="withParents"></param>
            /// <returns></returns>
            public string ToStringJson(bool withParents = true)
            {
                return ToStringUrlParameters(withParents).
                    Replace(template.ObjectEntryId, "*").
                    Replace(template.ObjectHasForeignKeys, "_").
                    Replace(template.BooleanTrue, "true").
                    Replace(template.BooleanFalse, "false").
                    Replace(template.NullPropertyValue, "null");
            }

            /// <summary>
            /// This method is used to return the string of the object properties separated by '&'
            /// The @* is used to show if has a foreign key
            /// The @+ is used to show if the auxiliar row have parents
            /// </summary>
            /// <param name="withParents"></param>
            /// <returns></returns>
            public string ToStringUrlParameters(bool withParents = false)
            {
                return "_" + (EntryID < 1 ? template.ObjectEntryId : "EntryID=" + EntryID.ToString() + "&") +
                    (ProcessingActionFK < 1 ? "" : (withParents ? template.ObjectHasForeignKeysWithParents + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : template.ObjectHasForeignKeysWithoutParents + "ProcessingActionFK=" + ProcessingActionFK.ToString() + "&")) +
                    (!ParentFK.HasValue ? "" : (withParents ? template.ObjectHasForeignKeysWithParents + this.EmployeePromotionsProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : template.ObjectHasForeignKeysWithoutParents + "ParentFK=" + ParentFK.ToString() + "&")) +
                    (ActionBy < 1 ? "" : (withParents ? template.ObjectHasForeignKeysWithParents + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : template.ObjectHasForeignKeysWithoutParents + "ActionBy=" + ActionBy.ToString() + "&")) +
                    (string.IsNullOrEmpty(ActionRequired) ? template.StringEmptyValue : "ActionRequired='" + ActionRequired + "&") +
                    (ExpectedDuration < 1 ? template.NullIntegerValue : "ExpectedDuration=" + ExpectedDuration.ToString() + "&") +
                    (DurationUnit < 1 ? "" : (withParents ? template.ObjectHasForeignKeysWithParents + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : template.ObjectHasForeignKeysWithoutParents + "DurationUnit=" + DurationUnit.ToString() + "&")) +
                    (string.IsNullOrEmpty(SortOrder) ? MyCode.template.StringEmptyValue : "SortOrder='" + SortOrder + "&") +
                    "IsRequired=" + IsRequired.ToString() + "&" +
                    (!CreatedBy.HasValue ? MyCode.template.NullIntegerValue : "CreatedBy=" + CreatedBy.ToString() + "&") +
                    (!CreatedOn.HasValue ? MyCode.template.NullDateValue : "CreatedOn=" + CreatedOn.ToString() + "&") +
                    (!UpdatedBy.HasValue ? MyCode.template.NullIntegerValue : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                    (!UpdatedOn.HasValue ? MyCode.template.NullDateValue : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                    "IsDeleted=" + IsDeleted.ToString() + "&" +
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? MyCode.template.StringEmptyValue : "SysRef='" + SysRef + "&") +
                    MyCode.template.ObjectIsParent + "";
            }

            /// <summary>
            /// This method is used to return the string of the object properties separated by '&'
            /// </summary>
            /// <returns></returns>
            public string ToStringUrl()
            {
                return ToStringUrlParameters().
                    Replace("_", "").
                    Replace(template.ObjectIsParent, "").
                    Replace("&", "");
            }

        #endregion Public Methods



        #region Get Data-ORM Methods

        private ProcessingAction _processingActionProcessingActionFK;
        private EmployeePromotionsProcessingAction _employeePromotionsProcessingActionParentFK;
        private Department _departmentActionBy;
        private Frequency _frequencyDurationUnit;

        /// <summary>
        /// This method gets the child table called
        /// EmployeePromotionsProcessing, in this row
        /// represents the foreign key
        /// </summary>
        /// <returns>EmployeePromotionsProcessing</returns>
        public async virtual Task<ICollection<EmployeePromotionsProcessing>> EmployeePromotionsProcessingEmployeePromotionsProcessingActionFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await Task.Run(() => { return DTO.EmployeePromotionsProcessing_X("SELECT * FROM tbEmployeePromotionsProcessing WHERE EmployeePromotionsProcessingActionFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); });
        }

        /// <summary>
        /// This method gets the child table called
        /// EmployeePromotionsProcessingAction, in this row
        /// represents the foreign key
        /// </summary>
        /// <returns>EmployeePromotionsProcessingAction</returns>
        public async virtual Task<ICollection<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingActionParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await Task.Run(() => { return DTO.EmployeePromotionsProcessingAction_X("SELECT * FROM tbEmployeePromotionsProcessingAction WHERE ParentFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); });
        }

        /// <summary>
        /// The property containing a foreign key, it has the [ForeignKey] tags
        /// With the original name of the column, and it has the full property
        /// signature, in this case represents the table ProcessingAction in the alias
        /// of ProcessingActionProcessingActionFK
        /// </summary>
        [InverseProperty("EmployeePromotionsProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                return ProcessingActionFK < 1 ? null : _processingActionProcessingActionFK ?? (_processingActionProcessingActionFK = DTO.ProcessingAction_X(Constants.WhereEntryId + ProcessingActionFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// The property containing a foreign key, it has the [ForeignKey] tags
        /// With the original name of the column, and it has the full property
        /// signature, in this case represents the table EmployeePromotionsProcessingAction in the alias
        /// of EmployeePromotionsProcessingActionParentFK
        /// </summary>
        [InverseProperty("EmployeePromotionsProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual EmployeePromotionsProcessingAction EmployeePromotionsProcessingActionParentFK
        {
            get
            {
                return !ParentFK.HasValue ? null : _employeePromotionsProcessingActionParentFK ?? (_employeePromotionsProcessingActionParentFK = DTO.EmployeePromotionsProcessingAction_X(Constants.WhereEntryId + ParentFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// The property containing a foreign key, it has the [ForeignKey] tags
        /// With the original name of the column, and it has the full property
        /// signature, in this case represents the table Department in the alias
        /// of DepartmentActionBy
        /// </summary>
        [InverseProperty("EmployeePromotionsProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                return ActionBy < 1 ? null : _departmentActionBy ?? (_departmentActionBy = DTO.Department_X(Constants.WhereEntryId + ActionBy.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// The property containing a foreign key, it has the [ForeignKey] tags
        /// With the original name of the column, and it has the full property
        /// signature, in this case represents the table Frequency in the alias
        /// of FrequencyDurationUnit
        /// </summary>
        [InverseProperty("EmployeePromotionsProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                return DurationUnit < 1 ? null : _frequencyDurationUnit ?? (_frequencyDurationUnit = DTO.Frequency_X(Constants.WhereEntryId + DurationUnit.ToString()).FirstOrDefault());
            }
        }

        #endregion Get Data-ORM Methods



        #region Column Properties

        /// <summary>
        /// This property holds the name of the SystemData stored
        /// procedure to work, so if in a customer uses a new
        /// SP only changes here to apply all the SP
        /// </summary>
        public static String SysDataSP { private get; set; } = "usp_EmployeePromotionsProcessingAction_SysData";

        /// <summary>
        /// This function is used tu build the string to call
        /// the basic select of the row, passing userId and sessionId
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP +
                " 'All', " +
                        Utils.GetSessionValue((Sessions.UserEntryID), "-1") + ", " +
                        Utils.GetSessionValue((Sessions.SessionID), "-1") + ", " +
                        "@Search=" + Utils.valNull(search) + ", " +
                        "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                        "@Top=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This function is used tu build the string to call
        /// SP usp_EmployeePromotionsProcessingAction_SysData,
        /// the option to select the first register, Query function
        /// will convert the string to an object row to use it
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP +
                " 'All', " +
                        Utils.GetSessionValue((Sessions.UserEntryID), "-1") + ", " +
                        Utils.GetSessionValue((Sessions.SessionID), "-1") + ", " +
                        "@Search=" + Utils.valNull(search) + ", " +
                        "@Top=1, " +
                        "@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This function is used tu build the string to call
        /// SP usp_EmployeePromotionsProcessingAction_SysData,
        /// the option to select the last register, Query function
        /// will convert the string to an object row to use it
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP +
                " 'All', " +
                        Utils.GetSessionValue((Sessions.UserEntryID), "-1") + ", " +
                        Utils.GetSessionValue((Sessions.SessionID), "-1") + ", " +
                        "@Search=" + Utils.valNull(search) + ", " +
                        "@Top=-1, " +
                        "@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This function is used tu build the string to call
        /// the basic select to call SP usp_EmployeePromotionsProcessingAction_SysData,
        /// the option to select the previous register, Query function
        /// will convert the string to an object row to use it
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP +
                " 'All', " +
                        Utils.GetSessionValue((Sessions.UserEntryID), "-1") + ", " +
                        Utils.GetSessionValue((Sessions.SessionID), "-1") + ", " +
                        "@Search=" + Utils.valNull(search) + ", " +
                        "@Top=-2, " +
                        "@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This function is used tu build the string to call
        /// SP usp_EmployeePromotionsProcessingAction_SysData,
        /// the option to select the next register, Query function
        /// will convert the string to an object row to use it
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP +
                " 'All', " +
                        Utils.GetSessionValue((Sessions.UserEntryID), "-1") + ", " +
                        Utils.GetSessionValue((Sessions.SessionID), "-1") + ", " +
                        "@Search=" + Utils.valNull(search) + ", " +
                        "@Top=2, " +
                        "@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Column Properties
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DurationUnit { get; set; }
        public int EntryID { get; set; }
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string AllowedActionsFKName { get; set; }
        // Columns BusinessLogic.EmployeePreviousWorkHistoryAttachmentType-EmployeeRelatives.cs reads on EmployeePromotionsProcessingAction.
        public string Reason { get; set; }
        public int? WorkFlowFollowingSequence { get; set; }
        // Columns BusinessLogic.EmployeePreviousWorkHistoryAttachmentType-EmployeeRelatives.cs reads on EmployeePromotionsProcessingAction.
        public Noncorporate NoncorporateNoncorporateFK { get; set; }
    }




    /// <summary>
    /// This class is used to create the SP parameters for Select all or only a row.
    /// The parameters basically are used to search and returns information of the row filtered.
    /// This is a simple search, too much more complex queries can be created using a
    /// stored procedure or defining another kind of search parameters.
    /// </summary>
    public partial class EmployeePromotionsProcessingAction_Search
    {
        #region Column Properties

            /// <summary>
            /// This property holds the name of the SystemData stored
            /// procedure to work, so if in a customer uses a new
            /// SP only changes here to apply all the SP
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public string SysDataSP { private get; set; } = "usp_EmployeePromotionsProcessingAction_SysData";
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "EntryID".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? EntryID_1 { private get; set; } = null; // From Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "EntryID".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? EntryID_2 { private get; set; } = null; // To Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ProcessingActionFK".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ProcessingActionFK_1 { private get; set; } = null; // From Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ProcessingActionFK".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ProcessingActionFK_2 { private get; set; } = null; // To Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ParentFK".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ParentFK_1 { private get; set; } = null; // From Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ParentFK".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ParentFK_2 { private get; set; } = null; // To Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ActionBy".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ActionBy_1 { private get; set; } = null; // From Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ActionBy".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ActionBy_2 { private get; set; } = null; // To Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ActionRequired".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public string ActionRequired_1 { private get; set; } = null; // Exactly Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ExpectedDuration".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ExpectedDuration_1 { private get; set; } = null; // From Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "ExpectedDuration".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? ExpectedDuration_2 { private get; set; } = null; // To Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "DurationUnit".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? DurationUnit_1 { private get; set; } = null; // From Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "DurationUnit".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public int? DurationUnit_2 { private get; set; } = null; // To Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "SortOrder".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public string SortOrder_1 { private get; set; } = null; // Exactly Value
            #endif
            /// <summary>
            /// This parameter is used to filter the value of the table column "IsRequired".
            /// An "and-clause" will be added for the column if provided any value, if gets a NULL value
            /// the column will be ignored.
            /// </summary>
            #if REPEAT // built in EmployeePromotionsProcessingAction_Search.cs
            public bool? IsRequired_1 { private get; set; } = null; // From Value
            #endif
        #endregion Column Properties



        #region Public Methods

            /// <summary>
            /// This function builds the string returning the declared parameters in the class
            /// as string, then can be used in a filter to retrieve information from the database
            /// using the SP, this function is used from all the request of the select action
            /// </summary>
            /// <returns></returns>
            public string Search()
            {
                return "Exec " + this.SysDataSP +
                    " 'All', " + Utils.GetSessionValue((Sessions.UserEntryID), "-1") + ", " +
                    Utils.GetSessionValue((Sessions.SessionID), "-1") +
                    (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (ProcessingActionFK_1.HasValue ? ", @ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "") +
                    (ProcessingActionFK_2.HasValue ? ", @ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "") +
                    (ParentFK_1.HasValue ? ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) : "") +
                    (ParentFK_2.HasValue ? ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true) : "") +
                    (ActionBy_1.HasValue ? ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true) : "") +
                    (ActionBy_2.HasValue ? ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true) : "") +
                    (ActionRequired_1 != null ? ", @ActionRequired_1=" + Utils.valNull(ActionRequired_1, false) : "") +
                    (ExpectedDuration_1.HasValue ? ", @ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString(), true) : "") +
                    (ExpectedDuration_2.HasValue ? ", @ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString(), true) : "") +
                    (DurationUnit_1.HasValue ? ", @DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString(), true) : "") +
                    (DurationUnit_2.HasValue ? ", @DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString(), true) : "") +
                    (SortOrder_1 != null ? ", @SortOrder_1=" + Utils.valNull(SortOrder_1, false) : "") +
                    (IsRequired_1.HasValue ? ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : "");
            }
        #endregion Public Methods
    }
}
