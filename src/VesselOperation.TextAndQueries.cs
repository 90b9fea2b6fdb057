using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VesselOperation.cs
    [Table("tbVesselOperation", Schema = "dbo")]
    #endif
    public partial class VesselOperation
    {
        #region START_OF_CLASS
        #region CONSTRUCTOR

        public VesselOperation()
        {
        }

        #endregion CONSTRUCTOR
        #region PROPERTIES

        #if REPEAT // built in VesselOperation.cs
        [Key, Display(Name = "Id"), DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Required, Display(Name = "Vessel"), ForeignKey("VesselVesselFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VesselFK { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Required, Display(Name = "Operational Area"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int OperationalAreaFK { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Required, Display(Name = "Date Started"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Display(Name = "Date Stopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in VesselOperation.cs
        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endif
        public string _ModelName
        {
            get
            {
                return "VesselOperation";
            }
        }
        public string _TableName
        {
            get
            {
                return "dbo.tbVesselOperation";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return " SELECT VesselOperation.* FROM dbo.tbVesselOperation VesselOperation  ";
            }
        }


        #endregion PROPERTIES
        #region METHODS

        #if REPEAT // built in VesselOperation.cs
        public override string ToString() { return ToStringUrlParameters().Replace("=<br />", "=").Replace("<br />", ", ").Replace("&", ""); }
        #endif

        #if REPEAT // built in VesselOperation.cs
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=<br />", "=").Replace("<br />", ", ").Replace("<br>", ", ").Replace("&", "\",").Replace("=", ":\""); }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            		"<br />EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&") + "" +
            		(VesselFK < 1 ? "" : !withParents ? "<br />VesselFK=" + VesselFK.ToString() + "&" : "<br />VesselFK=" + VesselVesselFK.ToStringUrlParameters(withParents) + "") + "" +
            		(OperationalAreaFK < 1 ? "" : withParents ? "<br />OperationalAreaFK=" + OperationalAreaOperationalAreaFK.ToStringUrlParameters(withParents) + "" : "<br />OperationalAreaFK=" + OperationalAreaFK.ToString() + "&") + "" +
            		"<br />DateStarted=" + (DateStarted.ToString()) + "&" + "" +
            		"<br />DateStopped=" + (DateStopped == null ? "" : "DateStopped=" + DateStopped.ToString() + "&") + "" +
            		"<br />CreatedBy=" + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + "" +
            		"<br />CreatedOn=" + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + "" +
            		"<br />UpdatedBy=" + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + "" +
            		"<br />UpdatedOn=" + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "" +
            		"<br />IsDeleted=" + (IsDeleted) + "&" + "" +
            		"<br />SysRowVersion=" + (SysRowVersion) + "&" + "" +
            		"<br />SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "" +
            		"";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(", ", "").Replace("<br />", "").Replace("&", "");
        }

        #endregion METHODS
        #region AUTOGEN_NAV_PROP

        private Vessel _VesselVesselFK;

        #if REPEAT // built in VesselOperation.cs
        [ForeignKey("VesselFK"), InverseProperty("VesselOperationVesselFKs")]
        public virtual Vessel VesselVesselFK { get { if (VesselFK < 1) { return null; } return _VesselVesselFK ?? (_VesselVesselFK = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID=" + VesselFK.ToString()).FirstOrDefault()); } }
        #endif

		
        private OperationalArea _OperationalAreaOperationalAreaFK;

        #if REPEAT // built in VesselOperation.cs
        [ForeignKey("OperationalAreaFK"), InverseProperty("VesselOperationOperationalAreaFKs")]
        public virtual OperationalArea OperationalAreaOperationalAreaFK { get { if (OperationalAreaFK < 1) { return null; } return _OperationalAreaOperationalAreaFK ?? (_OperationalAreaOperationalAreaFK = DTO.OperationalArea_X("SELECT * FROM tbOperationalArea WHERE EntryID=" + OperationalAreaFK.ToString()).FirstOrDefault()); } }
        #endif
		
        #endregion AUTOGEN_NAV_PROP
        #region LOADPAGE_SEARCH
        
        private static string _SysDataSP = "ErpDB.dbo.VesselOperation_Select";
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                + ", @WhereClause = " + Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) 
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                + ", @WhereClause = " + Utils.valNull(search)
                + ", @PageNo = 1"
                + ", @PageSize = 1";

        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                + ", @WhereClause = " + Utils.valNull(search)
                + ", @PageSize = 1, @PageNo = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                + ", @WhereClause = " + Utils.valNull(search)
                + ", @PageSize = 1, @PageNo = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                + ", @WhereClause = " + Utils.valNull(search)
                + ", @PageSize = 1, @PageNo = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion LOADPAGE_SEARCH
        #endregion END_OF_CLASS
    }
}
