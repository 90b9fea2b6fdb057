using System;
using System.Linq;
using System.Web;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	//Model class: tbCourtFiling
    /// <summary>
    /// Model name: CourtFiling
    /// </summary>
    /// <remarks>
    /// tbCourtFiling: Filings of legal proceeding to the court
    /// </remarks>
    [Table("tbCourtFiling",Schema="dbo")]
    public partial class CourtFiling {//DataTable: tbCourtFiling
        #region Fields
		/// <summary>
		/// Field: [EntryID] / id in database 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		/// <summary>
		/// Field: [FilingRef] 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _FilingRef;
		/// <summary>
		/// Field: [CustomerFK] / Client of the filing - 
		///   multipleMode = once
		///  FK to tbCustomer.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CustomerFK;
		/// <summary>
		/// Field: [CourtFilingTypeFK] / Type of filing - 
		///   multipleMode = once
		///  FK to tbCourtFilingType.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CourtFilingTypeFK;
		/// <summary>
		/// Field: [LegalProceedingFK] / legal proceeding that is the subject of the Filing - 
		///   multipleMode = once
		///  FK to tbLegalProceeding.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _LegalProceedingFK;
		/// <summary>
		/// Field: [FilingDate] / Date of filing (form 05 - 
		///   displayML = en:Filling date;
		///  fr:Date du dépôt
		/// ) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime _FilingDate;
		/// <summary>
		/// Field: [CertifiedBy] / Who certifies the filing - 
		///   multipleMode = once
		///  FK to tbLicensedCustomer.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CertifiedBy;
		/// <summary>
		/// Field: [Notes] 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes;
		/// <summary>
		/// Field: [BillDetailsFK] / Maps to the Bill that has been sent to the   
		///   client of the filing - 
		///   multipleMode = once
		///  FK to tbBillDetails.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK;
		/// <summary>
		/// Field: [CreatedBy] / User that created this record - 
		///   multipleMode = once
		///  FK to dbSec.tbSecUser.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		/// <summary>
		/// Field: [CreatedOn] 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _CreatedOn;
		/// <summary>
		/// Field: [UpdatedBy] / User that updated this record last - 
		///   multipleMode = once
		///  FK to dbSec.tbSecUser.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		/// <summary>
		/// Field: [UpdatedOn] 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _UpdatedOn;
		/// <summary>
		/// Field: [IsDeleted] 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		/// <summary>
		/// Field: [SysRowVersion] 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		/// <summary>
		/// Field: [SysRef] / Legacy ID used to keep track of the real reference IDs - 
		///   multipleMode = once
		///  dataType = varchar(120)
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
	private static string TableName = "tbCourtFiling";
		#endregion Fields
		public string _ModelName {
			get { 
	    		return "CourtFiling";
			}	
		}
		public string _TableName {
			get { 
	    		return "tbCourtFiling";
			}	
		}
		public string _SelectSQL {
			get { 
	    		return "EXEC [dbSec].[spUser_Data] @WhatToDo = 'SELECT', @FormTable = 'CourtFiling'" + "\n"			;
			}	
		}		
		#region Referenced objects
		private Customer _CustomerCustomerFK;
		private CourtFilingType _CourtFilingTypeCourtFilingTypeFK;
		private LegalProceeding _LegalProceedingLegalProceedingFK;
		private LicensedCustomer _LicensedCustomerCertifiedBy;
		private BillDetails _BillDetailsBillDetailsFK;
		#endregion Referenced objects
        public override string ToString() {
            return ToStringUrlParameters().Replace(",", "&").Replace(" = ", "=").Replace("'","");
        }
        public string ToStringJson(bool withParents=true) {
            return ToStringUrlParameters(withParents).Replace(",", "&").Replace(" = ", "=").Replace("CustomerCustomerFK.ToStringUrlParameters()","CustomerX").Replace("\'","").Replace("'+(", "");
        }
        public string ToStringUrlParameters(bool withParents=false) {
                return ""
				+ (EntryID < 1 ? ", @EntryID ='tbCourtFiling.EntryID'" : ", @EntryID ='" + EntryID.ToString() + "'")
				+ (string.IsNullOrEmpty(FilingRef) ? ", @FilingRef ='tbCourtFiling.FilingRef'" : ", @FilingRef ='" + FilingRef + "'")
				+ (CustomerFK < 1 ? "" : withParents
					? ", @CustomerFK ='" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "''" //Close quotes
					: ", @CustomerFK ='" + CustomerFK.ToString() + "'")
				+ (CourtFilingTypeFK < 1 ? "" : withParents
					? ", @CourtFilingTypeFK ='" + CourtFilingTypeCourtFilingTypeFK.ToStringUrlParameters(withParents) + "''" //Close quotes
					: ", @CourtFilingTypeFK ='" + CourtFilingTypeFK.ToString() + "'")
				+ (LegalProceedingFK == null ? "" : withParents
					? ", @LegalProceedingFK ='" + LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents) + "''" //Close quotes
					: ", @LegalProceedingFK ='" + LegalProceedingFK.ToString() + "'")
				+ ", @FilingDate ='" + FilingDate.ToString() + "'"
				+ (CertifiedBy == null ? "" : withParents
					? ", @CertifiedBy ='" + LicensedCustomerCertifiedBy.ToStringUrlParameters(withParents) + "''" //Close quotes
					: ", @CertifiedBy ='" + CertifiedBy.ToString() + "'")
				+ (string.IsNullOrEmpty(Notes) ? ", @Notes ='null'" : ", @Notes ='" + Notes + "'")
				+ (BillDetailsFK == null ? "" : withParents
					? ", @BillDetailsFK ='" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "''" //Close quotes
					: ", @BillDetailsFK ='" + BillDetailsFK.ToString() + "'")
				+ (CreatedBy == null ? ", @CreatedBy ='null'" : ", @CreatedBy ='" + CreatedBy.ToString() + "'")
				+ (CreatedOn == null ? ", @CreatedOn ='null'" : ", @CreatedOn ='" + CreatedOn.ToString() + "'")
				+ (UpdatedBy == null ? ", @UpdatedBy ='null'" : ", @UpdatedBy ='" + UpdatedBy.ToString() + "'")
				+ (UpdatedOn == null ? ", @UpdatedOn ='null'" : ", @UpdatedOn ='" + UpdatedOn.ToString() + "'")
				+ ", @IsDeleted =" + IsDeleted.ToString() + ""
				+ ", @SysRowVersion ='" + SysRowVersion.ToString() + "'"
				+ (string.IsNullOrEmpty(SysRef) ? ", @SysRef ='null'" : ", @SysRef ='" + SysRef + "'")
				+ ", @FormAction = null"
			;
		}
        /// <summary>
        /// Get Columns needed for display Model: CourtFiling
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("tbCourtFiling.", "").Replace(", @FormAction = null", "").Replace("'", "");
        }
        //PUBLIC properties for native-row (single-child/parent), modelReferenced single
        
		/// <summary>
		/// ModelReferenced single
		/// </summary>
		[ForeignKey("CustomerFK")][InverseProperty("CourtFilingCustomerFKs")]
		public virtual Customer CustomerCustomerFK {
			get {
		    	return CustomerFK < 1 ? null// = 0
					: _CustomerCustomerFK 
					?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK).FirstOrDefault());
			}
		}
        
		/// <summary>
		/// ModelReferenced single
		/// </summary>
		[ForeignKey("CourtFilingTypeFK")][InverseProperty("CourtFilingCourtFilingTypeFKs")]
		public virtual CourtFilingType CourtFilingTypeCourtFilingTypeFK {
			get {
		    	return CourtFilingTypeFK < 1 ? null// = 0
					: _CourtFilingTypeCourtFilingTypeFK 
					?? (_CourtFilingTypeCourtFilingTypeFK = DTO.CourtFilingType_X("SELECT * FROM tbCourtFilingType WHERE EntryID=" + CourtFilingTypeFK).FirstOrDefault());
			}
		}
        
		/// <summary>
		/// ModelReferenced single
		/// </summary>
		[ForeignKey("LegalProceedingFK")][InverseProperty("CourtFilingLegalProceedingFKs")]
		public virtual LegalProceeding LegalProceedingLegalProceedingFK {
			get {
		    	return LegalProceedingFK == null ? null
					: _LegalProceedingLegalProceedingFK 
					?? (_LegalProceedingLegalProceedingFK = DTO.LegalProceeding_X("SELECT * FROM tbLegalProceeding WHERE EntryID=" + LegalProceedingFK).FirstOrDefault());
			}
		}
        
		/// <summary>
		/// ModelReferenced single
		/// </summary>
		[ForeignKey("CertifiedBy")][InverseProperty("CourtFilingCertifiedBys")]
		public virtual LicensedCustomer LicensedCustomerCertifiedBy {
			get {
		    	return CertifiedBy == null ? null
					: _LicensedCustomerCertifiedBy 
					?? (_LicensedCustomerCertifiedBy = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + CertifiedBy).FirstOrDefault());
			}
		}
        
		/// <summary>
		/// ModelReferenced single
		/// </summary>
		[ForeignKey("BillDetailsFK")][InverseProperty("CourtFilingBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK {
			get {
		    	return BillDetailsFK == null ? null
					: _BillDetailsBillDetailsFK 
					?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault());
			}
		}


		/// <summary>
		/// The attachments of this filing (CourtFilingAttachment.CourtFilingFK)
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CourtFilingAttachment>> CourtFilingAttachmentCourtFilingFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.CourtFilingAttachment("SELECT * FROM [dbo].[tbCourtFilingAttachment] WHERE CourtFilingFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

		// Start of NativeRow + Referenced static members:
		/// <summary>
		/// Call SQL spUser_Data proc to get all from table CourtFiling
		/// </summary>
		/// <param name="search">[Default: ""]  Free inline search</param>
		/// <param name="pageNo">[Default: 1]  Page number to get</param>
		/// <param name="pageSize">[Default: 25]  # of items per page</param>
		/// <returns></returns>
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25) {
		  return "EXEC " + SysDataSP + "\n"
                + "@UserFK ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + "\n"
                + ",@SessionFK ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + "\n"
				+ ", @Search =" + Utils.valNull(search)
				+ ", @PageNumber ='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
				+ ", @PageSize ='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
				;
		}
 		/// <summary>
		/// Call SQL spUser_Data proc to get a row from table CourtFiling
		/// </summary>
        /// <param name="id">EntryID of the tbCourtFiling row</param>
 		/// <param name="search">[Default: ""]  Free inline search</param>
		/// <returns></returns>
		public static string RowFirst(int id, string search="") {
		  return "EXEC " + SysDataSP + "\n"
                + "@UserFK ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + "\n"
                + ",@SessionFK ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + "\n"
				+ ", @Search =" + Utils.valNull(search)
			    + ", @RowSelected ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
				;
		}
 		/// <summary>
		/// Call SQL spUser_Data proc to get a row from table CourtFiling
		/// </summary>
        /// <param name="id">EntryID of the tbCourtFiling row</param>
 		/// <param name="search">[Default: ""]  Free inline search</param>
		/// <returns></returns>
		public static string RowLast(int id, string search="") {
		  return "EXEC " + SysDataSP + "\n"
                + "@UserFK ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + "\n"
                + ",@SessionFK ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + "\n"
				+ ", @Search =" + Utils.valNull(search)
			    + ", @RowLast ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
				;
		}
 		/// <summary>
		/// Call SQL spUser_Data proc to get a row from table CourtFiling
		/// </summary>
        /// <param name="id">EntryID of the tbCourtFiling row</param>
 		/// <param name="search">[Default: ""]  Free inline search</param>
		/// <returns></returns>
		public static string RowPrevious(int id, string search="") {
		  return "EXEC " + SysDataSP + "\n"
                + "@UserFK ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + "\n"
                + ",@SessionFK ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + "\n"
				+ ", @Search =" + Utils.valNull(search)
			    + ", @RowPrevious ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
				;
		}
 		/// <summary>
		/// Call SQL spUser_Data proc to get a row from table CourtFiling
		/// </summary>
        /// <param name="id">EntryID of the tbCourtFiling row</param>
 		/// <param name="search">[Default: ""]  Free inline search</param>
		/// <returns></returns>
		public static string RowNext(int id, string search="") {
		  return "EXEC " + SysDataSP + "\n"
                + "@UserFK ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + "\n"
                + ",@SessionFK ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + "\n"
				+ ", @Search =" + Utils.valNull(search)
			    + ", @RowNext ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
				;
		}
		// End of NativeRow + Referenced static members:
        public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        public int? CertifiedBy { get { return _CertifiedBy; } set { _CertifiedBy = value; } }
        public int CourtFilingTypeFK { get { return _CourtFilingTypeFK; } set { _CourtFilingTypeFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public DateTime FilingDate { get { return _FilingDate; } set { _FilingDate = value; } }
        public string FilingRef { get { return _FilingRef; } set { _FilingRef = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? LegalProceedingFK { get { return _LegalProceedingFK; } set { _LegalProceedingFK = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
