/*
 * Maps the tbCorporateGroupMembersManagement table to an entity and a search object that only
 * build text, apart from parent reads that run a query. ToStringUrlParameters turns the entity
 * into a marker-tagged string, and ToString, ToStringJson and ToStringUrl swap those markers for
 * their own separators. The two parent getters fetch a related row on first read and keep it in a
 * private field. The entity's ALL and Row* methods and the search object's Search build EXEC
 * command text for a stored procedure, whose name must be set through SysDataSP before they are
 * called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region CorporateGroupMembersManagement

    [Table("tbCorporateGroupMembersManagement", Schema="dbo")]
	public partial class CorporateGroupMembersManagement
	{
        /// <summary>
        /// Cache for the parent getter, filled on first read. Setting CorporateGroupMembersFK does
        /// not reset it.
        /// </summary>
        private CorporateGroupMembers corporateGroupMembersCorporateGroupMembersFK;
        private Department departmentDepartmentFK;

        public CorporateGroupMembersManagement()
        {
        }

        /// <summary>
        /// This field is static, so one procedure name is shared by every instance and caller in
        /// the process. It starts empty.
        /// </summary>
        private static string _SysDataSP = "";
        public string _ModelName { get { return "CorporateGroupMembersManagement"; } }
        public string _TableName { get { return "tbCorporateGroupMembersManagement"; } }
        public string _SelectSQL { get { return "SELECT *, sys_rowid FROM tbCorporateGroupMembersManagement"; } }

		
        /// <summary>
        /// [A] becomes &amp;, [B] becomes = and [C] is removed, so pairs run together without a
        /// separator. For example, "[C]EntryID[B]5[C]" becomes "EntryID=5".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("[A]", "&")
                                                    .Replace("[B]", "=")
                                                    .Replace("[C]", "");
        }
        /// <summary>
        /// Only [A], [B], [QC], [QD] and [Q] are replaced, so the [C] markers from
        /// ToStringUrlParameters remain in the result.
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            return this.ToStringUrlParameters(withParents).Replace("[A]", "&")
                                                    .Replace("[B]", "=")
                                                    .Replace("[QC]", "&#39;")
                                                    .Replace("[QD]", "/")
                                                    .Replace("[Q]", "\"");
        }
        /// <summary>
        /// [B] joins a field name to its value and [C] wraps each field, with one more [C] at each
        /// end. An EntryID or CorporateGroupMembersFK below 1 and any nullable field without a
        /// value are left out. DateStarted, IsDeleted and SysRowVersion are always written. Values
        /// use their default ToString, so dates follow the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "[C]"
			+ (EntryID >= 1 ? "EntryID[B]" + this.EntryID.ToString() + "[C]" : "") 
				+ (CorporateGroupMembersFK < 1 ? "" : withParents ? "CorporateGroupMembersCorporateGroupMembersFK[B]" + this.CorporateGroupMembersCorporateGroupMembersFK.ToStringUrlParameters(withParents) + "[C]" : "CorporateGroupMembersFK[B]" + this.CorporateGroupMembersFK.ToString() + "[C]") 
				+ (DepartmentFK < 1 ? "" : withParents ? "DepartmentDepartmentFK[B]" + this.DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "[C]" : "DepartmentFK[B]" + this.DepartmentFK.ToString() + "[C]") 
				+ "DateStarted[B]" + this.DateStarted.ToString() + "[C]" 
				+ (!DateStopped.HasValue ? "" : "DateStopped[B]" + this.DateStopped.ToString() + "[C]") 
				+ (!CreatedBy.HasValue ? "" : "CreatedBy[B]" + this.CreatedBy.ToString() + "[C]") 
				+ (!CreatedOn.HasValue ? "" : "CreatedOn[B]" + this.CreatedOn.ToString() + "[C]") 
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy[B]" + this.UpdatedBy.ToString() + "[C]") 
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn[B]" + this.UpdatedOn.ToString() + "[C]") 
				+ "IsDeleted[B]" + this.IsDeleted.ToString() + "[C]" 
				+ "SysRowVersion[B]" + this.SysRowVersion.ToString() + "[C]" 
				+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef[B]" + this.SysRef + "[C]") 
				+ "[C]";
        }

        /// <summary>
        /// Drops the [C] markers but keeps [B], so names and values stay joined by that marker
        /// rather than by =.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                        .Replace("[C]", "")
                        .Replace("[C]", "")
                        .Replace("[C]", "");
        }

		#region FK

		/// <summary>
		/// For a key of 1 or more, returns the cached parent or else queries
		/// tbCorporateGroupMembers by EntryID and keeps the first row. FirstOrDefault gives null
		/// when no row matches. Because null is stored in the field, the next read queries again.
		/// </summary>
		[ForeignKey("CorporateGroupMembersFK")]
		[InverseProperty("CorporateGroupMembersManagementCorporateGroupMembersFKs")]
		public virtual CorporateGroupMembers CorporateGroupMembersCorporateGroupMembersFK 
        {
            get
            {
                if (this.CorporateGroupMembersFK >= 1)
                {
                    return this.corporateGroupMembersCorporateGroupMembersFK ?? (this.corporateGroupMembersCorporateGroupMembersFK = DTO.CorporateGroupMembers_X("SELECT * FROM tbCorporateGroupMembers WHERE EntryID=" + this.CorporateGroupMembersFK.ToString()).FirstOrDefault());
                }
                else
                {
                   return null;
                }
            }
        }
		/// <summary>
		/// DepartmentFK is nullable, and a null key fails the &gt;= 1 test, so the getter returns
		/// null without querying. A found row is cached just as for the other parent.
		/// </summary>
		[ForeignKey("DepartmentFK")]
		[InverseProperty("CorporateGroupMembersManagementDepartmentFKs")]
		public virtual Department DepartmentDepartmentFK 
        {
            get
            {
                if (this.DepartmentFK >= 1)
                {
                    return this.departmentDepartmentFK ?? (this.departmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + this.DepartmentFK.ToString()).FirstOrDefault());
                }
                else
                {
                   return null;
                }
            }
        }
		#endregion

		#region SYS sp

        /// <summary>
        /// The setter is public but the getter is private, so only this class reads the name. If it
        /// is never set, the command begins "EXEC  " with no procedure.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                    + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                    + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                    + "@search = " + Utils.valNull(search) + ","
                    + "@pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ","
                    + "@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
                                                    
        }
        /// <summary>
        /// The four row-navigation builders share the same prefix. The name of the last parameter
        /// is the only thing that differs between them.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                    + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                    + "@search = " + Utils.valNull(search) + ","
                    + "@firstID = " + id.ToString(CultureInfo.InvariantCulture);
                                                    
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                    + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                    + "@search = " + Utils.valNull(search) + ","
                    + "@lastID = " + id.ToString(CultureInfo.InvariantCulture);
                                                    
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                    + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                    + "@search = " + Utils.valNull(search) + ","
                    + "@currentID = " + id.ToString(CultureInfo.InvariantCulture);
                                                        
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                    + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                    + "@search = " + Utils.valNull(search) + ","
                    + "@nextID = " + id.ToString(CultureInfo.InvariantCulture);
                                                        
        }

		#endregion

        /// <summary>
        /// This key is not nullable, so an unset value is 0. That fails the &gt;= 1 checks, which
        /// treat it as having no parent.
        /// </summary>
        public int CorporateGroupMembersFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int? DepartmentFK { get; set; }
        /// <summary>
        /// An EntryID of 0 or less is left out of the marker string.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
	}
	#endregion

    #region CorporateGroupMembersManagement_Search
	public partial class CorporateGroupMembersManagement_Search
	{
        /// <summary>
        /// This is an instance field, unlike the entity's static name, so each search object
        /// carries its own procedure name.
        /// </summary>
        private string _SysDataSP = "";
        public CorporateGroupMembersManagement_Search()
        {
        }
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "EXEC " + SysDataSP + " "
                    + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                    + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ( EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) )
                    + ( EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) )
                    + ( CorporateGroupMembersFK_1 == null ? "" : ",@CorporateGroupMembersFK_1 = " + Utils.valNull(this.CorporateGroupMembersFK_1.ToString(), true) )
                    + ( CorporateGroupMembersFK_2 == null ? "" : ",@CorporateGroupMembersFK_2 = " + Utils.valNull(this.CorporateGroupMembersFK_2.ToString(), true) )
                    + ( DepartmentFK_1 == null ? "" : ",@DepartmentFK_1 = " + Utils.valNull(this.DepartmentFK_1.ToString(), true) )
                    + ( DepartmentFK_2 == null ? "" : ",@DepartmentFK_2 = " + Utils.valNull(this.DepartmentFK_2.ToString(), true) )
                    + ( DateStarted_1 == null ? "" : ",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_1)) )
                    + ( DateStarted_2 == null ? "" : ",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_2)) )
                    + ( DateStopped_1 == null ? "" : ",@DateStopped_1 = " + Utils.valNull(Utils.ToDateString(this.DateStopped_1)) )
                    + ( DateStopped_2 == null ? "" : ",@DateStopped_2 = " + Utils.valNull(Utils.ToDateString(this.DateStopped_2)) )
                                                        ;
        }
    }
    #endregion
}
