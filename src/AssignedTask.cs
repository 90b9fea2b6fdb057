using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Threading;
using Newtonsoft.Json;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
    [Table("tbAssignedTask", Schema = "dbo")]
	public class AssignedTask  
	{
		#region Properties

		public int EntryID { get; set; }

		public string AssignedTaskName { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		public long SysRowVersion { get; set; }

		public int? ProjectFK { get; set; }

		public string SysRef { get; set; }

		public int? SupportFK { get; set; }

		public int? UrgencyFK { get; set; }

		private Project _Project;

		private Support _Support;

		private Urgency _Urgency;

		#endregion


		#region Model & DB UI Declarations

			public string _ModelName => "AssignedTask";

		public string _TableName => "tbAssignedTask";


		public string _SelectSQL => "SELECT idx=CONVERT(BIGINT, ROW_NUMBER() OVER(ORDER BY T0.EntryID)), T0.EntryID, T0.AssignedTaskName, T0.CreatedBy, T0.CreatedOn, T0.UpdatedBy, T0.UpdatedOn, T0.IsDeleted, T0.SysRowVersion, T0.ProjectFK, F1.SysRef AS _dvProjectFK, T0.SupportFK, F2.SysRef AS _dvSupportFK, T0.UrgencyFK, F3.SysRef AS _dvUrgencyFK FROM tbAssignedTask T0 LEFT OUTER JOIN tbProject F1 ON F1.EntryID = T0.ProjectFK LEFT OUTER JOIN tbSupport F2 ON F2.EntryID = T0.SupportFK LEFT OUTER JOIN tbUrgency F3 ON F3.EntryID = T0.UrgencyFK";

		#endregion 








		#region Helpers to Export Objects to String
		/// <summary>
		/// Overrides the default ToString method for the AssignedTask object exports the object's attributes in Url Parameter format
		/// </summary>
		/// <returns>Returns the AssignedTask's attributes in Url Parameter format</returns>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("|", "");
		}

		/// <summary>
		/// Returns the AssignedTask's attributes in JSON format 
		/// </summary>
		/// <returns>Returns the AssignedTask's attributes in JSON format</returns>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("%20", " ").Replace("%3C", "<").Replace("%3E", ">");
		}

		/// <summary>
		/// Returns the AssignedTask's attributes in Url Parameter format
		/// </summary>
		/// <returns>Returns the AssignedTask's  attributes in Url Parameter format</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return   "?"
				     + "EntryID=" + ((this.EntryID >= 1)?EntryID.ToString() + "&":"-1&")
				     + "AssignedTaskName=" + (string.IsNullOrEmpty(this.AssignedTaskName)?"":this.AssignedTaskName + "&")
				     + "CreatedBy=" + (!this.CreatedBy.HasValue?"":this.CreatedBy.ToString() + "&")
				     + "CreatedOn=" + (!this.CreatedOn.HasValue?"":this.CreatedOn.ToString() + "&")
				     + "UpdatedBy=" + (!this.UpdatedBy.HasValue?"":this.UpdatedBy.ToString() + "&")
				     + "UpdatedOn=" + (!this.UpdatedOn.HasValue?"":this.UpdatedOn.ToString() + "&")
				     + "|"
				     + "IsDeleted=" + this.IsDeleted + "&"
				     + "|"
				     + "SysRowVersion=" + this.SysRowVersion + "&"
				     + (!this.ProjectFK.HasValue?"":(withParents?"ProjectFK=" + ProjectProjectFK.ToStringUrlParameters(withParents) + "&":"ProjectFK=" + this.ProjectFK.ToString() + "&")) 
				     + "SysRef=" + (string.IsNullOrEmpty(this.SysRef)?"":this.SysRef + "&") 
				     + (!this.SupportFK.HasValue?"":(withParents?"SupportFK=" + SupportSupportFK.ToStringUrlParameters(withParents) + "&":"SupportFK=" + this.SupportFK.ToString() + "&")) 
				     + (!this.UrgencyFK.HasValue?"":(withParents?"UrgencyFK=" + UrgencyUrgencyFK.ToStringUrlParameters(withParents) + "&":"UrgencyFK=" + this.UrgencyFK.ToString() + "&")) 
				     + "|";
		}


		/// <summary>
		/// Returns the AssignedTask's attributes in Url format
		/// </summary>
		/// <returns>Returns the AssignedTask's attributes in Url format</returns>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("|", "").Replace("&", "");
		}
		#endregion






        #region Child Collections

        /// <summary>
        /// Creates a list of AssignedTaskDetails objects from Child FK Fields to a parent object
        /// </summary>
        /// <param name="sqlFilter">Pass a complete SQL Where filter clause, starting with the AND keyword</param>
        /// <returns>An AssignedTaskDetails List Filtered on the parent object's fields: EntryID</returns>
        public virtual async Task <ICollection<AssignedTaskDetails>> AssignedTaskDetailsAssignedTaskFKs(string sqlFilter = "")
		{
            CancellationTokenSource taskCTS = new CancellationTokenSource();
            CancellationToken taskToken = taskCTS.Token;

            var instance = this;
            var primaryKeyValue = instance.EntryID;
            var sql = AssignedTaskDetails.SELECTSQL(sqlFilter) + " WHERE T0.AssignedTaskFK = " + primaryKeyValue.ToString() ;

            if (ShortGuid.isGuid(primaryKeyValue.ToString()))
                sql = AssignedTaskDetails.SELECTSQL(sqlFilter) + " WHERE T0.AssignedTaskFK = '" + primaryKeyValue.ToString() + "'";
            
            ICollection<AssignedTaskDetails> Child_Collection = DTO.AssignedTaskDetails(await Utils.V(sql));
            taskCTS.Dispose();


            return Child_Collection;
		}
 
        /// <summary>
        /// Creates a list of ProjectStaffing objects from Child FK Fields to a parent object
        /// </summary>
        /// <param name="sqlFilter">Pass a complete SQL Where filter clause, starting with the AND keyword</param>
        /// <returns>A ProjectStaffing List Filtered on the parent object's fields: EntryID</returns>
        public virtual async Task <ICollection<ProjectStaffing>> ProjectStaffingAssignedTaskFKs(string sqlFilter = "")
		{
            CancellationTokenSource taskCTS = new CancellationTokenSource();
            CancellationToken taskToken = taskCTS.Token;

            var instance = this;
            var primaryKeyValue = instance.EntryID;
            var sql = ProjectStaffing.SELECTSQL(sqlFilter) + " WHERE T0.AssignedTaskFK = " + primaryKeyValue.ToString() ;

            if (ShortGuid.isGuid(primaryKeyValue.ToString()))
                sql = ProjectStaffing.SELECTSQL(sqlFilter) + " WHERE T0.AssignedTaskFK = '" + primaryKeyValue.ToString() + "'";
            
            ICollection<ProjectStaffing> Child_Collection = DTO.ProjectStaffing(await Utils.V(sql));
            taskCTS.Dispose();


            return Child_Collection;
		}
 
        /// <summary>
        /// Creates a list of StaffIssueAssignment objects from Child FK Fields to a parent object
        /// </summary>
        /// <param name="sqlFilter">Pass a complete SQL Where filter clause, starting with the AND keyword</param>
        /// <returns>A StaffIssueAssignment List Filtered on the parent object's fields: EntryID</returns>
        public virtual async Task <ICollection<StaffIssueAssignment>> StaffIssueAssignmentAssignedTaskFKs(string sqlFilter = "")
		{
            CancellationTokenSource taskCTS = new CancellationTokenSource();
            CancellationToken taskToken = taskCTS.Token;

            var instance = this;
            var primaryKeyValue = instance.EntryID;
            var sql = StaffIssueAssignment.SELECTSQL(sqlFilter) + " WHERE T0.AssignedTaskFK = " + primaryKeyValue.ToString() ;

            if (ShortGuid.isGuid(primaryKeyValue.ToString()))
                sql = StaffIssueAssignment.SELECTSQL(sqlFilter) + " WHERE T0.AssignedTaskFK = '" + primaryKeyValue.ToString() + "'";
            
            ICollection<StaffIssueAssignment> Child_Collection = await DTO.StaffIssueAssignment(sql);
            taskCTS.Dispose();


            return Child_Collection;
		}
 
 		#endregion

		#region Parent Objects




        /// <summary>
        /// Get ProjectFK Project object
        /// </summary>
        /// <returns>Single Parent Project object via the ProjectFK key field on AssignedTask table</returns> 
        /// 
        [ForeignKey("ProjectFK")]
        [InverseProperty("AssignedTaskProjectFKs")]
        virtual public Project ProjectProjectFK
        {
            get
            {
                return (this.ProjectFK == null) ? null : _Project == null
                    ? _Project = DTO.Project_X("SELECT * FROM tbProject WHERE EntryID = " + this.ProjectFK.ToString() + "").FirstOrDefault()
                    : _Project
                    ;
            }
        }


        /// <summary>
        /// Get SupportFK Support object
        /// </summary>
        /// <returns>Single Parent Support object via the SupportFK key field on AssignedTask table</returns> 
        /// 
        [ForeignKey("SupportFK")]
        [InverseProperty("AssignedTaskSupportFKs")]
        virtual public Support SupportSupportFK
        {
            get
            {
                return (this.SupportFK == null) ? null : _Support == null
                    ? _Support = DTO.Support_X("SELECT * FROM tbSupport WHERE EntryID = " + this.SupportFK.ToString() + "").FirstOrDefault()
                    : _Support
                    ;
            }
        }


        /// <summary>
        /// Get UrgencyFK Urgency object
        /// </summary>
        /// <returns>Single Parent Urgency object via the UrgencyFK key field on AssignedTask table</returns> 
        /// 
        [ForeignKey("UrgencyFK")]
        [InverseProperty("AssignedTaskUrgencyFKs")]
        virtual public Urgency UrgencyUrgencyFK
        {
            get
            {
                return (this.UrgencyFK == null) ? null : _Urgency == null
                    ? _Urgency = DTO.Urgency_X("WHERE T0.EntryID = " + this.UrgencyFK.ToString() + "").FirstOrDefault()
                    : _Urgency
                    ;
            }
        }


        #endregion

		#region Setter / Getter Properties
		//a setter property for stored procedures, public to be accessed from SitePages DataSources
        /// <summary>
        /// Connects to Database Source of Model - tbAssignedTask
        /// </summary>
	    public static string SysDataSP { private get; set; } = "";

        #endregion

		#region CRUD Stored Procedures
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + AssignedTask.SysDataSP + " 'ALL', " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ",  " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				   "" + Utils.valNull(search) + ", " +
				   pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
				   pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + AssignedTask.SysDataSP + " 'FIRST' ," +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				   "" + Utils.valNull(search) + ", " +
				   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + AssignedTask.SysDataSP + " 'LAST'," +
				  Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				  Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				   "" + Utils.valNull(search) + ", " +
				  id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + AssignedTask.SysDataSP + " 'PREVIOUS', " +
				    Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				     "" + Utils.valNull(search) + ", " +
				    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + AssignedTask.SysDataSP + " 'NEXT', " +
				    Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				     "" + Utils.valNull(search) + ", " +
				    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
    }





