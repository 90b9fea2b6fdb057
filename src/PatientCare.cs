/*
 * Maps one row of dbo.tbPatientCare for Entity Framework and MVC forms, with data annotations
 * driving validation and display. Each of four foreign keys pairs an int column with a lazy getter
 * that loads the parent row through DTO on first read and keeps it in a private field.
 * ToStringUrlParameters builds a bracketed list of quoted key/value pieces, and ToString,
 * ToStringJson and ToStringUrl rewrite that list by string replacement. Static methods build
 * SELECT text against the routine named by SysDataSP, passing the session's user and session ids
 * ahead of the search and paging values.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Clients Care
	/// </summary>
	[Table("tbPatientCare", Schema = "dbo")]
	public class PatientCare
	{
		#region Variables

		/// <summary>
		/// These fields cache the four parent getters. Null means either not yet loaded or no row
		/// found, so a missing parent is queried again on each read.
		/// </summary>
		private PatientAdmission _PatientAdmissionPatientFK;
		private Employee _EmployeeCaregiver;
		private PatientCareType _PatientCareTypePatientCareTypeFK;
		private BillingServiceItem _BillingServiceItemBillingServiceItemFK;

		/// <summary>
		/// The database sets this identity key. ToStringUrlParameters leaves it out while it is
		/// below 1, as it is on a new instance.
		/// </summary>
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }


		/// <summary>
		/// The ForeignKey attribute names the PatientAdmissionPatientFK navigation, which pairs
		/// this column with that getter. Required on a non-nullable int accepts 0, and the getter
		/// returns null for any value below 1.
		/// </summary>
		[ForeignKey("PatientAdmissionPatientFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Patient")]
		[Required]
		public int PatientFK { get; set; }

		[Display(Name = "Caregiver")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int Caregiver { get; set; }

		/// <summary>
		/// ToStringUrlParameters always writes this field, using DateTime.ToString() in the current
		/// culture rather than the dd-MMM-yyyy display format.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		[Display(Name = "Date Started")]
		public DateTime DateStarted { get; set; }

		[Display(Name = "Patient Care Type")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int PatientCareTypeFK { get; set; }

		[DataType(DataType.MultilineText)]
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes { get; set; }

		/// <summary>
		/// This key is nullable, so the string builder and the getter test HasValue instead of the
		/// below-1 rule used for the other keys. A stored 0 still counts as present.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Billing Service Item")]
		public int? BillingServiceItemFK { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// HiddenInput keeps the value in a hidden field, so it round-trips through an edit form.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Date Stopped")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStopped { get; set; }

		/// <summary>
		/// These are fixed names with no backing fields. The model and table names match the Table
		/// attribute above.
		/// </summary>
		public string _ModelName { get { return "PatientCare"; } }
		public string _TableName { get { return "tbPatientCare"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbPatientCare]"; } }

		#endregion

		/// <summary>
		/// Calls ToStringUrlParameters with withParents false and strips the brace-and-quote
		/// pieces, so no parent object is loaded here.
		/// </summary>
		public override string ToString() { return this.ToStringUrlParameters().Replace("{'", "").Replace("':{}", "[").Replace("'},", ""); }
		/// <summary>
		/// Defaults to withParents true, so every set key loads its parent through the getters. The
		/// quoted pieces then become key:value: {'EntryID':'5'}, turns into EntryID:5}, after the
		/// replacements.
		/// </summary>
		public string ToStringJson(bool withParents= true) { return this.ToStringUrlParameters(withParents).Replace("{'", "").Replace("':{}", "[").Replace("':'", ":").Replace("','", ",").Replace("'}", "}"); }
		/// <summary>
		/// Each field adds one {'Name':'value'}, piece in declaration order. With withParents, a
		/// set key is replaced by its parent's own list under a Type_Column name. The flag is
		/// passed on, so parents expand their own parents too.
		/// </summary>
		public string ToStringUrlParameters(bool withParents= false)
		{
			// Keys below 1, and BillingServiceItemFK without a value, are left out. Null audit
			// fields and empty strings still appear with an empty value, and DateStarted,
			// IsDeleted and SysRowVersion always appear. Example: EntryID 5 and PatientFK 12
			// without parents start [{'EntryID':'5'},{'PatientFK':'12'}, and the DateStopped piece
			// closes the list with a trailing comma only when it has a value.
			return "[" +
					(EntryID < 1 ? "" : ("{'EntryID':'" + EntryID.ToString() + "'},")) +
					(PatientFK < 1 ? "" : (withParents ? ("{'PatientAdmission_PatientFK':" + PatientAdmissionPatientFK.ToStringUrlParameters(withParents) + "},") : ("{'PatientFK':'" + PatientFK.ToString() + "'},"))) +
					(Caregiver < 1 ? "" : (withParents ? ("{'Employee_Caregiver':" + EmployeeCaregiver.ToStringUrlParameters(withParents) + "},") : ("{'Caregiver':'" + Caregiver.ToString() + "'},"))) +
					"{'DateStarted':'" + DateStarted.ToString() + "'}," +
					(PatientCareTypeFK < 1 ? "" : (withParents ? ("{'PatientCareType_PatientCareTypeFK':" + PatientCareTypePatientCareTypeFK.ToStringUrlParameters(withParents) + "},") : ("{'PatientCareTypeFK':'" + PatientCareTypeFK.ToString() + "'},"))) +
					(string.IsNullOrEmpty(Notes) ? "{'Notes':''}," : ("{'Notes':'" + Notes + "'},")) +
					(!BillingServiceItemFK.HasValue ? "" : (withParents ? ("{'BillingServiceItem_BillingServiceItemFK':" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "},") : ("{'BillingServiceItemFK':'" + BillingServiceItemFK.ToString() + "'},"))) +
					(!CreatedBy.HasValue ? "{'CreatedBy':''}," : ("{'CreatedBy':'" + CreatedBy.ToString() + "'},")) +
					(!CreatedOn.HasValue ? "{'CreatedOn':''}," : ("{'CreatedOn':'" + CreatedOn.ToString() + "'},")) +
					(!UpdatedBy.HasValue ? "{'UpdatedBy':''}," : ("{'UpdatedBy':'" + UpdatedBy.ToString() + "'},")) +
					(!UpdatedOn.HasValue ? "{'UpdatedOn':''}," : ("{'UpdatedOn':'" + UpdatedOn.ToString() + "'},")) +
					"{'IsDeleted':'" + IsDeleted.ToString() + "'}," +
					"{'SysRowVersion':'" + SysRowVersion.ToString() + "'}," +
					(string.IsNullOrEmpty(SysRef) ? "{'SysRef':''}," : ("{'SysRef':'" + SysRef + "'},")) +
					(!DateStopped.HasValue ? "{'DateStopped':''}" : ("{'DateStopped':'" + DateStopped.ToString() + "'},")) +
					"]";
		}
		/// <summary>
		/// Use for select clause - url friendly
		/// </summary>
		/// <returns></returns>
		public string ToStringUrl() { return this.ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("'},", ""); }

		/// <summary>
		/// PatientFK - tbPatients Id - ForeignKey
		/// </summary>
		public virtual async Task<ICollection<PatientAccommodation>> PatientAccommodationPatientFKs(string sqlFilter = "")
		{
			// Adds this record's EntryID as the PatientFK condition after any caller filter. With
			// EntryID 7, sqlFilter "IsDeleted=0" gives "IsDeleted=0 AND  PatientFK=7", and an
			// empty filter gives " PatientFK=7". There is no await, so the query runs
			// synchronously and the task is already complete when returned.
			return DTO.PatientAccommodation_X((sqlFilter == "" ? "" : (sqlFilter + " AND ")) + " PatientFK=" + this.EntryID.ToString());
		}

		/// <summary>
		/// PatientCareFK - tbPatientCare Id - ForeignKey
		/// </summary>
		public virtual async Task<ICollection<PatientCareAttachment>> PatientCareAttachmentPatientCareFKs(string sqlFilter = "")
		{
			// Uses the same composition on PatientCareFK. These methods pass only a condition,
			// while the getters below pass a full SELECT.
			return DTO.PatientCareAttachment_X((sqlFilter == "" ? "" : (sqlFilter + " AND ")) + " PatientCareFK=" + this.EntryID.ToString());
		}

		/// <summary>
		/// PatientFK - tbPatients Id - ForeignKey
		/// </summary>
		public virtual async Task<ICollection<PatientComplaint>> PatientComplaintPatientFKs(string sqlFilter = "")
		{
			// Uses the same filter composition, again compared with this record's EntryID.
			return DTO.PatientComplaint_X((sqlFilter == "" ? "" : (sqlFilter + " AND ")) + " PatientFK=" + this.EntryID.ToString());
		}

		/// <summary>
		/// PatientFK - tbPatients Id - ForeignKey
		/// </summary>
		public virtual async Task<ICollection<PatientDiagnosis>> PatientDiagnosisPatientFKs(string sqlFilter = "")
		{
			// Uses the same filter composition on PatientFK.
			return DTO.PatientDiagnosis_X((sqlFilter == "" ? "" : (sqlFilter + " AND ")) + " PatientFK=" + this.EntryID.ToString());
		}

		/// <summary>
		/// PatientFK - tbPatients Id - ForeignKey
		/// </summary>
		public virtual async Task<ICollection<PatientHospitality>> PatientHospitalityPatientFKs(string sqlFilter = "")
		{
			// Uses the same filter composition on PatientFK.
			return DTO.PatientHospitality_X((sqlFilter == "" ? "" : (sqlFilter + " AND ")) + " PatientFK=" + this.EntryID.ToString());
		}

		/// <summary>
		/// PatientFK - tbPatients Id - ForeignKey
		/// </summary>
		public virtual async Task<ICollection<PatientProfile>> PatientProfilePatientFKs(string sqlFilter = "")
		{
			// Uses the same filter composition on PatientFK.
			return DTO.PatientProfile_X((sqlFilter == "" ? "" : (sqlFilter + " AND ")) + " PatientFK=" + this.EntryID.ToString());
		}

		/// <summary>
		/// PatientFK - tbPatients Id - ForeignKey
		/// </summary>
		[ForeignKey("PatientFK")]
		[InverseProperty("PatientCarePatientFKs")]
		public virtual PatientAdmission PatientAdmissionPatientFK
		{
			get
			{
				// Returns null without querying while the key is unset, and the key is 0 by
				// default.
				if (this.PatientFK < 1) return null;
				// Loads at most once per instance while a row is found. Changing PatientFK later
				// does not clear the cached object.
				if (this._PatientAdmissionPatientFK == null)
				{
					// Builds a full SELECT by EntryID and keeps the first row. FirstOrDefault
					// yields null when nothing matches, which leaves the cache empty.
					this._PatientAdmissionPatientFK = DTO.PatientAdmission_X("SELECT * FROM tbPatientAdmission WHERE EntryID=" + this.PatientFK.ToString()).FirstOrDefault();
				}
				return this._PatientAdmissionPatientFK;
			}
		}

		/// <summary>
		/// Caregiver - tbEmployees Id - ForeignKey
		/// </summary>
		[InverseProperty("PatientCareCaregivers")]
		[ForeignKey("Caregiver")]
		public virtual Employee EmployeeCaregiver
		{
			get
			{
				// Follows the same pattern: returns null for a Caregiver below 1, and otherwise
				// runs one query against tbEmployee on the first read.
				if (this.Caregiver < 1) return null;
				if (this._EmployeeCaregiver == null)
				{
					// An empty result leaves the field null, so the next read queries again.
					this._EmployeeCaregiver = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.Caregiver.ToString()).FirstOrDefault();
				}
				return this._EmployeeCaregiver;
			}
		}

		/// <summary>
		/// PatientCareTypeFK - tbPatientCareTypes Id - ForeignKey
		/// </summary>
		[InverseProperty("PatientCarePatientCareTypeFKs")]
		[ForeignKey("PatientCareTypeFK")]
		public virtual PatientCareType PatientCareTypePatientCareTypeFK
		{
			get
			{
				// Returns null without a query while PatientCareTypeFK is below 1.
				if (this.PatientCareTypeFK < 1) return null;
				if (this._PatientCareTypePatientCareTypeFK == null)
				{
					// Caches the first tbPatientCareType row whose EntryID matches.
					this._PatientCareTypePatientCareTypeFK = DTO.PatientCareType_X("SELECT * FROM tbPatientCareType WHERE EntryID=" + this.PatientCareTypeFK.ToString()).FirstOrDefault();
				}
				return this._PatientCareTypePatientCareTypeFK;
			}
		}

		/// <summary>
		/// BillingServiceItemFK - tbBillingServiceItems Id - ForeignKey
		/// </summary>
		[ForeignKey("BillingServiceItemFK")]
		[InverseProperty("PatientCareBillingServiceItemFKs")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK
		{
			get
			{
				// Only HasValue is tested, so a stored 0 issues a query for EntryID=0.
				if (!this.BillingServiceItemFK.HasValue) return null;
				if (this._BillingServiceItemBillingServiceItemFK == null)
				{
					// Caches the first matching tbBillingServiceItem row, or stays null when none
					// exists.
					this._BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID=" + this.BillingServiceItemFK.ToString()).FirstOrDefault();
				}
				return this._BillingServiceItemBillingServiceItemFK;
			}
		}

		/// <summary>
		/// SQL stored procedure to query all data
		/// </summary>
		public static string SysDataSP { private get; set; } = "[dbo].[sp_ErpWeb_Data_PatientCare]";

		/// <summary>
		/// example: ?search=searchFor|exactMatch,searchInHere|exactMatch&ascOrDesc=sortByThis&pageNo=1&pageSize=25
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Example: user 3, session abc, pageNo 2 and pageSize 25 give SELECT * FROM
			// [dbo].[sp_ErpWeb_Data_PatientCare] (3,'abc',<search>,2,25). The search slot holds
			// whatever Utils.valNull returns. Only the session id is quoted, and "0" is the
			// fallback argument for both session values.
			return "SELECT * FROM " + SysDataSP + " (" +
					Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
					"" + Utils.valNull(search) + "," +
					"" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
					"" + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// will return the first row, for the same filter
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// Passes 0 for the next three arguments and the row id last, seven values in all
			// against the five of ALL.
			return "SELECT * FROM " + SysDataSP + " (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",0,0,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// will return the last row, for the same filter
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Builds the same text as RowFirst for the same id and search.
			return "SELECT * FROM " + SysDataSP + " (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",0,0,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// will return the row id - 1, for the same filter
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			// Builds the same text as RowFirst for the same id and search.
			return "SELECT * FROM " + SysDataSP + " (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",0,0,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// will return the row id + 1, for the same filter
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			// Builds the same text as RowFirst for the same id and search.
			return "SELECT * FROM " + SysDataSP + " (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",0,0,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

	}
}
