using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
  //-----------------------------------------------------------------
  [Table("tbInspectionTeamAgent", Schema = "dbo")]
  public partial class InspectionTeamAgent
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int _EntryID;
    [Key]
    [Display(Name = "Id")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int _InspectionFK;
    [Display(Name = "Inspection")]
    [Required]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ForeignKey("InspectionInspectionFK")]
    public int InspectionFK { get { return _InspectionFK; } set { _InspectionFK = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int _CustomerFK;
    [Display(Name = "Customer")]
    [Required]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _DateStarted;
    [DataType(DataType.Date)]
    [Display(Name = "Date Started")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _DateEnded;
    [DataType(DataType.Date)]
    [Display(Name = "Date Ended")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateEnded { get { return _DateEnded; } set { _DateEnded = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool _IsTeamLeader;
    [Display(Name = "Team Leader?")]
    [Required]
    public bool IsTeamLeader { get { return _IsTeamLeader; } set { _IsTeamLeader = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _CreatedBy;
    [Display(Name = "Created By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _CreatedOn;
    [DataType(DataType.Date)]
    [Display(Name = "Created On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _UpdatedBy;
    [Display(Name = "Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _UpdatedOn;
    [DataType(DataType.Date)]
    [Display(Name = "Updated On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool _IsDeleted;
    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    long _SysRowVersion;
    [Display(Name = "Sys Row Version")]
    [HiddenInputAttribute()]
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string _SysRef;
    [MaxLength(150)]
    [Display(Name = "Sys Ref")]
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

    public string _ModelName { get { return "InspectionTeamAgent"; } }
    public string _TableName { get { return "tbInspectionTeamAgent"; } }
    public string _SelectSQL { get { return "SELECT * FROM dbo.tbInspectionTeamAgent"; } }

    /// <summary>
    /// UI Display
    /// </summary>
     #if REPEAT // built in InspectionTeamAgent.cs
     public override string ToString()
    {
      return ToStringUrlParameters().Replace("[", "(").Replace("]", ")").Replace(",", "");
    }
     #endif

    #if REPEAT // built in InspectionTeamAgent.cs
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("[", "(").Replace("]", ")").Replace("'", "@#@").Replace(",", "%&%").Replace("?", "<");
    }
    #endif

    public string ToStringUrlParameters(bool withParents = false)
    {
      return "[" + 
        (this.EntryID < 1 ? "EntryID=," : "EntryID=" + this.EntryID.ToString() + ",") +
        (this.InspectionFK < 1 ? "" : (withParents ? "Inspection=" + this.InspectionInspectionFK.ToStringUrlParameters(withParents) + "," : "InspectionFK=" + this.InspectionFK.ToString() + ",")) + 
        (this.CustomerFK < 1 ? "" : (withParents ? "Customer=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "," : "CustomerFK=" + this.CustomerFK.ToString() + ",")) + 
        (!this.DateStarted.HasValue ? "DateStarted=,": "DateStarted=" + this.DateStarted.ToString() + ",") + 
        (!this.DateEnded.HasValue ? "DateEnded=,": "DateEnded=" + this.DateEnded.ToString() + ",") + 
        "IsTeamLeader=" + IsTeamLeader.ToString() + "," + 
        (!this.CreatedBy.HasValue ? "CreatedBy=,": "CreatedBy=" + this.CreatedBy.ToString() + ",") + 
        (!this.CreatedOn.HasValue ? "CreatedOn=,": "CreatedOn=" + this.CreatedOn.ToString() + ",") + 
        (!this.UpdatedBy.HasValue ? "UpdatedBy=,": "UpdatedBy=" + this.UpdatedBy.ToString() + ",") + 
        (!this.UpdatedOn.HasValue ? "UpdatedOn=,": "UpdatedOn=" + this.UpdatedOn.ToString() + ",") + 
        "IsDeleted=" + IsDeleted.ToString() + "," + 
        "SysRowVersion=" + SysRowVersion.ToString() + "," + 
        (string.IsNullOrEmpty(this.SysRef) ? "SysRef=," : "SysRef=" + this.SysRef + ",") + 
       "]";
    }

    #if REPEAT // built in InspectionTeamAgent.cs
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace(",", "");
    }
    #endif


    [InverseProperty("InspectionTeamAgentInspectionFKs")]
    [ForeignKey("InspectionFK")]
    public virtual Inspection InspectionInspectionFK { get { return this.InspectionFK < 1 ? null : _InspectionInspectionFK ?? (_InspectionInspectionFK = DTO.Inspection_X("SELECT * FROM tbInspection WHERE [EntryID]=" + this.InspectionFK.ToString()).FirstOrDefault()); } }
    Inspection _InspectionInspectionFK;

    [InverseProperty("InspectionTeamAgentCustomerFKs")]
    [ForeignKey("CustomerFK")]
    public virtual Customer CustomerCustomerFK { get { return this.CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE [EntryID]=" + this.CustomerFK.ToString()).FirstOrDefault()); } }
    Customer _CustomerCustomerFK;

    ///-----------------------------------------------------------------------------

    private static string _SysDataSP = "EXEC [dbo].[SEL_tbInspectionTeamAgent] ";

    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

    #if REPEAT // built in InspectionTeamAgent.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return SysDataSP +
          Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" +
          Utils.GetSessionValue(Sessions.SessionID) + "', N" +
          Utils.valNull(search) + "," +
          pageNo.ToString(CultureInfo.InvariantCulture) + "," +
          pageSize.ToString(CultureInfo.InvariantCulture);
    }
    #endif

    public static string RowFirst(int id, string search = "")
    {
      return SysDataSP +
          Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" +
          Utils.GetSessionValue(Sessions.SessionID) + "', N" +
          Utils.valNull(search) + "," +
          "First," +
          id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return SysDataSP +
          Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" +
          Utils.GetSessionValue(Sessions.SessionID) + "', N" +
          Utils.valNull(search) + "," +
          "Last," +
          id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return SysDataSP +
          Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" +
          Utils.GetSessionValue(Sessions.SessionID) + "', N" +
          Utils.valNull(search) + "," +
          "Previous," +
          id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return SysDataSP +
          Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" +
          Utils.GetSessionValue(Sessions.SessionID) + "', N" +
          Utils.valNull(search) + "," +
          "Next," +
          id.ToString(CultureInfo.InvariantCulture);
    }

  }
}