[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class AssignedTask_Search
	{
		/// <summary>
		/// Connects to Database Source of Model - tbAssignedTask
		/// </summary>
		public string SysDataSP {set; private get; } = "";

		public String Search()
		{
			return "EXEC " + SysDataSP + " 'SEARCH', " +
				   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  " +
				   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +

				   ", " + Utils.valNull(this.EntryID_1?.ToString(), true) +
				   ", " + Utils.valNull(this.EntryID_2?.ToString(), true) +
				   ", " + Utils.valNull(this.AssignedTaskName_1, false) +
					                   ", " + Utils.valNull(this.ProjectFK_1?.ToString(), true) +
					                   ", " + Utils.valNull(this.ProjectFK_2?.ToString(), true) +
				   ", " + Utils.valNull(this.SysRef_1, false) +
					                   ", " + Utils.valNull(this.SupportFK_1?.ToString(), true) +
					                   ", " + Utils.valNull(this.SupportFK_2?.ToString(), true) +
					                   ", " + Utils.valNull(this.UrgencyFK_1?.ToString(), true) +
					                   ", " + Utils.valNull(this.UrgencyFK_2?.ToString(), true);
		}



		#region Public Serach Properties

        //Integer properties
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
        //Text Active Search Properties
		public string AssignedTaskName_1 { get; set; }
            //Integer properties
		public int? ProjectFK_1 { get; set; }
		public int? ProjectFK_2 { get; set; }
        //Text Active Search Properties
		public string SysRef_1 { get; set; }
            //Integer properties
		public int? SupportFK_1 { get; set; }
		public int? SupportFK_2 { get; set; }
            //Integer properties
		public int? UrgencyFK_1 { get; set; }
		public int? UrgencyFK_2 { get; set; }
		#endregion



	}




}
