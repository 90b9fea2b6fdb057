/*
 * Maps one row of dbo.tbHealthInsuranceHospital, which ties a HealthInsurancePlan row and a
 * Corporate row together over a start date and an optional stop date, with audit, soft-delete and
 * row-version columns. Each column is a public property over a private lettered field.
 * ToStringUrlParameters serializes the row into a quoted key/value string, and ToString,
 * ToStringJson and ToStringUrl post-process that string. With withParents set, it recurses into
 * the two navigation properties, which fetch and cache the parent rows through DTO. The static
 * builders compose exec text for the procedure named by the shared SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// "Health Insurance Hospital" table model.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Module")]
	[SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", MessageId = "ErpWeb.Services.Models")]
	[Table(name: "tbHealthInsuranceHospital", Schema = "dbo")]
	public class HealthInsuranceHospital
	{
		/// <summary>
		/// Leaves every field at its default: keys and SysRowVersion 0, IsDeleted false, nullable
		/// fields and SysRef null, and StartDate DateTime.MinValue.
		/// </summary>
		public HealthInsuranceHospital()
		{
		}

		/// <summary>
		/// The database generates this identity on insert. When it is 0 or less,
		/// ToStringUrlParameters writes an empty EntryID entry instead of id.
		/// </summary>
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID {
			get { return this.A; }
			set { this.A = value; }
		}
		/// <summary>
		/// Backing fields A to L are hidden from the debugger's variable views, so inspect the
		/// public properties instead.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int A;

		/// <summary>
		/// This is a non-nullable int, so an unset key stays 0, and the navigation property and the
		/// serializer both treat that as having no parent.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey(name: "HealthInsurancePlanHealthInsurancePlanFK")]
		[Required]
		[Display(Name = "Health Insurance Plan")]
		public int HealthInsurancePlanFK {
			get { return this.B; }
			set { this.B = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int B;
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Participating Hospital")]
		public int ParticipatingHospitalFK {
			get { return this.C; }
			set { this.C = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int C;
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		[Display(Name = "Start Date")]
		public DateTime StartDate {
			get { return this.D; }
			set { this.D = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime D;
		
		/// <summary>
		/// Null means the row has no stop date, and the serializer then writes an empty StopDate
		/// value.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Stop Date")]
		public DateTime? StopDate {
			get { return this.E; }
			set { this.E = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? E;
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy {
			get { return this.F; }
			set { this.F = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? F;

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn {
			get { return this.G; }
			set { this.G = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? G;
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy {
			get { return this.H; }
			set { this.H = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? H;

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn {
			get { return this.I; }
			set { this.I = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? I;

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted {
			get { return this.J; }
			set { this.J = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool J;
		
		/// <summary>
		/// Rendered as a hidden form input, so the value read with the row is posted back on an
		/// edit.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInputAttribute()]
		public long SysRowVersion {
			get { return this.K; }
			set { this.K = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long K;
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef {
			get { return this.L; }
			set { this.L = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string L;

		// Model data
		public string _ModelName { get { return "HealthInsuranceHospital"; } }
		public string _TableName { get { return "tbHealthInsuranceHospital"; } }
		public string _SelectSQL { get { return "SELECT [EntryID] [EntryID] FROM [tbHealthInsuranceHospital]"; } }

		// Output
		public override string ToString()
        {
            // Takes the text without parent expansion: every &' becomes %26, ?' becomes ?, and the
            // remaining quotes are dropped. For EntryID 5 and HealthInsurancePlanFK 3, the text
            // starting ?'id':'5'&'parentid':'3' becomes ?id:5%26parentid:3.
            return this.ToStringUrlParameters().Replace("&'", "%26").Replace("?'", "?").Replace("'", "");
        }
		public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so each set key embeds the parent's own parameter
            // string and may load that parent through DTO. Unlike ToString, it keeps most quotes
            // and doubles some: ?'id':'5' first becomes ?id':'5' and then ?id':''5'.
            return this.ToStringUrlParameters(withParents).Replace("&'", "%26").Replace("?'", "?").Replace(",:,", ",'':,").Replace(",,'", ",'''").Replace(":'", ":''");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes each entry as 'name':'value' joined by &, starting with ? and ending with a
            // trailing &. Nulls and an empty SysRef are written as empty values, but a foreign key
            // below 1 leaves its entry out entirely. Both keys use the name parentid, or
            // parentstring when withParents is true, which nests the parent's string recursively.
            // Dates and booleans use the current culture's ToString, and SysRef is inserted as it
            // stands.
            return "?" + "" + (EntryID >= 1 ? "'id':'" + EntryID.ToString() + "'" : "'EntryID':''") + (HealthInsurancePlanFK >= 1 ? "&" + (!withParents ? "'parentid':'" + HealthInsurancePlanFK.ToString() + "'" : "'parentstring':'" + HealthInsurancePlanHealthInsurancePlanFK.ToStringUrlParameters(withParents) + "'") : "") + (ParticipatingHospitalFK >= 1 ? "&" + (!withParents ? "'parentid':'" + ParticipatingHospitalFK.ToString() + "'" : "'parentstring':'" + CorporateParticipatingHospitalFK.ToStringUrlParameters(withParents) + "'") : "") + "&" + "'StartDate':'" + StartDate.ToString() + "'" + "&" + (!StopDate.HasValue ? "'StopDate':''" : "'StopDate':'" + StopDate.ToString() + "'") + "&" + (!CreatedBy.HasValue ? "'CreatedBy':''" : "'CreatedBy':'" + CreatedBy.ToString() + "'") + "&" + (!CreatedOn.HasValue ? "'CreatedOn':''" : "'CreatedOn':'" + CreatedOn.ToString() + "'") + "&" + (!UpdatedBy.HasValue ? "'UpdatedBy':''" : "'UpdatedBy':'" + UpdatedBy.ToString() + "'") + "&" + (!UpdatedOn.HasValue ? "'UpdatedOn':''" : "'UpdatedOn':'" + UpdatedOn.ToString() + "'") + "&" + "'IsDeleted':'" + IsDeleted.ToString() + "'" + "&" + "'SysRowVersion':'" + SysRowVersion.ToString() + "'" + "&" + (string.IsNullOrEmpty(SysRef) ? "'SysRef':''" : "'SysRef':'" + SysRef + "'") + "&" + "";
        }
        public string ToStringUrl()
        {
            // Removes every ?, & and quote, including any inside SysRef, so
            // ?'id':'5'&'parentid':'3' becomes id:5parentid:3.
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'", "");
        }

		// Foreign keys
		[InverseProperty("HealthInsuranceHospitalHealthInsurancePlanFKs")]
		[ForeignKey("HealthInsurancePlanFK")]
        public virtual HealthInsurancePlan HealthInsurancePlanHealthInsurancePlanFK
        {
			// Returns null without a lookup when the key is below 1. The first row found is cached
			// in M and returned on later calls without rechecking the key. If no row is found, M
			// stays null and the lookup repeats on the next access.
			get {
				if (HealthInsurancePlanFK < 1) return null;
				if (this.M == null)
    	   			this.M = DTO.HealthInsurancePlan_X("first/EntryID/" + HealthInsurancePlanFK.ToString()).FirstOrDefault();
    	   		
				return this.M;
			}
        }
		private HealthInsurancePlan M;

		[InverseProperty("HealthInsuranceHospitalParticipatingHospitalFKs")]
		[ForeignKey("ParticipatingHospitalFK")]
        public virtual Corporate CorporateParticipatingHospitalFK
        {
			// Same lazy lookup as the plan parent, against Corporate rows by
			// ParticipatingHospitalFK, cached in N.
			get {
				if (ParticipatingHospitalFK < 1) return null;
				if (this.N == null)
    	   			this.N = DTO.Corporate_X("first/EntryID/" + ParticipatingHospitalFK.ToString()).FirstOrDefault();
    	   		
				return this.N;
			}
        }
		private Corporate N;

		// SP TO USE
		private static string O = "Sys_Select";
		/// <summary>
		/// Static, so setting it changes the procedure for every later call to ALL and the Row
		/// builders in the process. The getter is private, so the value can only be read inside
		/// this class.
		/// </summary>
		public static string SysDataSP { private get { return O; } set { O = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Produces exec [procedure] '<user>','<session>','Health Insurance Hospital', then
            // valNull's output for search, then the page number and page size as quoted
            // invariant-culture text. With the defaults, the text ends ,'1','25'. Empty text is
            // passed as the fallback for both session lookups.
            return "exec [" + SysDataSP + "] '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "','" + "Health Insurance Hospital" + "'," + ("" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "'" + ",'" + pageSize.ToString(CultureInfo.InvariantCulture) + "'");
        }
        public static string RowFirst(int id, string search = "")
        {
            // Given the same id and search, RowFirst, RowLast, RowPrevious and RowNext produce
            // identical text, with the id quoted in invariant culture after the search value.
            return "exec [" + SysDataSP + "] '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "','" + "Health Insurance Hospital" + "'," + ("" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'");
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "','" + "Health Insurance Hospital" + "'," + ("" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'");
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "','" + "Health Insurance Hospital" + "'," + ("" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'");
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "','" + "Health Insurance Hospital" + "'," + ("" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'");
        }
    }
}
