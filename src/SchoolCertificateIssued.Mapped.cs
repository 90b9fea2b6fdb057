using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbSchoolCertificateIssued", Schema = "dbo")]
	public partial class SchoolCertificateIssued 
	{
        #region Model

        #region Column mappings

        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Key]
		[Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "School Admissions")]
        [ForeignKey ("SchoolAdmissionsSchoolAdmissionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int SchoolAdmissionsFK { get; set; }

        [Required]
        [Display(Name = "Certificate Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CertificateTypeFK { get; set; }

        [Required]
        [Display(Name = "Date Issued")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateIssued { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
 
         
        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
 
         
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
 
         
        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
 
         
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
 
         
        [Display(Name = "Sys Row Version")]
        [HiddenInput]        public long SysRowVersion { get; set; }
 

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
 
        #endregion

        #region Parents

        #if REPEAT // built in SchoolCertificateIssued.cs
        [ForeignKey("SchoolAdmissionsFK")]
        [InverseProperty("SchoolCertificateIssuedSchoolAdmissionsFKs")]
        public virtual SchoolAdmissions SchoolAdmissionsSchoolAdmissionsFK
        {
            get
            {
                return SchoolAdmissionsFK < 1 ? null : _SchoolAdmissionsSchoolAdmissionsFK ?? (_SchoolAdmissionsSchoolAdmissionsFK = DTO.SchoolAdmissions_X("SELECT * FROM tbSchoolAdmissions WHERE entryId="+ SchoolAdmissionsFK.ToString()).FirstOrDefault());
            }
        }
        #endif



        #if REPEAT // built in SchoolCertificateIssued.cs
        [ForeignKey("CertificateTypeFK")]
        [InverseProperty("SchoolCertificateIssuedCertificateTypeFKs")]
        public virtual CertificateType CertificateTypeCertificateTypeFK
        {
            get
            {
                return CertificateTypeFK < 1 ? null : _CertificateTypeCertificateTypeFK ?? (_CertificateTypeCertificateTypeFK = DTO.CertificateType_X("SELECT * FROM tbCertificateType WHERE entryId="+ CertificateTypeFK.ToString()).FirstOrDefault());
            }
        }
        #endif




        #endregion

        #region Childrens

        /// <summary>
        /// SchoolCertificateIssuedAttachment.SchoolCertificateIssuedFK -&gt; SchoolCertificateIssued.EntryID (FK_SchoolCertificateIssuedAttachment_To_SchoolCertificateIssued)
        /// </summary>
        public virtual async Task<ICollection<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
					sqlFilter = " and " + sqlFilter;
				return await DTO.SchoolCertificateIssuedAttachment((new string[]  
				  {"schoolCertificateIssuedFK="
				  , EntryID.ToString()
				  , sqlFilter
				  }).TrimJoin());
        }
        #endregion

        #endregion

        #region Model details

        #if REPEAT // built in SchoolCertificateIssued.cs
        public string _ModelName { get { return "SchoolCertificateIssued"; } }
        public string _TableName { get { return "tbSchoolCertificateIssued"; } }
        public string _SelectSQL { get { return $"select * from {_TableName}"; } }
        #endif

        #endregion

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");
        }

		    public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r\n", " ");
        }

        public string ToStringUrlParameters(bool withParents = false) 
        {
            return                   "?"
                                   + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&")
                                   + (SchoolAdmissionsFK < 1 ? "" : withParents
                                      ? "SchoolAdmissionsFK=" + SchoolAdmissionsSchoolAdmissionsFK.ToStringUrlParameters(withParents) + "&"
                                      : "SchoolAdmissionsFK=" + SchoolAdmissionsFK.ToString() + "&")
                                   + (CertificateTypeFK < 1 ? "" : withParents
                                      ? "CertificateTypeFK=" + CertificateTypeCertificateTypeFK.ToStringUrlParameters(withParents) + "&"
                                      : "CertificateTypeFK=" + CertificateTypeFK.ToString() + "&")
                                   + "DateIssued=" + DateIssued.ToString() + "&"
                                   + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                                   + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                                   + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                                   + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                                   + "IsDeleted=" + IsDeleted.ToString()
                                   + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                                   + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : 
                                     "SysRef=" + SysRef + "&")
                                   + ""
                         ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }



        #region Parents

        private Models.SchoolAdmissions _SchoolAdmissionsSchoolAdmissionsFK;
							private Models.CertificateType _CertificateTypeCertificateTypeFK;

        #endregion


        #region Static Stored Procedures

        private static string _SysDataSP = "co.pSchoolCertificateIssued_Get";
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                         + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                         + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                         + ",@search=" + Utils.valNull(search)
                         + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                         + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                         + "";
                         
        }

        public static string RowFirst(int id, string search = "") 
        {
            return "exec " + SysDataSP
                         + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                         + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                         + ",@search=" + Utils.valNull(search)
                         + ",@firstFromId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                         
        }

        public static string RowLast(int id, string search = "") 
        {
            return "exec " + SysDataSP
                         + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                         + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                         + ",@search=" + Utils.valNull(search)
                         + ",@lastFromId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                         
        }

        public static string RowPrevious(int id, string search = "") 
        {
            return "exec " + SysDataSP
                         + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                         + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                         + ",@search=" + Utils.valNull(search)
                         + ",@previousFromId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                         
        }

        public static string RowNext(int id, string search = "") 
        {
            return "exec " + SysDataSP
                         + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                         + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                         + ",@search=" + Utils.valNull(search)
                         + ",@nextFromId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolCertificateIssued_Search
    {
        private string _SysDataSP = "co.pSchoolCertificateIssued_Get";
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        #region Model

        #region Column mappings

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolAdmissionsFK")]
        public int? SchoolAdmissionsFK_1 { get; set; }
        [Display(Name = "CertificateTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CertificateTypeFK_1 { get; set; }
        [Display(Name = "DateIssued")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateIssued_1 { get; set; }
 
		[Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolAdmissionsFK")]
        [GenericCompare(CompareToPropertyName="SchoolAdmissionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SchoolAdmissionsFK_2 { get; set; }
        [Display(Name = "CertificateTypeFK")]
        [GenericCompare(CompareToPropertyName="CertificateTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CertificateTypeFK_2 { get; set; }
        [Display(Name = "DateIssued")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DateIssued_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateIssued_2 { get; set; }
        #endregion

        #region Search

        #if REPEAT // built in SchoolCertificateIssued_Search.cs
        public string Search()
        {
            
            return "exec " + SysDataSP
                         + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                         + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                         
                         + (!EntryID_1.HasValue ? "" : ",@entryId_1=" + Utils.valNull(EntryID_1.ToString(), true))
						 + (!EntryID_2.HasValue ? "" : ",@entryId_2=" + Utils.valNull(EntryID_2.ToString(), true))
						 + (!SchoolAdmissionsFK_1.HasValue ? "" : ",@schoolAdmissionsFK_1=" + Utils.valNull(SchoolAdmissionsFK_1.ToString(), true))
						 + (!SchoolAdmissionsFK_2.HasValue ? "" : ",@schoolAdmissionsFK_2=" + Utils.valNull(SchoolAdmissionsFK_2.ToString(), true))
						 + (!CertificateTypeFK_1.HasValue ? "" : ",@certificateTypeFK_1=" + Utils.valNull(CertificateTypeFK_1.ToString(), true))
						 + (!CertificateTypeFK_2.HasValue ? "" : ",@certificateTypeFK_2=" + Utils.valNull(CertificateTypeFK_2.ToString(), true))
						 + (!DateIssued_1.HasValue ? "" : ",@dateIssued_1=" + Utils.valNull(Utils.ToDateString(DateIssued_1)))
						 + (!DateIssued_2.HasValue ? "" : ",@dateIssued_2=" + Utils.valNull(Utils.ToDateString(DateIssued_2)))
						;
        }
        #endif
        #endregion
        #endregion
    }
}
