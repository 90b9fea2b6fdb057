/*
 * Maps one hospital-visit row and turns it into query-string text, loads its related hospital,
 * patient, doctor, bill and attachment rows, and builds the EXEC strings for the visit list
 * procedure. The relationship getters run a query on first read and keep the row they found in a
 * private field. ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and
 * then rewrite its output. The static URI builders read the session through Utils and prefix their
 * arguments with the shared SysDataSP, so that property must be set before any of them is called.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Threading.Tasks;
using System.Linq;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using DTO = ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
	[Table("tbHospitalVisits", Schema = "dbo")]
	public partial class HospitalVisits
	{
		#region Model
		
		public int EntryID { get; set; }
		// Read by BusinessLogic.GLTrans-HospitalVisits.cs; not a column of this table
		public string RefundReclaimReason { get; set; }
		/// <summary>
		/// The three integer keys treat any value below 1 as no related row: their getters return
		/// null and ToStringUrlParameters leaves them out.
		/// </summary>
		public int HospitalFK { get; set; }
		public int PatientFK { get; set; }
		public int PrimaryDoctorFK { get; set; }
		public DateTime DateOfVisit { get; set; }
		public DateTime? DateAdmitted { get; set; }
		public DateTime? DateDischarged { get; set; }
		/// <summary>
		/// Null means no bill: the getter returns null and the key is left out of the query-string
		/// text.
		/// </summary>
		public int? BillDetailsFK { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		/// <summary>
		/// Caches for the relationship getters. Nothing in this class clears them, so once a row is
		/// cached, changing its key still returns the old row.
		/// </summary>
		private Hospital _HospitalHospitalFK;
		private Noncorporate _NoncorporatePatientFK;
		private LicenseApplication _LicenseApplicationPrimaryDoctorFK;
		private BillDetails _BillDetailsBillDetailsFK;

		private static string orderBy = Schema.HospitalVisits.PrimaryKey;

		public string _ModelName => $"HospitalVisits";
		public string _TableName => $"dbo.HospitalVisits";
		/// <summary>
		/// Same procedure that ALL and the Row builders call, but with no arguments.
		/// </summary>
		public string _SelectSQL => $"EXEC dbo.spHospitalVisitsList ";

		/// <summary>
		/// Uses ToStringUrlParameters with withParents false and encodes "+" as %2B, so a note such
		/// as "A+B" comes out as "A%2BB".
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters().Replace("/,/g","/&/g").Replace("+","%2B").Replace("/'/g","%27"); ;
		}
		/// <summary>
		/// Returns object properties as Json. Cannot be used in Js POST methods. useJsonStringize() is Json compliant
		/// </summary>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true) {
			// withParents defaults to true here, so each set key is replaced by its related row's
			// own text, which runs the relationship queries.
			return ToStringUrlParameters(withParents).Replace("/,/g","/&/g").Replace("+","%2B").Replace("/\\://g","%3A").Replace("/true/g","TRUE").Replace("/false/g","FALSE"); ;
		}

		public string ToStringUrlParameters(bool withParents = false) {
			// Each field is written as "Name=value&", and a null or empty field as "Name=&". An
			// integer key below 1 or a null BillDetailsFK is left out. For example, with
			// HospitalFK 5 and withParents false the text holds "HospitalFK=5&". With withParents
			// true it holds "HospitalHospitalFK=" followed by that hospital's own string. Dates
			// use the current culture's DateTime.ToString().
			return $"?{(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&" )}{(HospitalFK < 1 ? "" : withParents ? "HospitalHospitalFK=" + HospitalHospitalFK.ToStringUrlParameters(withParents) + "&" : "HospitalFK=" + HospitalFK.ToString() + "&")}{(PatientFK < 1 ? "" : withParents ? "NoncorporatePatientFK=" + NoncorporatePatientFK.ToStringUrlParameters(withParents) + "&" : "PatientFK=" + PatientFK.ToString() + "&")}{(PrimaryDoctorFK < 1 ? "" : withParents ? "LicenseApplicationPrimaryDoctorFK=" + LicenseApplicationPrimaryDoctorFK.ToStringUrlParameters(withParents) + "&" : "PrimaryDoctorFK=" + PrimaryDoctorFK.ToString() + "&")}DateOfVisit={DateOfVisit.ToString() + "&"}{(DateAdmitted.HasValue ? "DateAdmitted=" + DateAdmitted.ToString() + "&" : "DateAdmitted=&")}{(DateDischarged.HasValue ? "DateDischarged=" + DateDischarged.ToString() + "&" : "DateDischarged=&")}{(BillDetailsFK.HasValue ? (withParents ? "BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&" ): "" )}{(string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")}{(CreatedBy.HasValue ? "CreatedBy=" + CreatedBy.ToString() + "&" : "CreatedBy=&")}{(CreatedOn.HasValue ? "CreatedOn=" + CreatedOn.ToString() + "&" : "CreatedOn=&")}{(UpdatedBy.HasValue ? "UpdatedBy=" + UpdatedBy.ToString() + "&" : "UpdatedBy=&")}{(UpdatedOn.HasValue ? "UpdatedOn=" + UpdatedOn.ToString() + "&" : "UpdatedOn=&")}?IsDeleted={IsDeleted.ToString() + ";"}?SysRowVersion={SysRowVersion.ToString() + "&"}{(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")}?";
		}
		public string ToStringUrl() {
			// Removes every "&" and "?" and then turns "%26" back into "&". For example,
			// "?EntryID=7&HospitalFK=3&" becomes "EntryID=7HospitalFK=3".
			return ToStringUrlParameters(false).Replace("&","").Replace("?","").Replace("%26","&"); ;
		}


		



		#endregion
		#region DB
		
		/// <summary>
		/// Behaves exactly as any of the following:
		/// - EntryID
		/// - Obj.EntryID
		/// - Obj.HospitalVisitsAttachmentHospitalVisitsFKs(sqlFilter to be appended!)
		/// - Obj.HospitalVisitsAttachmentHospitalVisitsFKs(x => {where clauses for match}) -> but this is limited to a lambda expression: calls the follwing syntax:
		/// 
		/// var list = Common.ViewRows_OfTable(TableIDForName("HospitalVisitsAttachment"), -1, relatedColumn, -1, sqlFilterAppended);
		/// 
		/// where relatedColumn is the name of the related column: "HospitalVisitsFK" above.
		/// 
		/// Can be used as an update.
		/// </summary>
		/// <returns>Always an ICollection<HospitalVisitsAttachment>, can be asked to .Count</returns>
		public virtual async Task<ICollection<HospitalVisitsAttachment>> HospitalVisitsAttachmentHospitalVisitsFKs(string sqlFilter = "") {
			// EntryID goes in as a SqlParameter, but sqlFilter is added word for word after the
			// WHERE clause. It must therefore start with its own connector, such as "AND ...". An
			// empty filter returns every attachment of this visit.
			object list = DTO.HospitalVisitsAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbHospitalVisitsAttachment] WHERE HospitalVisitsFK=@EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
			// The result passes through object before the cast. If the DTO result is not an
			// ICollection<HospitalVisitsAttachment>, the cast throws InvalidCastException when the
			// method runs, not at compile time.
			return (ICollection<HospitalVisitsAttachment>)list;
		}
		#endregion
		#region Relationships

		[InverseProperty("HospitalVisitsHospitalFKs")]
		[ForeignKey("HospitalFK")]
		public virtual Hospital HospitalHospitalFK {
			get {
				if (HospitalFK < 1) {
					return null;
				} else {
					// ?? with an assignment queries only while the cache is null. If no hospital
					// has this key, FirstOrDefault gives null, nothing is cached, and every later
					// read queries again.
					return _HospitalHospitalFK ?? (_HospitalHospitalFK = DTO.Hospital_X("SELECT * FROM tbHospital WHERE EntryID=" + HospitalFK.ToString()).FirstOrDefault());
				}
			}
		}

		[InverseProperty("HospitalVisitsPatientFKs")]
		[ForeignKey("PatientFK")]
		public virtual Noncorporate NoncorporatePatientFK {
			get {
				if (PatientFK < 1) {
					return null;
				} else {
					// Same lazy load as the hospital getter, on tbNoncorporate keyed by PatientFK.
					return _NoncorporatePatientFK ?? (_NoncorporatePatientFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + PatientFK.ToString()).FirstOrDefault());
				}
			}
		}

		[InverseProperty("HospitalVisitsPrimaryDoctorFKs")]
		[ForeignKey("PrimaryDoctorFK")]
		public virtual LicenseApplication LicenseApplicationPrimaryDoctorFK {
			get {
				if (PrimaryDoctorFK < 1) {
					return null;
				} else {
					// Same lazy load, on tbLicenseApplication keyed by PrimaryDoctorFK.
					return _LicenseApplicationPrimaryDoctorFK ?? (_LicenseApplicationPrimaryDoctorFK = DTO.LicenseApplication_X("SELECT * FROM tbLicenseApplication WHERE EntryID=" + PrimaryDoctorFK.ToString()).FirstOrDefault());
				}
			}
		}

		[InverseProperty("HospitalVisitsBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
		public virtual BillDetails BillDetailsBillDetailsFK {
			get {
				// Unlike the other keys, this one is checked only for null, so a BillDetailsFK of
				// 0 still runs the query.
				if (BillDetailsFK == null) {
					return null;
				} else {
					return _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault());
				}
			}
		}

		#endregion
		#region URIs		
		
		/// <summary>
		/// Composes a reliable SP call for SrvDB. SP must send correct EntryID / ListName
		/// </summary>
		/// <param name="search">Search expressions of SrvDb search SP</param>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			// SysDataSP is placed right after the procedure name, so it must hold the leading
			// arguments. The page numbers use the invariant culture, so ALL("x", 2, 25) ends with
			// "@PageNo=2, @PageSize=25" whatever the session culture is.
			return $"EXEC dbo.spHospitalVisitsList " + SysDataSP 
				+ $", @WebUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $", @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ $", @Search={Utils.valNull(search)}"
				+ $", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ $", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Composes a reliable SP call for SrvDB. SP must send correct EntryID / ListName
		/// </summary>
		/// <param name="search">Search expressions of SrvDb search SP</param>
		public static string RowFirst(int id, string search = "") {
			// Sends @EntryID=-1 and passes the current row's id as @RelatedToID. @ListName tells
			// the procedure which neighbour to return, here 'FIRST'.
			return $"EXEC dbo.spHospitalVisitsList " + SysDataSP 
				+ $", @WebUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $", @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ $", @Search={Utils.valNull(search)}"
				+ $", @EntryID=-1"
				+ $", @ListName='FIRST'"
				+ $", @RelatedToID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Composes a reliable SP call for SrvDB. SP must send correct EntryID / ListName
		/// </summary>
		/// <param name="search">Search expressions of SrvDb search SP</param>
		public static string RowLast(int id, string search = "") {
			// Same as RowFirst, except @ListName='LAST'.
			return $"EXEC dbo.spHospitalVisitsList " + SysDataSP 
				+ $", @WebUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $", @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ $", @Search={Utils.valNull(search)}"
				+ $", @EntryID=-1"
				+ $", @ListName='LAST'"
				+ $", @RelatedToID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Composes a reliable SP call for SrvDB. SP must send correct EntryID / ListName
		/// </summary>
		/// <param name="search">Search expressions of SrvDb search SP</param>
		public static string RowPrevious(int id, string search = "") {
			// Same as RowFirst, except @ListName='PREVIOUS', which asks for the row before the one
			// in id.
			return $"EXEC dbo.spHospitalVisitsList " + SysDataSP 
				+ $", @WebUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $", @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ $", @Search={Utils.valNull(search)}"
				+ $", @EntryID=-1"
				+ $", @ListName='PREVIOUS'"
				+ $", @RelatedToID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Composes a reliable SP call for SrvDB. SP must send correct EntryID / ListName
		/// </summary>
		/// <param name="search">Search expressions of SrvDb search SP</param>
		public static string RowNext(int id, string search = "") {
			// Same as RowFirst, except @ListName='NEXT', which asks for the row after the one in
			// id.
			return $"EXEC dbo.spHospitalVisitsList " + SysDataSP 
				+ $", @WebUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $", @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ $", @Search={Utils.valNull(search)}"
				+ $", @EntryID=-1"
				+ $", @ListName='NEXT'"
				+ $", @RelatedToID=" + id.ToString(CultureInfo.InvariantCulture);
		}	

		#endregion
		public decimal? RefundReclaimAmount { get; set; }
		/// <summary>
		/// Static, so one value is shared by every instance and every request in the process. All
		/// the URI builders above read it.
		/// </summary>
		public static string SysDataSP { get; set; }
		public DateTime? ValidatedAtDate { get; set; }
		public string ClaimStatus { get; set; }
	}
}
