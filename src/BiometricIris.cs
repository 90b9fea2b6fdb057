/*
 * Maps one row of tbBiometricIris, which holds a left and right iris value for a Noncorporate
 * record together with enrollment and audit fields. Data annotations drive validation, display
 * formatting and the table and key mapping. The navigation getters load parent rows on demand and
 * cache them in private fields, and the child-collection methods and the static query builders put
 * together exec strings for stored procedures, filling in the session ID and user ID from session
 * values. ToStringUrlParameters is the one serializer, and ToString, ToStringJson and ToStringUrl
 * are text rewrites of its output.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web.Mvc;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Globalization;
	using ErpWeb.Services.MyCode;
	using System.ComponentModel.DataAnnotations;

	/// <summary>
	/// Binds the class to dbo.tbBiometricIris, while _TableName and _SelectSQL below expose related
	/// names as plain strings.
	/// </summary>
	[Table("tbBiometricIris", Schema = "dbo")]
	public class BiometricIris 
	{
		public BiometricIris()
		{

		}

		/// <summary>
		/// The database assigns this identity on insert, so a value below 1 means the row is not
		/// saved yet, and the serializers write it as null.
		/// </summary>
		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// The ForeignKey attribute names the navigation property that loads the parent row, and a
		/// value below 1 leaves that property null.
		/// </summary>
		[Required]
		[Display(Name = "Noncorporate")]
		[ForeignKey("NoncorporateNoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int NoncorporateFK { get; set; }

		/// <summary>
		/// AllowHtml lets MVC accept markup characters in the posted value without request
		/// validation rejecting it, up to 8000 characters.
		/// </summary>
		[Required]
		[Display(Name = "Left Iris")]
		[DataType(DataType.MultilineText)]
		[AllowHtml]
		[MaxLength(8000)]
		public string LeftIris { get; set; }

		[Required]
		[Display(Name = "Right Iris")]
		[DataType(DataType.MultilineText)]
		[AllowHtml]
		[MaxLength(8000)]
		public string RightIris { get; set; }

		/// <summary>
		/// The dd-MMM-yyyy format is also applied in edit mode, so editors show the same text as
		/// display views.
		/// </summary>
		[Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Enrolled")]
		[DataType(DataType.Date)]
		public DateTime DateEnrolled { get; set; }

		[Required]
		[Display(Name = "Enrolled By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EnrolledBy { get; set; }

		[Required]
		[Display(Name = "Enrollment Location")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EnrollmentLocationFK { get; set; }

		[Display(Name = "Notes")]
		[DataType(DataType.MultilineText)]
		[MaxLength(800)]
		public string Notes { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Soft-delete flag, false for new instances.
		/// </summary>
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; } = false;

		/// <summary>
		/// Rendered as a hidden input so the value posts back with an edit, and it is 0 until a
		/// stored value replaces it.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; } = 0;

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string _ModelName { get { return "BiometricIris"; } }
		public string _TableName { get { return "tbBiometricIris"; } }
		public string _SelectSQL { get { return "tmp_BiometricIris"; } }

		public override string ToString()
		{
			// Example: "?EntryID=5&DateEnrolled=...&" becomes "EntryID=5&DateEnrolled=...&", with
			// no braces because the default call leaves parents flat.
			return ToStringUrlParameters().Replace(@"[", @"{").Replace(@"]", @"}").Replace("?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Defaults to withParents true, so each parent key turns into a brace-wrapped copy of
			// that parent's own output, and every "null" and "=" anywhere in the text, values
			// included, is rewritten, e.g. "Notes=null&" becomes "Notes:\"\"&".
			return ToStringUrlParameters(withParents)
				.Replace(@"[", @"{")
				.Replace(@"]", @"}")
				.Replace("null", @"""""")
				.Replace("?", "")
				.Replace("=", ":");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field is written as "Name=value&", and empty strings or null values are written
			// as "null". A key below 1 is left out entirely. With withParents set, a key is
			// written as "Name=[...]" with no trailing "&", and the parent navigation property,
			// which may query the database, supplies the contents. DateTime values use the current
			// culture's ToString.
			return
				"?" +
				"EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "&" : "null&") + 
				((NoncorporateFK < 1) ? "" : (withParents) ? "NoncorporateFK=[" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "]" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&") + 
				"LeftIris=" + ((string.IsNullOrEmpty(LeftIris)) ? "null&" : LeftIris+ "&") + 
				"RightIris=" + ((string.IsNullOrEmpty(RightIris)) ? "null&" : RightIris+ "&") + 
				"DateEnrolled=" + DateEnrolled.ToString() + "&" + 
				((EnrolledBy < 1) ? "" : (withParents) ? "EnrolledBy=[" + EmployeeEnrolledBy.ToStringUrlParameters(withParents) + "]" : "EnrolledBy=" + EnrolledBy.ToString() + "&") + 
				((EnrollmentLocationFK < 1) ? "" : (withParents) ? "EnrollmentLocationFK=[" + AddressLocationEnrollmentLocationFK.ToStringUrlParameters(withParents) + "]" : "EnrollmentLocationFK=" + EnrollmentLocationFK.ToString() + "&") + 
				"Notes=" + ((string.IsNullOrEmpty(Notes)) ? "null&" : Notes+ "&") + 
				"CreatedBy=" + ((CreatedBy == null) ? "null&" : CreatedBy+ "&") + 
				"CreatedOn=" + ((CreatedOn == null) ? "null&" : CreatedOn+ "&") + 
				"UpdatedBy=" + ((UpdatedBy == null) ? "null&" : UpdatedBy+ "&") + 
				"UpdatedOn=" + ((UpdatedOn == null) ? "null&" : UpdatedOn+ "&") + 
				"IsDeleted=" + IsDeleted + "&" + 
				"SysRowVersion=" + SysRowVersion + "&" + 
				"SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "null&" : SysRef+ "&") + 
				"";
		}

		public string ToStringUrl()
		{
			// Example: "?EntryID=5&Notes=null&" becomes "EntryID=5Notes=", because the separators
			// are removed along with the nulls.
			return ToStringUrlParameters().Replace(@"?", "").Replace(@"&", "").Replace("null", "");
		}

		public async virtual Task<ICollection<BiometricIrisAttachment>> BiometricIrisAttachmentBiometricIrisFKs(string sqlFilter = "")
		{
			string SQL = "exec " + BiometricIrisAttachment.SysDataSP + " @sysMode='x', @sysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pageNumber=1, @pageSize=999999, @wc=N' BiometricIrisFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + " " + Utils.valNull(sqlFilter);
			return DTO.BiometricIrisAttachment(await Utils.V(SQL));
		}

		/// <summary>
		/// Same query shape as the attachment loader, aimed at the processing procedure and mapped
		/// through DTO.BiometricIrisProcessing.
		/// </summary>
		public async virtual Task<ICollection<BiometricIrisProcessing>> BiometricIrisProcessingBiometricIrisFKs(string sqlFilter = "")
		{
			string SQL = "exec " + BiometricIrisProcessing.SysDataSP + " @sysMode='x', @sysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pageNumber=1, @pageSize=999999, @wc=N' BiometricIrisFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + " " + Utils.valNull(sqlFilter);
			return DTO.BiometricIrisProcessing(await Utils.V(SQL));
		}

		/// <summary>
		/// Same query shape again, for processing exceptions.
		/// </summary>
		public async virtual Task<ICollection<BiometricIrisProcessingException>> BiometricIrisProcessingExceptionBiometricIrisFKs(string sqlFilter = "")
		{
			string SQL = "exec " + BiometricIrisProcessingException.SysDataSP + " @sysMode='x', @sysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pageNumber=1, @pageSize=999999, @wc=N' BiometricIrisFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + " " + Utils.valNull(sqlFilter);
			return DTO.BiometricIrisProcessingException(await Utils.V(SQL));
		}

		/// <summary>
		/// Returns null when the key is below 1. Otherwise the first access runs the select and
		/// caches the first row. When no row matches, the cache stays null, so the query runs again
		/// on the next access. Changing NoncorporateFK after a load does not clear the cache.
		/// </summary>
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("BiometricIrisNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK { get { return (NoncorporateFK >= 1) ? _NoncorporateNoncorporateFK ?? ( _NoncorporateNoncorporateFK = DTO.Noncorporate_X(@"SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault() ) : null; } }
        /// <summary>
        /// Cache behind NoncorporateNoncorporateFK, filled only by its getter.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;

		/// <summary>
		/// Same load-and-cache pattern for the enrolling employee, keyed on EnrolledBy.
		/// </summary>
		[ForeignKey("EnrolledBy")]
		[InverseProperty("BiometricIrisEnrolledBys")]
		public virtual Employee EmployeeEnrolledBy { get { return (EnrolledBy >= 1) ? _EmployeeEnrolledBy ?? ( _EmployeeEnrolledBy = DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE EntryID=" + EnrolledBy.ToString()).FirstOrDefault() ) : null; } }
        private Employee _EmployeeEnrolledBy;

		/// <summary>
		/// Same load-and-cache pattern for the enrollment location, keyed on EnrollmentLocationFK.
		/// </summary>
		[ForeignKey("EnrollmentLocationFK")]
		[InverseProperty("BiometricIrisEnrollmentLocationFKs")]
		public virtual AddressLocation AddressLocationEnrollmentLocationFK { get { return (EnrollmentLocationFK >= 1) ? _AddressLocationEnrollmentLocationFK ?? ( _AddressLocationEnrollmentLocationFK = DTO.AddressLocation_X(@"SELECT * FROM tbAddressLocation WHERE EntryID=" + EnrollmentLocationFK.ToString()).FirstOrDefault() ) : null; } }
        private AddressLocation _AddressLocationEnrollmentLocationFK;

		/// <summary>
		/// Shared by every instance because it is static, and replacing it redirects all the
		/// builders below.
		/// </summary>
		private static string _SysDataSP = "sp_BiometricIris_SYSData";

		/// <summary>
		/// The setter is public but the getter is private, so other code can change the procedure
		/// name while only this class reads it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + BiometricIris.SysDataSP + " @sysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @sysMode = 'all', @wc = N" + Utils.valNull(search) + ", @pageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + BiometricIris.SysDataSP + " @sysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @sysMode = 'first', @wc = N" + Utils.valNull(search) + ", @entryid = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same as RowFirst but with mode 'last'.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "exec " + BiometricIris.SysDataSP + " @sysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @sysMode = 'last', @wc = N" + Utils.valNull(search) + ", @entryid = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Mode 'prev' with the current id, for stepping back one row.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + BiometricIris.SysDataSP + " @sysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @sysMode = 'prev', @wc = N" + Utils.valNull(search) + ", @entryid = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Mode 'next' with the current id, for stepping forward one row.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "exec " + BiometricIris.SysDataSP + " @sysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @sysUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @sysMode = 'next', @wc = N" + Utils.valNull(search) + ", @entryid = " + id.ToString(CultureInfo.InvariantCulture);
		}

	}
}
