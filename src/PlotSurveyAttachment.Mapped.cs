using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbPlotSurveyAttachment", Schema="dbo")]
    public partial class PlotSurveyAttachment
    {
        
        public PlotSurveyAttachment()
		{
		
		}


        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; } 

        [Display(Name="Plot Survey")]
        [ForeignKey("PlotSurveyPlotSurveyFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int PlotSurveyFK { get; set; } 

        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; } 

        [Display(Name="File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; } 

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; } 

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get; set; } 

        [Display(Name="Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; } 

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } 

        [Display(Name="Created On")]
        [DataType(DataType.Date)]        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } 

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } 

        [Display(Name="Updated On")]
        [DataType(DataType.Date)]        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } 

        [Required]
        [Display(Name="Deleted?")]
        public bool	IsDeleted {get; set;}

        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public Int64	SysRowVersion {get; set;}

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string	SysRef {get; set;}

    	public string   Base64Data { get; set; }




        /// <summary>
        /// Overriden 'ToString' method returns a string of parameters to be used for rendering lists
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=", "~").Replace("select", "?").Replace("&", "");

        }


        /// <summary>
        /// Returns a string of parameters in JSON format to be used for rendering lists
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", "~").Replace("select", "?").Replace("'", "\"").Replace("{&", "{").Replace("&}", "}");
        }



        /// <summary>
        /// Returns a string of parameters (with single quotes if non-numeric) corresponding to current values of this model object
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in PlotSurveyAttachment.cs
        public string ToStringUrlParameters(bool withParents=false)
        {

            return "?" +
            (EntryID < 1		? "" : "EntryID="+EntryID.ToString()+"&")+			
            (PlotSurveyFK < 1	? "" : !withParents ? "PlotSurveyFK=" + PlotSurveyFK.ToString() +"&" : "PlotSurveyPlotSurveyFK={&" + PlotSurveyPlotSurveyFK.ToStringUrlParameters(withParents) + "&}")+			
            (string.IsNullOrEmpty(Filename) ? "" : "Filename='"+ Filename +"'&")+			
            (!FileSize.HasValue ? "" : "FileSize="+FileSize.ToString()+"&")+	
            (string.IsNullOrEmpty(MimeType) ? "" : "MimeType='"+ MimeType +"'&")+			
            (string.IsNullOrEmpty(Notes) ? "" : "Notes='"+ Notes +"'&")+		
            (!AttachmentType.HasValue ? "" : !withParents ? "AttachmentType=" + AttachmentType.ToString() +"&" : "PlotSurveyAttachmentTypeAttachmentType={&" + PlotSurveyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&}")+						
            (!CreatedBy.HasValue ? "" : "CreatedBy="+CreatedBy.ToString()+"&")+			
            (!CreatedOn.HasValue ? "" : "CreatedOn="+CreatedOn.ToString()+"&")+			
            (!UpdatedBy.HasValue ? "" : "UpdatedBy="+UpdatedBy.ToString()+"&")+			
            (!UpdatedOn.HasValue ? "" : "UpdatedOn="+UpdatedOn.ToString()+"&")+			
            "IsDeleted="	+ IsDeleted.ToString() + "&" +
            "SysRowVersion="	+ SysRowVersion.ToString() +
            (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef='" + SysRef + "'");
        }
        #endif



        /// <summary>
        /// Returns a string of parameters (using numbers only) corresponding to current values of this model object
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }



        public string _ModelName {
            get { return "PlotSurveyAttachment"; }
        }

        public string _TableName {
            get { return "dbo.tbPlotSurveyAttachment"; }
        }

        public string _SelectSQL {
            get { return _TableName + " WITH (NOLOCK)"; }
        }





        #region "PARENT RELATIONS"

        #region " PlotSurveyPlotSurveyFK "

        [InverseProperty("PlotSurveyAttachmentPlotSurveyFKs")]
        [ForeignKey("PlotSurveyFK")]
        public virtual PlotSurvey PlotSurveyPlotSurveyFK {
            get {
                if (PlotSurveyFK < 1) return null;
                return _PlotSurveyPlotSurveyFK ??
                        (_PlotSurveyPlotSurveyFK = DTO.PlotSurvey_X("SELECT * FROM tbPlotSurvey WHERE EntryID=" + PlotSurveyFK.ToString()).FirstOrDefault());
            }
        }
        private PlotSurvey _PlotSurveyPlotSurveyFK = null;

        #endregion




        #region " PlotSurveyAttachmentTypeAttachmentType "

        [InverseProperty("PlotSurveyAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PlotSurveyAttachmentType PlotSurveyAttachmentTypeAttachmentType {
            get {
                if (!AttachmentType.HasValue) return null;
                return _PlotSurveyAttachmentTypeAttachmentType ??
                        (_PlotSurveyAttachmentTypeAttachmentType = DTO.PlotSurveyAttachmentType_X("SELECT * FROM tbPlotSurveyAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        private PlotSurveyAttachmentType _PlotSurveyAttachmentTypeAttachmentType = null;

        #endregion





        #endregion




        #region "SYSTEM METHODS"


        private static string	_sysDataSP = "Service_Common.Service_PlotSurveyAttachment_D";

        public static string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                    " @Action='ALL'" +
                    ",@UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ",@UserSessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    ",@SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @Action='FIRST'" +
                    ",@UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ",@UserSessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    ",@SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @Action='LAST'" +
                    ",@UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ",@UserSessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    ",@SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @Action='PREVIOUS'" +
                    ",@UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ",@UserSessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    ",@SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @Action='NEXT'" +
                    ",@UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ",@UserSessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    ",@SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        #endregion



        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        public DateTime? Modified { get; set; }
        public string AttachmentName { get; set; }
        public string AttachmentPath { get; set; }
        public string Creator { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        public string Modifier { get; set; }
        public string Note { get; set; }
        public string PlotCode { get; set; }
    }

}
