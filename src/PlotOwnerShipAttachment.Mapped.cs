using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table("tbPlotOwnerShipAttachment", Schema="dbo")]
	public partial class PlotOwnerShipAttachment
	{
		#region public Members
		
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[Key()]
		public int EntryID { get; set; }
		
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[ForeignKeyAttribute("PlotOwnerShipPlotOwnerShipFK")]
		[Display(Name = "Plot Owner Ship")]
		[Required]
		public int PlotOwnerShipFK { get; set; }
		
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Filename")]
		[Required]
		public string Filename { get; set; }
		
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize { get; set; }
		
		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; }
		
		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }
		
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }
		
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
		
		public string Base64Data { get; set; }

		#endregion

		#region ModelInfo
		public string _ModelName
		{
			get
			{
				return  Resources.NotifyResource.PlotOwnerShipAttachment_Model ;
			}
		}
		public string _TableName
		{
			get
			{
				return Resources.NotifyResource.PlotOwnerShipAttachment_Table ;
			}
		}
		public string _SelectSQL
		{
			get
			{
				return Resources.NotifyResource.PlotOwnerShipAttachment_SelectSQL;
			}
		}

		#endregion


		#region Helpers

		public override string ToString()
		{
			var result =  ToStringUrlParameters(false);
			result = result.Replace("base64data", "data");
			result = result.Replace("undefined={Undefined}", "");
			result = result.Replace(";", "");
			return result;
		}
		
		public string ToStringJson(bool withParents = true)
		{
			var result =  ToStringUrlParameters(withParents);
			result = result.Replace("base64data", "data");
			result = result.Replace("undefined={Undefined}", "");
			result = result.Replace("base64datatojson:1;", "B64:");
			result = result.Replace("E:0", "E: ");
			result = result.Replace("D:0", "D: ");
			return result;
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			var result = "";
			result += "";
			result += (this.EntryID < 1) ? "" : "EntryID:" + this.EntryID.ToString() + ";";
			result += (this.PlotOwnerShipFK < 1) ? "" :withParents == true ? "PlotOwnerShipPlotOwnerShipFK:{" + this.PlotOwnerShipPlotOwnerShipFK.ToStringUrlParameters(withParents) + "};" : "PlotOwnerShipFK:" + this.PlotOwnerShipFK.ToString() + ";";
			result += string.IsNullOrEmpty(this.Filename)? "" : "Filename:" + this.Filename + ";";
			result += !this.FileSize.HasValue? "" : "FileSize:" + this.FileSize.ToString() + ";";
			result += string.IsNullOrEmpty(this.MimeType)? "" : "MimeType:" + this.MimeType + ";";
			result += string.IsNullOrEmpty(this.Notes)? "" : "Notes:" + this.Notes + ";";
			result += !this.AttachmentType.HasValue ? "" : withParents == true ? "PlotOwnerShipAttachmentTypeAttachmentType:{" + this.PlotOwnerShipAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "};" : "AttachmentType:" + this.AttachmentType.ToString() + ";";
			result += !this.CreatedBy.HasValue? "" : "CreatedBy:" + this.CreatedBy.ToString() + ";";
			result += !this.CreatedOn.HasValue? "" : "CreatedOn:" + this.CreatedOn.ToString() + ";";
			result += !this.UpdatedBy.HasValue? "" : "UpdatedBy:" + this.UpdatedBy.ToString() + ";";
			result += !this.UpdatedOn.HasValue? "" : "UpdatedOn:" + this.UpdatedOn.ToString() + ";";
			result += "IsDeleted:";
			result += this.IsDeleted.ToString();
			result += ";";
			result += "SysRowVersion:";
			result += this.SysRowVersion.ToString();
			result += ";";
			result += string.IsNullOrEmpty(this.SysRef)? "" : "SysRef:" + this.SysRef + ";";
			result += "";
			return result;
		}

		public string ToStringUrl()
		{
			var result = ToStringUrlParameters(false);
			result = result.Replace("EntryID:", "");
			result = result.Replace(";", "");
			return result;
		}
		#endregion

		#region Relations
		[InverseProperty("PlotOwnerShipAttachmentPlotOwnerShipFKs")]
		[ForeignKeyAttribute("PlotOwnerShipFK")]
		public virtual PlotOwnerShip PlotOwnerShipPlotOwnerShipFK
		{
			get
			{
				if(this.PlotOwnerShipFK >= 1)
				{
					if (_PlotOwnerShipPlotOwnerShipFK == null)
					{
						_PlotOwnerShipPlotOwnerShipFK = DTO.PlotOwnerShip_X("SELECT * FROM tbPlotOwnerShip WHERE EntryID=" + this.PlotOwnerShipFK.ToString()).FirstOrDefault();
					}
					return _PlotOwnerShipPlotOwnerShipFK;
				}
				else
				{
					return null;
				}
			}
		}
		private PlotOwnerShip _PlotOwnerShipPlotOwnerShipFK = null;

		[InverseProperty("PlotOwnerShipAttachmentAttachmentTypes")]
		[ForeignKeyAttribute("AttachmentType")]
		public virtual PlotOwnerShipAttachmentType PlotOwnerShipAttachmentTypeAttachmentType
		{
			get
			{
				if(this.AttachmentType.HasValue)
				{
					if (_PlotOwnerShipAttachmentTypeAttachmentType == null)
					{
						_PlotOwnerShipAttachmentTypeAttachmentType = DTO.PlotOwnerShipAttachmentType_X("SELECT * FROM tbPlotOwnerShipAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault();
					}
					return _PlotOwnerShipAttachmentTypeAttachmentType;
				}
				else
				{
					return null;
				}
			}
		}
		private PlotOwnerShipAttachmentType _PlotOwnerShipAttachmentTypeAttachmentType = null;
		#endregion

		
		#region CRUD
		public static string SysDataSP { private get; set; } = "BOSSPGetPlotOwnerShipAttachment";

		#if REPEAT // built in PlotOwnerShipAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + PlotOwnerShipAttachment.SysDataSP + " @LoggedInID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionEntryID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=N" + Utils.valNull( search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")  
		{
			return "EXEC " + PlotOwnerShipAttachment.SysDataSP + " @LoggedInID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionEntryID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=N" + Utils.valNull( search) + ", @OnlyFirstRowAfter=" + id.ToString(CultureInfo.InvariantCulture); 
		}
		public static string RowLast(int id, string search = "") 
		{
			return "EXEC " + PlotOwnerShipAttachment.SysDataSP + " @LoggedInID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionEntryID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=N" + Utils.valNull( search) + ", @OnlyLastRowBefore=" + id.ToString(CultureInfo.InvariantCulture); 
		}
		public static string RowPrevious(int id, string search = "") 
		{
			return "EXEC " + PlotOwnerShipAttachment.SysDataSP + " @LoggedInID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionEntryID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=N" + Utils.valNull( search) + ", @RowBefore=" + id.ToString(CultureInfo.InvariantCulture); 
		} 
		#endif

		#if REPEAT // built in PlotOwnerShipAttachment.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + PlotOwnerShipAttachment.SysDataSP + " @LoggedInID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionEntryID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=N" + Utils.valNull( search) + ", @RowAfter=" + id.ToString(CultureInfo.InvariantCulture); 
		} 
		#endif
		

		#endregion


	}
	
}
