/*
 * MaintenanceSchedule maps one row of tbMaintenanceSchedule, keeping each column in a private
 * backing field behind a plain property. Its parent getters load the goods received note,
 * maintenance type, frequency and preferred provider rows through DTO lookups on first read and
 * cache them. ToStringUrlParameters builds a parameter string in which most pairs end in ";", and
 * ToString, ToStringJson and ToStringUrl reshape it. Maintenance loads this type as its schedule
 * parent and, when it includes parents, nests this string inside its own. The static ALL and Row*
 * methods build paging query strings from the shared SysDataSP name and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Bound to dbo.tbMaintenanceSchedule, the same table that _SelectSQL and Maintenance's
	/// schedule lookup query.
	/// </summary>
	[Table("tbMaintenanceSchedule", Schema = "dbo")]
	public class MaintenanceSchedule
	{
		public MaintenanceSchedule()
		{
		}

		/*child parents - begin */
		private GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK; // parent
		/// <summary>
		/// Parent caches. Each is null until its first successful lookup and is not reset when its
		/// key changes.
		/// </summary>
		private MaintenanceType _MaintenanceTypeMaintenanceTypeFK; // parent
		private Frequency _FrequencyMaintenanceFrequencyFK; // parent
		private Customer _CustomerPreferredMaintenanceProvider; // parent
													/*child parents - end */

		/*primary key - begin */
		int _EntryID,_GoodsReceivedNotesFK, _MaintenanceTypeFK, _MaintenanceFrequencyFK;
		/// <summary>
		/// Nullable fields start null and the ints start at 0. The parameter builder and parent
		/// getters treat both as unset.
		/// </summary>
		DateTime? _MaintenanceStartDate, _WarrantyStartDate, _WarrantyEndDate, _CreatedOn, _UpdatedOn;
		int? _PreferredMaintenanceProvider, _CreatedBy, _UpdatedBy;
		string _Notes, _SysRef;
		bool _IsDeleted=false;
		long _SysRowVersion;

	
		/// <summary>
		/// Database identity value. It is 0 on a new object, and ToStringUrlParameters then omits
		/// it.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}


		/*fields */
			[Required]
			[ForeignKey("GoodsReceivedNotesGoodsReceivedNotesFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "Goods Received Notes")]
			public int GoodsReceivedNotesFK
			{
				get { return _GoodsReceivedNotesFK; }
				set { _GoodsReceivedNotesFK = value; }
			}

			/// <summary>
			/// For MaintenanceTypeFK and MaintenanceFrequencyFK, keys below 1 count as no parent in
			/// the getters and the parameter builder.
			/// </summary>
			[Required]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "Maintenance Type")]
			public int MaintenanceTypeFK
			{
				get { return _MaintenanceTypeFK; }
				set { _MaintenanceTypeFK = value; }
			}

			[Required]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "Maintenance Frequency")]
			public int MaintenanceFrequencyFK
			{
				get { return _MaintenanceFrequencyFK; }
				set { _MaintenanceFrequencyFK = value; }
			}

			/// <summary>
			/// Optional key into tbCustomer. Unlike the int keys, it is tested for null rather than
			/// for values below 1, so a stored 0 is still written and looked up.
			/// </summary>
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "Preferred Maintenance Provider")]
			public int? PreferredMaintenanceProvider
			{
				get { return _PreferredMaintenanceProvider; }
				set { _PreferredMaintenanceProvider = value; }
			}

			/// <summary>
			/// Displayed as dd-MMM-yyyy, but the parameter builder writes the current culture's
			/// default date text.
			/// </summary>
			[Display(Name = "Maintenance Start Date")]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
            public DateTime? MaintenanceStartDate
			{
				get { return _MaintenanceStartDate; }
				set { _MaintenanceStartDate = value; }
			}

            [Display(Name = "Warranty Start Date")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? WarrantyStartDate
			{
				get { return _WarrantyStartDate; }
				set { _WarrantyStartDate = value; }
			}

            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
            [Display(Name = "Warranty End Date")]
            public DateTime? WarrantyEndDate
			{
				get { return _WarrantyEndDate; }
				set { _WarrantyEndDate = value; }
			}

			[MaxLength(250)]
            [DataType(DataType.MultilineText)]
            [Display(Name = "Notes")]
			public string Notes
			{
				get { return _Notes; }
				set { _Notes = value; }
			}

			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "Created By")]
			public int? CreatedBy
			{
				get { return _CreatedBy; }
				set { _CreatedBy = value; }
			}

			[Display(Name = "Created On")]
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? CreatedOn
			{
				get { return _CreatedOn; }
				set { _CreatedOn = value; }
			}

			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "Updated By")]
			public int? UpdatedBy
			{
				get { return _UpdatedBy; }
				set { _UpdatedBy = value; }
			}

			[DataType(DataType.Date)]
			[Display(Name = "Updated On")]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? UpdatedOn
			{
				get { return _UpdatedOn; }
				set { _UpdatedOn = value; }
			}

			/// <summary>
			/// Always written to the parameter string. It is the only pair without a trailing ";".
			/// </summary>
			[Required]
			[Display(Name = "Deleted?")]
			public bool IsDeleted
			{
				get { return _IsDeleted; }
				set { _IsDeleted = value; }
			}

			/// <summary>
			/// Hidden in edit forms so it round-trips through a post-back. It is always written,
			/// even when 0.
			/// </summary>
			[HiddenInput]
			[Display(Name = "Sys Row Version")]
			public long SysRowVersion
			{
				get { return _SysRowVersion; }
				set { _SysRowVersion = value; }
			}

			[Display(Name = "Sys Ref")]
			[MaxLength(150)]
			public string SysRef
			{
				get { return _SysRef; }
				set { _SysRef = value; }
			}
	
		/*primary key - end */

		/*properties - begin */
		public string _ModelName
		{
			get { return "maintenanceschedule"; } // MUST be lowercase
		}

		public string _TableName
		{
			get { return "tbmaintenanceschedule"; } // MUST be lowercase
		}

		/// <summary>
		/// Returns only tbMaintenanceSchedule columns. The LEFT OUTER JOINs to four parent tables
		/// keep rows whose parents are missing.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				string _SQL = " ";
				_SQL += " SELECT ";
				_SQL += " tbMaintenanceSchedule.* ";
				_SQL += " FROM tbMaintenanceSchedule ";
				_SQL += " LEFT OUTER JOIN tbGoodsReceivedNotes ON (tbMaintenanceSchedule.GoodsReceivedNotesFK = tbGoodsReceivedNotes.EntryID) ";
				_SQL += " LEFT OUTER JOIN tbMaintenanceType ON (tbMaintenanceSchedule.MaintenanceTypeFK = tbMaintenanceType.EntryID) ";
				_SQL += " LEFT OUTER JOIN tbFrequency ON (tbMaintenanceSchedule.MaintenanceFrequencyFK = tbFrequency.EntryID) ";
				_SQL += " LEFT OUTER JOIN tbCustomer ON (tbMaintenanceSchedule.PreferredMaintenanceProvider = tbCustomer.EntryID) ";

				return _SQL;
			}
		}
		/*properties - end */
		public override string ToString()
		{
			// Example: EntryID 7 alone gives "|EntryID=7|IsDeleted=False|SysRowVersion=0".
			// Removing ";" matters here because every pair except IsDeleted ends with one.
			return ToStringUrlParameters().Replace("?", "").Replace("&", "|").Replace(";", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString and Maintenance.ToStringJson, this keeps the ";" terminators, so the
			// EntryID 7 example becomes "|EntryID=7;|IsDeleted=False|SysRowVersion=0;".
			// Backslashes are doubled before quotes are escaped, so the added escapes are not
			// doubled again.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "|").Replace("\\", "\\\\").Replace("'", "\'").Replace("\"", "\\\"");
		}

		/// <summary>
		/// Each set field adds "&amp;Name=value;". With withParents, the parent's own string,
		/// starting with "?" and holding its own "&amp;" pairs, takes the place of the key,
		/// followed by ";". Example: "?&amp;EntryID=7;&amp;IsDeleted=False&amp;SysRowVersion=0;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			String s = "?";
			s += EntryID < 1 ? "" : "&EntryID=" + (EntryID).ToString() + ";";
			s += GoodsReceivedNotesFK < 1 ? "" : withParents ? "&GoodsReceivedNotesFK=" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + ";" : "&GoodsReceivedNotesFK=" + GoodsReceivedNotesFK.ToString() + ";";
			s += MaintenanceTypeFK < 1 ? "" : withParents ? "&MaintenanceTypeFK=" + MaintenanceTypeMaintenanceTypeFK.ToStringUrlParameters(withParents) + ";" : "&MaintenanceTypeFK=" + MaintenanceTypeFK.ToString() + ";";
			s += MaintenanceFrequencyFK < 1 ? "" : withParents ? "&MaintenanceFrequencyFK=" + FrequencyMaintenanceFrequencyFK.ToStringUrlParameters(withParents) + ";" : "&MaintenanceFrequencyFK=" + MaintenanceFrequencyFK.ToString() + ";";
			// The provider parent is included whenever the key has a value. With withParents,
			// CustomerPreferredMaintenanceProvider must therefore return a row for it.
			s += !PreferredMaintenanceProvider.HasValue ? "" : withParents ? "&PreferredMaintenanceProvider=" + CustomerPreferredMaintenanceProvider.ToStringUrlParameters(withParents) + ";" : "&PreferredMaintenanceProvider=" + PreferredMaintenanceProvider.ToString() + ";";
			s += !MaintenanceStartDate.HasValue ? "" : "&MaintenanceStartDate=" + MaintenanceStartDate.ToString() + ";";
			s += !WarrantyStartDate.HasValue ? "" : "&WarrantyStartDate=" + WarrantyStartDate.ToString() + ";";
			s += !WarrantyEndDate.HasValue ? "" : "&WarrantyEndDate=" + WarrantyEndDate.ToString() + ";";
			s += string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + ";";
			s += !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + ";";
			s += !CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + ";";
			s += !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + ";";
			s += !UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + ";";
			s += "&IsDeleted=" + IsDeleted.ToString();
			s += "&SysRowVersion=" + SysRowVersion.ToString() + ";";
			s += string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + ";";

			return s;
		}

		public string ToStringUrl()
		{
			// Drops "?" and ";" but keeps "&". The EntryID 7 example becomes
			// "&EntryID=7&IsDeleted=False&SysRowVersion=0".
			return ToStringUrlParameters().Replace("?", "").Replace(";", "");
		}


		/*parents - begin */
		[ForeignKey("GoodsReceivedNotesFK")]
		[InverseProperty("MaintenanceScheduleGoodsReceivedNotesFKs")]
		public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
		{
			get
			{
				// Keys below 1 return null with no query. Otherwise the getter queries once and
				// caches. A missing row leaves the cache null, so the next read queries again.
				if (GoodsReceivedNotesFK < 1) return null;
				if (_GoodsReceivedNotesGoodsReceivedNotesFK == null) _GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID = " + GoodsReceivedNotesFK).FirstOrDefault();
				return _GoodsReceivedNotesGoodsReceivedNotesFK;
			}
		}

		[ForeignKey("MaintenanceTypeFK")]
		[InverseProperty("MaintenanceScheduleMaintenanceTypeFKs")]
		public virtual MaintenanceType MaintenanceTypeMaintenanceTypeFK
		{
			get
			{
				if (MaintenanceTypeFK < 1) return null;
				if (_MaintenanceTypeMaintenanceTypeFK == null) _MaintenanceTypeMaintenanceTypeFK = DTO.MaintenanceType_X("SELECT * FROM tbMaintenanceType WHERE EntryID = " + MaintenanceTypeFK).FirstOrDefault();
				return _MaintenanceTypeMaintenanceTypeFK;
			}
		}

		[ForeignKey("MaintenanceFrequencyFK")]
        [InverseProperty("MaintenanceScheduleMaintenanceFrequencyFKs")]
        public virtual Frequency FrequencyMaintenanceFrequencyFK
		{
			get
			{
				if (MaintenanceFrequencyFK < 1) return null;
				if (_FrequencyMaintenanceFrequencyFK == null) _FrequencyMaintenanceFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + MaintenanceFrequencyFK).FirstOrDefault();
				return _FrequencyMaintenanceFrequencyFK;
			}
		}

		[ForeignKey("PreferredMaintenanceProvider")]
        [InverseProperty("MaintenanceSchedulePreferredMaintenanceProviders")]
        public virtual Customer CustomerPreferredMaintenanceProvider
		{
			get
			{
				// Uses a null check instead of a below-1 test, so a key of 0 still runs the query
				// with EntryID = 0.
				if (PreferredMaintenanceProvider==null) return null;
				if (_CustomerPreferredMaintenanceProvider == null) _CustomerPreferredMaintenanceProvider = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + PreferredMaintenanceProvider).FirstOrDefault();
				return _CustomerPreferredMaintenanceProvider;
			}
		}
	/*parents - end */
		/*search - begin - used only by List in Controller - normal search is not affected*/
		static string _SysDataSP = "GetMaintenanceSchedule";
		/// <summary>
		/// Static and shared across every instance and request in the process. Outside code can set
		/// it, but only this class reads it.
		/// </summary>
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
	        // Uses Uri.EscapeDataString, so a space in the search text becomes %20 here but + in
	        // Maintenance.ALL. With the default search, "a b" gives "&s=a%20b&p=1&z=25" at the
	        // end.
	        return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&p=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&z=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
	        // Uses the same prefix as ALL without paging. The final key carries the id; for
	        // example, RowNext(12) ends with "&rn=12".
	        return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&rf=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
	        return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&rl=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
	        return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&rp=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
	        return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&rn=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/*search - end*/
	}
}
