using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;   
using System.Globalization;
using System.Web.Mvc;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Database Table Name: tbApplicationTemplate
    /// </summary>
    #if REPEAT // built in ApplicationTemplate.cs
    [Table(name: ("tbApplicationTemplate"), Schema = ("dbo"))]
    #endif
    public partial class ApplicationTemplate
    {
        #region Fields

        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get; set; } = 0;   
        [ForeignKey("ApplicationTypeApplicationTypeFK")]
        [Required, RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "Application Type")]
        public int ApplicationTypeFK { get; set; } = 0;   
        [Required, RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "Application Item")]
        public int ApplicationItemFK { get; set; } = 0;   
        /// <summary>
        /// SortOrder is also the header, the display text and the ordering key in _SelectSQL, which
        /// aliases it to the model name and orders by that alias.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sort Order"), MaxLength(length: (10))]
        public string SortOrder { get; set; }   
        [Required, System.ComponentModel.DataAnnotations.Display(Name = "Required?")]
        public bool IsRequired { get; set; } = false;   
        [RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy { get; set; }   
        [DataType(DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }   
        [RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }   
        [DataType(DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }   
        [Required, System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;   
        [HiddenInput, System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;   
        [MaxLength(length: (150)), System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }    

        /// <summary>
        /// These fields cache the lazy parent properties. They are filled on first read and never
        /// cleared, so a parent already read stays in place even if its FK changes afterwards.
        /// </summary>
        private ApplicationType _ApplicationTypeApplicationTypeFK;
        private ApplicationItem _ApplicationItemApplicationItemFK;
        
        #endregion

        #region Properties

        /// <summary>
        /// Name of the .NET Model class
        /// </summary>
        public string _ModelName { get { return ("ApplicationTemplate"); } }
        public const string TABLE = "tbApplicationTemplate";
        /// <summary>
        /// Database Table Name
        /// </summary>
        public string _TableName { get { return ("tbApplicationTemplate"); } }
        /// <summary>
        /// Meta SELECT Statement
        /// </summary>
        public string _SelectSQL { get { return ("SELECT [SortOrder] [MetaHeader],[id] [EntryID], [SortOrder] [" + _ModelName + "], '' [MetaLink], '' [MetaIds] FROM [" + _TableName + "] WHERE [isDeleted] != 1 AND [id] != @EntryidExcept ORDER BY [" + _ModelName + "]"); } }

        #endregion
        /// <summary>
        /// The "{&amp;search=}" markers must be removed before "&amp;", since they contain "&amp;"
        /// themselves. With EntryID 5 and SortOrder "A", the result starts "EntryID_1=5" and later
        /// holds "SortOrder=A", with no separators between pairs.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("EntryID=", "EntryID_1=").Replace("{&search=}", string.Empty).Replace("&", ""); }
        /// <summary>
        /// Markers are stripped before "=" becomes ":", otherwise each would survive as
        /// "{&amp;search:}". withParents defaults to true here, so every FK of 1 or more triggers a
        /// parent lookup.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("EntryID=", "EntryID_1=").Replace("{&search=}", string.Empty).Replace("=", ":").Replace(@"search:", @"""search"":").Replace(@"sortColumn:", @"""sortColumn"":"); } 
        /// <summary>
        /// Builds "&amp;Name=value" pairs, each followed by a "{&amp;search=}" marker. FKs and
        /// EntryID below 1 are left out. A null optional value becomes "&amp;Name!", and an empty
        /// SortOrder becomes "&amp;SortOrder=^". The booleans and SysRowVersion are always written,
        /// including 0. With withParents, a parent's own parameter string is nested under a "[0]"
        /// key, which reads the lazy parent property. Dates use DateTime.ToString(), so their text
        /// follows the current culture.
        /// </summary>
        #if REPEAT // built in ApplicationTemplate.cs
        public string ToStringUrlParameters(bool withParents = false) { return "{&search=}" + "" + ((EntryID <1) ? "" : ("&EntryID=" + EntryID.ToString() + "{&search=}")) + "" + ((ApplicationTypeFK <1) ? "" : withParents ? ("&ApplicationTypeApplicationTypeFK[0]=" + ApplicationTypeApplicationTypeFK.ToStringUrlParameters(withParents) + "{&search=}") : ("&ApplicationTypeFK=" + ApplicationTypeFK.ToString() + "{&search=}")) + "" + ((ApplicationItemFK <1) ? "" : withParents ? ("&ApplicationItemApplicationItemFK[0]=" + ApplicationItemApplicationItemFK.ToStringUrlParameters(withParents) + "{&search=}") : ("&ApplicationItemFK=" + ApplicationItemFK.ToString() + "{&search=}")) + "" + (string.IsNullOrEmpty(SortOrder) ? "&SortOrder=^" : ("&SortOrder=" + SortOrder + "{&search=}")) + "" + "&IsRequired=" + IsRequired.ToString() + "{&search=}" + "" + (!CreatedBy.HasValue ? "&CreatedBy!" : ("&CreatedBy=" + CreatedBy.ToString() + "{&search=}")) + "" + (!CreatedOn.HasValue ? "&CreatedOn!" : ("&CreatedOn=" + CreatedOn.ToString() + "{&search=}")) + "" + (!UpdatedBy.HasValue ? "&UpdatedBy!" : ("&UpdatedBy=" + UpdatedBy.ToString() + "{&search=}")) + "" + (!UpdatedOn.HasValue ? "&UpdatedOn!" : ("&UpdatedOn=" + UpdatedOn.ToString() + "{&search=}")) + "" + "&IsDeleted=" + IsDeleted.ToString() + "{&search=}" + "" + "&SysRowVersion=" + SysRowVersion.ToString() + "{&search=}" + "" + (string.IsNullOrEmpty(SysRef) ? "&SysRef!" : ("&SysRef=" + SysRef + "{&search=}")) + "" + "{&search=}"; }        
        #endif
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("{&search=}", "").Replace("{&search=}", "").Replace("&", ""); }
        /// <summary>
        /// Lazy parent lookup. An FK below 1 returns null without calling DTO. Otherwise the first
        /// row the lookup returns is cached.
        /// </summary>
        [ForeignKey("ApplicationTypeFK")]
        [InverseProperty("ApplicationTemplateApplicationTypeFKs")]
        public virtual ApplicationType ApplicationTypeApplicationTypeFK => this.ApplicationTypeFK < 1 ? null : _ApplicationTypeApplicationTypeFK ?? (_ApplicationTypeApplicationTypeFK = DTO.ApplicationType_X("SELECT * FROM tbApplicationType WHERE EntryID=" + this.ApplicationTypeFK.ToString()).FirstOrDefault());
        [InverseProperty("ApplicationTemplateApplicationItemFKs")]
        [ForeignKey("ApplicationItemFK")]
        public virtual ApplicationItem ApplicationItemApplicationItemFK => this.ApplicationItemFK < 1 ? null : _ApplicationItemApplicationItemFK ?? (_ApplicationItemApplicationItemFK = DTO.ApplicationItem_X("SELECT * FROM tbApplicationItem WHERE EntryID=" + this.ApplicationItemFK.ToString()).FirstOrDefault());

        #region Fields for static methods 
        /// <summary>
        /// Static, so one value is shared by every caller in the application domain. Setting it
        /// redirects all later static requests, not just one.
        /// </summary>
        private static string _SysDataSP = "dbo.spLogicModelEngine";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion

        #region Methods - Static

        /// <summary>
        /// Builds a paged list request, with page 1 of 25 rows by default. pageNo and pageSize are
        /// sent as given, formatted with the invariant culture so the digits do not depend on the
        /// thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "{" +
                    $@"""_Action"":""SearchCount""" + 
                    $@",""_SysDataSP"":""{SysDataSP}""" + 
                    $@",""_SysFilterUserEntryID"":""{Utils.GetSessionValue(Sessions.UserEntryID)}""" + 
                    $@",""_SysFilterUserSecurityToken"":""{Utils.GetSessionValue(Sessions.SessionID)}""" + 
                    $@",""Search"":""{Utils.valNull(search)}""" + 
                    $@",""PageNo"":""{ pageNo.ToString(CultureInfo.InvariantCulture) }""" + 
                    $@",""PageSize"":""{ pageSize.ToString(CultureInfo.InvariantCulture) }""}}"; 
        }
        /// <summary>
        /// The four row-navigation requests share the SearchCount action and differ only in the
        /// Action value. id is the current row the engine moves from, and search limits which rows
        /// count as neighbours.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "{" +
                    $@"""_Action"":""SearchCount""" + 
                    $@",""_SysDataSP"":""{SysDataSP}""" + 
                    $@",""_SysFilterUserEntryID"":""{Utils.GetSessionValue(Sessions.UserEntryID)}""" + 
                    $@",""_SysFilterUserSecurityToken"":""{Utils.GetSessionValue(Sessions.SessionID)}""" + 
                    $@",""Search"":""{Utils.valNull(search)}""" + 
                    $@",""Action"":""First""" + 
                    $@",""id"":""{ id.ToString(CultureInfo.InvariantCulture) }""}}"; 
        }
        public static string RowLast(int id, string search = "") { return "{" +
                    $@"""_Action"":""SearchCount""" + 
                    $@",""_SysDataSP"":""{SysDataSP}""" + 
                    $@",""_SysFilterUserEntryID"":""{Utils.GetSessionValue(Sessions.UserEntryID)}""" + 
                    $@",""_SysFilterUserSecurityToken"":""{Utils.GetSessionValue(Sessions.SessionID)}""" + 
                    $@",""Search"":""{Utils.valNull(search)}""" + 
                    $@",""Action"":""Last""" + 
                    $@",""id"":""{ id.ToString(CultureInfo.InvariantCulture) }""}}"; 
        }
        public static string RowPrevious(int id, string search = "") { return "{" +
                    $@"""_Action"":""SearchCount""" + 
                    $@",""_SysDataSP"":""{SysDataSP}""" + 
                    $@",""_SysFilterUserEntryID"":""{Utils.GetSessionValue(Sessions.UserEntryID)}""" + 
                    $@",""_SysFilterUserSecurityToken"":""{Utils.GetSessionValue(Sessions.SessionID)}""" + 
                    $@",""Search"":""{Utils.valNull(search)}""" + 
                    $@",""Action"":""Previous""" + 
                    $@",""id"":""{ id.ToString(CultureInfo.InvariantCulture) }""}}"; 
        }
        public static string RowNext(int id, string search = "") { return "{" +
                    $@"""_Action"":""SearchCount""" + 
                    $@",""_SysDataSP"":""{SysDataSP}""" + 
                    $@",""_SysFilterUserEntryID"":""{Utils.GetSessionValue(Sessions.UserEntryID)}""" + 
                    $@",""_SysFilterUserSecurityToken"":""{Utils.GetSessionValue(Sessions.SessionID)}""" + 
                    $@",""Search"":""{Utils.valNull(search)}""" + 
                    $@",""Action"":""Next""" + 
                    $@",""id"":""{ id.ToString(CultureInfo.InvariantCulture) }""}}"; 
        }
        #endregion
    }
}
