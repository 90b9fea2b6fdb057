using System;
using System.Windows;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in SchoolAttachment.Mapped.cs
    [Table("tbSchoolAttachment", Schema = "dbo")]
    #endif
    public partial class SchoolAttachment
    {
        #if REPEAT // built in SchoolAttachment.Mapped.cs
        public string _ModelName { get { return "SchoolAttachment"; } }
        public string _TableName { get { return "tbSchoolAttachment"; } }
        public string _SelectSQL { get { return @"SELECT * FROM " + _TableName + " "; } }
        #endif

        #region Class to string

        #if REPEAT // built in SchoolAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("new ErpWebApi.", "").Replace("ErpWebApi.", "?").Replace("&", "");
        }
        #endif

        /// <summary>
        ///     Converts this object's state to as JSON string
        /// </summary>
        /// <param name="withParents">add JSON of the parents objects (if any)</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("new ErpWebApi.", "")
                .Replace("ErpWebApi.", "?")
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("=", ": ");
        }

        /// <summary>
        ///     Converts this object's state to as URL parameters string
        /// </summary>
        /// <param name="withParents">add URL parameters of the parents objects (if any)</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + ((EntryID < 1) ? "" : "EntryID=" + EntryID + "&")
            + ((SchoolFK < 1) ? "" : ((withParents) ? "SchoolSchoolFK=" + SchoolSchoolFK.ToStringUrlParameters(withParents) + "&" : "SchoolFK=" + SchoolFK + "&"))
            + ((string.IsNullOrEmpty(Filename)) ? "Filename=&" : "Filename=" + Filename + "&")
            + ((!FileSize.HasValue) ? "FileSize=&" : "FileSize=" + FileSize + "&")
            + ((string.IsNullOrEmpty(MimeType)) ? "MimeType=&" : "MimeType=" + MimeType + "&")
            + ((string.IsNullOrEmpty(Notes)) ? "Notes=&" : "Notes=" + Notes + "&")
            + ((!AttachmentType.HasValue) ? "" : ((withParents) ? "SchoolAttachmentTypeAttachmentType=" + SchoolAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType + "&"))
            + ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy + "&")
            + ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn + "&")
            + ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + ((string.IsNullOrEmpty(SysRef)) ? "SysRef=&" : "SysRef=" + SysRef + "&")
            + "??";
        }

        /// <summary>
        ///     Converts this object's state to as URL parameters string
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("??", "")
                .Replace("&", "");
        }

        #endregion

        #region Where Single

        // M:1 Relationship Table.Column > ParentSchoolTableBySchoolFK (tbSchool.EntryID < tbSchoolAttachment.SchoolFK)
        [ForeignKey("SchoolFK")]
        [InverseProperty("SchoolAttachmentSchoolFKs")]
        public virtual School SchoolSchoolFK
        {
            get 
            { 
                return ((SchoolFK <1)?  null : this._schoolSchoolFK ?? (this._schoolSchoolFK = DTO.School_X("SELECT * from tbSchool WHERE EntryID=" + SchoolFK.ToString()).FirstOrDefault())); 
            }
        }
        private School _schoolSchoolFK;

        // M:1 Relationship Table.Column > ParentSchoolAttachmentTypeTableByAttachmentType (tbSchoolAttachmentType.EntryID < tbSchoolAttachment.AttachmentType)
        /// <summary>
        ///     Joint tbSchoolAttachmentType [Parent] Table by AttachmentType of tbSchoolAttachment [Child] Table, FK [M:1], tbSchoolAttachmentType.EntryID = tbSchoolAttachment. AttachmentType
        /// </summary>
        [InverseProperty("SchoolAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual SchoolAttachmentType SchoolAttachmentTypeAttachmentType    
        {
            get
            {
                return ((AttachmentType==null)?  null : this._schoolAttachmentTypeAttachmentType ?? (this._schoolAttachmentTypeAttachmentType = DTO.SchoolAttachmentType_X("SELECT * FROM tbSchoolAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault())); 
            }
        }
        private SchoolAttachmentType _schoolAttachmentTypeAttachmentType;

        #endregion


        #region Static Relators

        /// <summary>
        ///     Stored Procedure that execute search and paging. 
        ///     Important: Not recommended to use in production, for initial development porpuses or SysAdmin only
        /// </summary>
        #if REPEAT // built in SchoolAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "SchoolAttachment_Search";
        #endif

        /// <summary>
        /// All rows (paginated and searched)
        /// </summary>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <param name="pageNo">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <returns></returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return SchoolAttachment.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "";
		}

        /// <summary>
        /// First row after sorted by search criteria. You can use this as "FIRST" button of the GUI
        /// </summary>
        /// <param name="id">SchoolAttachment ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowFirst(int id, string search = "")
		{
			return SchoolAttachment.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=first, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Last row after sorted by search criteria. You can use this as "LAST" button of the GUI
        /// </summary>
        /// <param name="id">SchoolAttachment ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowLast(int id, string search = "")
		{
			return SchoolAttachment.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=last, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Previous row after sorted by search criteria. You can use this as "PREVIOUS" button of the GUI
        /// </summary>
        /// <param name="id">SchoolAttachment ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowPrevious(int id, string search = "")
		{
			return SchoolAttachment.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=previous, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Next row after sorted by search criteria. You can use this as "NEXT" button of the GUI
        /// </summary>
        /// <param name="id">SchoolAttachment ID as Int32 [integer]</param>
        /// <param name="search">Words to search separated by ; (semi-colon)</param>
        /// <returns></returns>
		public static string RowNext(int id, string search = "")
		{
			return SchoolAttachment.SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @JumpToPage=next, @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        #endregion
    }
}
