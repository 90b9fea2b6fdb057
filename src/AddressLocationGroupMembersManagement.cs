/*
 * Maps one row of the dbo.tbAddressLocationGroupMembersManagement table, which ties an
 * AddressLocationGroupMembers entry to a Department over a start and optional stop date, with
 * audit and versioning columns. The entity is also used by MVC views and validation through its
 * attributes. Two getters fetch the parent rows on first read through the DTO helpers and then
 * keep them. ToStringUrlParameters builds one brace-wrapped text form, and ToString, ToStringJson
 * and ToStringUrl strip characters from it. Static methods build exec command text for the listing
 * stored procedure named by SysDataSP, which must be assigned before any of them is called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressLocationGroupMembersManagement", Schema = "dbo")]
    public class AddressLocationGroupMembersManagement
    {
        #region  Database Properties
        /// <summary>
        /// The database assigns this identity key, so a new, unsaved object still holds 0; the text
        /// forms leave out any value below 1.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Zero or a negative value means no parent, and the navigation property then returns null
        /// without running a query.
        /// </summary>
        [Display(Name = "Address Location Group Members")]
        [ForeignKey("AddressLocationGroupMembersAddressLocationGroupMembersFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int AddressLocationGroupMembersFK { get; set; }


        /// <summary>
        /// Handled like AddressLocationGroupMembersFK: below 1 it is left out of the text forms and
        /// DepartmentDepartmentFK returns null.
        /// </summary>
        [Display(Name = "Department")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int DepartmentFK { get; set; }

        /// <summary>
        /// Not nullable, so ToStringUrlParameters always writes it, even when it still holds the
        /// default DateTime.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        [Required]
        public DateTime DateStarted { get; set; }

        /// <summary>
        /// When null it is left out of the text forms, as are the nullable audit fields below.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Stopped")]
        public Nullable<DateTime> DateStopped { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Always written to the text forms, with the bool's own text (True or False).
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so an edit form posts the value back unchanged; always
        /// written to the text forms.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        /// Limited to 150 characters; left out of the text forms when null or empty.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion

        #region  Extended Properties

        /// <summary>
        /// Read-only constants: the model name, the schema-qualified table name and an unfiltered
        /// select over that table.
        /// </summary>
        public string _ModelName { get { return "AddressLocationGroupMembersManagement"; } }
        public string _TableName { get { return "dbo.tbAddressLocationGroupMembersManagement"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbAddressLocationGroupMembersManagement"; } }



        /// <summary>
        /// Example: "{EntryID:5&amp;DepartmentFK:2&amp;...}" becomes
        /// "EntryID5&amp;DepartmentFK2&amp;...". Every colon is removed, including those inside
        /// date-time values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(":", "");
        }

        /// <summary>
        /// Unlike the other text forms, this defaults to withParents = true, so it reads both
        /// navigation properties and may query for the parents. It then removes every brace,
        /// including the nested ones, turns &amp;quot; and &amp;amp; back into characters, and
        /// replaces &lt;br /&gt; with a literal backslash r backslash n.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("&quot;", @"""").Replace("&amp;", "&").Replace("<br />", "\\r\\n");
        }

        /// <summary>
        /// Emits "name:value&amp;" for each field that is set, wrapped in braces. Example with
        /// EntryID=5, AddressLocationGroupMembersFK=3, DepartmentFK=0 and withParents false:
        /// "{EntryID:5&amp;AddressLocationGroupMembersFK:3&amp;DateStarted:...&amp;IsDeleted:False&amp;SysRowVersion:0&amp;}".
        /// With withParents true, a foreign key of 1 or more is replaced by its parent's own output
        /// between braces; the getter returns null when the parent row is not found.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                    (EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + "&") +
                    (AddressLocationGroupMembersFK < 1 ? "" : withParents 
                        ? "AddressLocationGroupMembersAddressLocationGroupMembersFK:{" + AddressLocationGroupMembersAddressLocationGroupMembersFK.ToStringUrlParameters(withParents) + "}&" 
                        : "AddressLocationGroupMembersFK:" + AddressLocationGroupMembersFK.ToString() + "&") +
                    (DepartmentFK < 1 ? "" : withParents 
                        ? "DepartmentDepartmentFK:{" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "}&" 
                        : "DepartmentFK:" + DepartmentFK.ToString() + "&") +
                    "DateStarted:" + DateStarted.ToString() + "&" +
                    (!DateStopped.HasValue ? "" : "DateStopped:" + DateStopped.ToString() + "&") +
                    (!CreatedBy.HasValue ? "" : "CreatedBy:" + CreatedBy.ToString() + "&") +
                    (!CreatedOn.HasValue ? "" : "CreatedOn:" + CreatedOn.ToString() + "&") +
                    (!UpdatedBy.HasValue ? "" : "UpdatedBy:" + UpdatedBy.ToString() + "&") +
                    (!UpdatedOn.HasValue ? "" : "UpdatedOn:" + UpdatedOn.ToString() + "&") +
                    "IsDeleted:" + IsDeleted.ToString() + "&" +
                    "SysRowVersion:" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "" : "SysRef:" + SysRef + "&") +
                    "}";
        }

        /// <summary>
        /// Keeps the colons but removes braces and every ampersand, so
        /// "{EntryID:5&amp;IsDeleted:False&amp;}" becomes "EntryID:5IsDeleted:False".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endregion

        #region  Foreign Keys 

        /// <summary>
        /// Loaded on first read by a query on the foreign key, then served from the private field
        /// below.
        /// </summary>
        [InverseProperty("AddressLocationGroupMembersManagementAddressLocationGroupMembersFKs")]
        [ForeignKey("AddressLocationGroupMembersFK")]
        public virtual AddressLocationGroupMembers AddressLocationGroupMembersAddressLocationGroupMembersFK
        {
            get
            {
                // A foreign key below 1 gives null without a query. A cached parent is returned as
                // it is. Otherwise the first matching row is stored and returned; when no row
                // matches, null is stored, so the next read queries again.
                return AddressLocationGroupMembersFK < 1 ? null : _AddressLocationGroupMembersAddressLocationGroupMembersFK != null ? _AddressLocationGroupMembersAddressLocationGroupMembersFK : _AddressLocationGroupMembersAddressLocationGroupMembersFK = DTO.AddressLocationGroupMembers_X("SELECT * FROM tbAddressLocationGroupMembers WHERE EntryID=" + AddressLocationGroupMembersFK.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Cache behind AddressLocationGroupMembersAddressLocationGroupMembersFK; it stays null
        /// until the first successful lookup.
        /// </summary>
        private AddressLocationGroupMembers _AddressLocationGroupMembersAddressLocationGroupMembersFK;
        [InverseProperty("AddressLocationGroupMembersManagementDepartmentFKs")]
        [ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                // Same pattern as the other parent: no query below 1, then the first row from
                // tbDepartment is cached in the field below.
                return DepartmentFK < 1 ? null : _DepartmentDepartmentFK != null ? _DepartmentDepartmentFK : _DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK.ToString()).FirstOrDefault();
            }
        }
        private Department _DepartmentDepartmentFK;

        #endregion

        #region  Stored Procedures
        /// <summary>
        /// Shared by every instance and every thread, since it is static. Until it is set, the
        /// built commands have nothing after "exec ".
        /// </summary>
        private static string _SysDataSP = "";
        public static string SysDataSP
        {
            // The getter is private, so outside code can only assign the name and never read it
            // back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @_SprocMode='AddressLocationGroupMembersManagementALL', " +
                    "@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                    "@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                    "@_Search=" + Utils.valNull(search) + ", " +
                    "@_PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                    "@_PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext use the same procedure mode as ALL, send no
        /// paging values, and differ only in which row-id parameter carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_SprocMode='AddressLocationGroupMembersManagementALL', " +
                    "@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                    "@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                    "@_Search=" + Utils.valNull(search) + ", " +
                    "@_FirstRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_SprocMode='AddressLocationGroupMembersManagementALL', " +
                    "@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                    "@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                    "@_Search=" + Utils.valNull(search) + ", " +
                    "@_LastRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_SprocMode='AddressLocationGroupMembersManagementALL', " +
                    "@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                    "@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                    "@_Search=" + Utils.valNull(search) + ", " +
                    "@_PreviousRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_SprocMode='AddressLocationGroupMembersManagementALL', " +
                    "@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                    "@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                    "@_Search=" + Utils.valNull(search) + ", " +
                    "@_NextRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>The names of the columns, as CRUD.AddressLocationGroupMembers.cs writes them into its SQL.</summary>
        public const string _AddressLocationGroupMembersFK = "AddressLocationGroupMembersFK";
        /// <summary>
        /// Each value is the name of the matching property on this class.
        /// </summary>
        public const string _CreatedBy = "CreatedBy";
        public const string _CreatedOn = "CreatedOn";
        public const string _DateStarted = "DateStarted";
        public const string _DateStopped = "DateStopped";
        public const string _DepartmentFK = "DepartmentFK";
        public const string _EntryID = "EntryID";
        public const string _IsDeleted = "IsDeleted";
        public const string _UpdatedBy = "UpdatedBy";
        public const string _UpdatedOn = "UpdatedOn";
    }
}
