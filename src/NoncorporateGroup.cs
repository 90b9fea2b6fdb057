/*
 * Maps one row of dbo.tbNoncorporateGroup to an object whose attributes drive both validation and
 * MVC display and editing. The foreign-key integers ParentFK, DepartmentFK and BelongsTo each have
 * a getter that fetches the referenced row on first read and keeps it in a private field. The
 * child collection methods run a fresh query on every call, filtered by this row's EntryID.
 * ToStringUrlParameters builds a brace-wrapped key=value text that ToString, ToStringJson and
 * ToStringUrl reshape by plain string replacement. The static methods build EXEC statements for a
 * configurable stored procedure, with the user and session ids read from session state.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name here must match _TableName and _SelectSQL below, because those are plain
    /// strings and are not derived from this attribute.
    /// </summary>
    [Table("tbNoncorporateGroup" ,	Schema = "dbo")]
    public class NoncorporateGroup
    {
        /// <summary>
        /// Identity key assigned by the database; ToStringUrlParameters treats any value below 1 as
        /// not yet stored and leaves the pair out.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //DF
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// Points at another row of this same table, so groups form a tree;
        /// NoncorporateGroupParentFK loads the parent row and NoncorporateGroupParentFKs lists the
        /// children.
        /// </summary>
        [Display(Name = "Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //DF
        [ForeignKey("NoncorporateGroupParentFK")]
        public int? ParentFK { get; set; }

        /// <summary>
        /// Required and capped at 250 characters; MultilineText makes the editor render a text area
        /// instead of a single-line box.
        /// </summary>
        [Display(Name = "Noncorporate Group Name")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)] //El
        public string NoncorporateGroupName { get; set; }

        [MaxLength(150)] //El
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //DF
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //DF
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// This is a non-nullable bool, so ToStringUrlParameters always writes it, even when it is
        /// false.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden in editors, but always written into the parameter text, including when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput] //DF
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)] //El
        public string SysRef { get; set; }

        [Display(Name = "Department")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //DF
        public int? DepartmentFK { get; set; }

        /// <summary>
        /// AllowHtml lets MVC request validation accept markup in this field, which holds up to
        /// 2000 characters.
        /// </summary>
        [AllowHtml]
        [MaxLength(2000)] //El
        [DataType(DataType.MultilineText)]
        [Display(Name = "Member Sql")]
        public string MemberSql { get; set; }

        [Display(Name = "Email")]
        [MaxLength(150)] //El
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        /// <summary>
        /// Refers to a row of tbNoncorporate, which NoncorporateBelongsTo loads on first read.
        /// </summary>
        [Display(Name = "Belongs To")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //DF
        public int? BelongsTo { get; set; }
        // Columns read by BusinessLogic.HealthProfileItemRange-NoncorporateGroup.cs that no file declared.
        public int? GroupTypeFK { get; set; }
        public string GroupName { get; set; }
        public string CommaListUserFKs { get; set; }
        public int? LocationFK { get; set; }
        public int? ParentGroupFK { get; set; }
        /// <summary>
        /// The fields from GroupTypeFK to TotalContributions carry no validation attributes and are
        /// not written by ToStringUrlParameters, so they never appear in ToString, ToStringJson or
        /// ToStringUrl output.
        /// </summary>
        public decimal? TotalContributions { get; set; }




          //SysModelCommon
        public string _ModelName { get { return "NoncorporateGroup"; } }
        public string _TableName { get { return "tbNoncorporateGroup"; } }
        /// <summary>
        /// Selects every row and column with no filter, including rows whose IsDeleted is true.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbNoncorporateGroup"; } }
        //--------------------------------------------
        
        public override string ToString()
        {
            // For EntryID 5, name A, IsDeleted false and SysRowVersion 0, the parameter text is
            // {EntryID=5&NoncorporateGroupName=A&IsDeleted=False&SysRowVersion=0&}, which becomes
            // EntryID=5NoncorporateGroupName=AIsDeleted=FalseSysRowVersion=0. Braces and
            // ampersands inside field values are stripped as well.
            return ToStringUrlParameters(false).Replace("{","").Replace("}","").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // With withParents true, each set foreign key is expanded into its parent's text, and
            // that text ends in a > marker. Every & becomes a comma and every < or > becomes a
            // double quote, including any of those characters inside field values. Nested parents'
            // pairs are therefore flattened into the same comma list.
            return ToStringUrlParameters(withParents).Replace("{","").Replace("}","").Replace("&", ",").Replace("<", "\"").Replace(">", "\"");
        }
        /// <summary>
        /// Null or empty members are skipped, and each pair that is written ends with &amp;. With
        /// withParents, a set ParentFK recurses up the parent chain, and each level triggers one
        /// query the first time its parent is read. Dates use DateTime.ToString, so their text
        /// follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                                                                        
                   (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                                                                        
                   (ParentFK == null ? "" : withParents ? "NoncorporateGroupParentFK=" + NoncorporateGroupParentFK.ToStringUrlParameters(withParents) + ">&" :  "ParentFK=" + ParentFK.ToString() + "&") +
                         
                   (string.IsNullOrEmpty(NoncorporateGroupName) ? "" : "NoncorporateGroupName=" + NoncorporateGroupName + "&") +
                         
                   (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                                                                        
                   (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                                    
                   (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                                                                        
                   (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                                    
                   (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                                                 
                   "IsDeleted=" + IsDeleted.ToString() + "&" +
                                                                        
                   "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                         
                   (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                                                                        
                   (DepartmentFK == null ? "" : withParents ? "NoncorporateGroupDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ">&" :  "DepartmentFK=" + DepartmentFK.ToString() + "&") +
                         
                   (string.IsNullOrEmpty(MemberSql) ? "" : "MemberSql=" + MemberSql + "&") +
                         
                   (string.IsNullOrEmpty(Email) ? "" : "Email=" + Email + "&") +
                                                                        
                   (BelongsTo == null ? "" : withParents ? "NoncorporateGroupNoncorporateBelongsTo=" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + ">" :  "BelongsTo=" + BelongsTo.ToString() + "&") +
 "}";
        }
        
        /// <summary>
        /// Produces exactly the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{","").Replace("}","").Replace("&", "");
        }

        //Child Properties || ICollection

        public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesNoncorporateGroupFKs(string sqlFilter = "")
        {                    var list = DTO.BroadcastMessages_X("SELECT * FROM tbBroadcastMessages WHERE NoncorporateGroupFK = " + EntryID.ToString());
            
            // Nothing is cached, so each call queries tbBroadcastMessages again. For an object
            // with EntryID 0, the query looks for NoncorporateGroupFK = 0.
            return list;
        }
        
                    
        public virtual async Task<ICollection<BroadcastObjects>> BroadcastObjectsNoncorporateGroupFKs(string sqlFilter = "")
        {                    var list = DTO.BroadcastObjects_X("SELECT * FROM tbBroadcastObjects WHERE NoncorporateGroupFK = " + EntryID.ToString());
            
            // Same pattern as above, run against tbBroadcastObjects on every call.
            return list;
        }
        
                    
        public virtual async Task<ICollection<NoncorporateGroup>> NoncorporateGroupParentFKs(string sqlFilter = "")
        {                    var list = DTO.NoncorporateGroup_X("SELECT * FROM tbNoncorporateGroup WHERE ParentFK = " + EntryID.ToString());
            
            // Returns the direct children in the group tree only; the grandchildren need another
            // call on each child.
            return list;
        }
        
                    
        public virtual async Task<ICollection<NoncorporateGroupMembers>> NoncorporateGroupMembersNoncorporateGroupFKs(string sqlFilter = "")
        {                    var list = DTO.NoncorporateGroupMembers_X("SELECT * FROM tbNoncorporateGroupMembers WHERE NoncorporateGroupFK = " + EntryID.ToString());
            
            // Same pattern, run against tbNoncorporateGroupMembers on every call.
            return list;
        }
        
                
                    
        //END Child Properties || ICOLLECTION

                    

                                //START Parent Properties || Direct object
        [ForeignKey("ParentFK")]
        [InverseProperty("NoncorporateGroupParentFKs")]
        public virtual NoncorporateGroup NoncorporateGroupParentFK
        {
            // A null ParentFK returns null without any query. Otherwise the first read runs the
            // query and stores FirstOrDefault. If no row matches, the stored null makes ?? run the
            // query again on the next read. A stored parent is kept even if ParentFK is later set
            // to another value.
            get { return (ParentFK == null ? null : _NoncorporateGroupParentFK ?? (_NoncorporateGroupParentFK = DTO.NoncorporateGroup_X("SELECT * FROM tbNoncorporateGroup WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault())); }
        }
        /// <summary>
        /// Cache behind NoncorporateGroupParentFK, filled only by its getter.
        /// </summary>
        private NoncorporateGroup _NoncorporateGroupParentFK;

                    

                                //START Parent Properties || Direct object
        [ForeignKey("DepartmentFK")]
        [InverseProperty("NoncorporateGroupDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            // Same load-once pattern as the parent getter, keyed by DepartmentFK against
            // tbDepartment.
            get { return (DepartmentFK == null ? null : _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault())); }
        }
        /// <summary>
        /// Cache behind DepartmentDepartmentFK.
        /// </summary>
        private Department _DepartmentDepartmentFK;

                    

                                //START Parent Properties || Direct object
        [ForeignKey("BelongsTo")]
        [InverseProperty("NoncorporateGroupBelongsTos")]
        public virtual Noncorporate NoncorporateBelongsTo
        {
            // Same load-once pattern, keyed by BelongsTo against tbNoncorporate.
            get { return (BelongsTo == null ? null : _NoncorporateBelongsTo ?? (_NoncorporateBelongsTo = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + BelongsTo.ToString()).FirstOrDefault())); }
        }
        /// <summary>
        /// Cache behind NoncorporateBelongsTo.
        /// </summary>
        private Noncorporate _NoncorporateBelongsTo;

                

        /// <summary>
        /// Static, so one value is shared by every instance and every request in the process;
        /// setting SysDataSP changes the procedure for all later calls.
        /// </summary>
        private static string _SysDataSP = "sp_MASTER_StoreEntryItems_tbNoncorporateGroup";

        public static string SysDataSP
        {
            // Only this class can read the name, while any caller can set it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                    ", @SearchName = " + valNull(search) +
                    ", @pageNumerator = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ", @pageLimit = " + pageSize.ToString(CultureInfo.InvariantCulture);

        }


        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                    ", @SearchName = " + valNull(search) +
                    ", @Action = 'First', @currentId = " + id.ToString(CultureInfo.InvariantCulture);

        }


        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                    ", @SearchName = " + valNull(search) +
                    ", @Action = 'Last', @currentId = " + id.ToString(CultureInfo.InvariantCulture);

        }


        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                    ", @SearchName = " + valNull(search) +
                    ", @Action = 'Previous', @currentId = " + id.ToString(CultureInfo.InvariantCulture);

        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                    ", @SearchName = " + valNull(search) +
                    ", @Action = 'Next', @currentId = " + id.ToString(CultureInfo.InvariantCulture);

        }

    }
}
