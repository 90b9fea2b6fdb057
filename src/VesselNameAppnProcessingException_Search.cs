using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	public partial class VesselNameAppnProcessingException_Search
	{
		#region "Persisted properties"

		int? _EntryID_1;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Common.IsRequired("EntryID_1 is required")]
		[Display(Name="EntryID_1")]
		public int? EntryID_1 { get { return this._EntryID_1; } set { this._EntryID_1 = value; } }
		#endif

		int? _VesselNameAppnExceptions_2;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Common.IsRequired("EntryID_2 is required")]
		[Display(Name="EntryID_2")]
		public int? EntryID_2 { get { return this._VesselNameAppnExceptions_2; } set { this._VesselNameAppnExceptions_2 = value; } }
		#endif

		int? _VesselNameAppn_FK_1;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Common.IsRequired("VesselNameAppnFK_1 is required")]
		[Display(Name="VesselNameAppnFK_1")]
		public int? VesselNameAppnFK_1 { get { return this._VesselNameAppn_FK_1; } set { this._VesselNameAppn_FK_1 = value; } }
		#endif

		int? _VesselNameAppn_FK_2;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Common.IsRequired("VesselNameAppnFK_2 is required")]
		[Display(Name="VesselNameAppnFK_2")]
		public int? VesselNameAppnFK_2 { get { return this._VesselNameAppn_FK_2; } set { this._VesselNameAppn_FK_2 = value; } }
		#endif

		int? _ExceptionType_FK_1;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Common.IsRequired("ExceptionTypeFK_1 is required")]
		[Display(Name="ExceptionTypeFK_1")]
		public int? ExceptionTypeFK_1 { get { return this._ExceptionType_FK_1; } set { this._ExceptionType_FK_1 = value; } }
		#endif

		int? _ExceptionType_FK_2;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Common.IsRequired("ExceptionTypeFK_2 is required")]
		[Display(Name="ExceptionTypeFK_2")]
		public int? ExceptionTypeFK_2 { get { return this._ExceptionType_FK_2; } set { this._ExceptionType_FK_2 = value; } }
		#endif

		DateTime? _DateRaised_1;
		[Common.IsRequired("DateRaised_1 is required")]
		[Display(Name="DateRaised_1")]
		public DateTime? DateRaised_1 { get { return this._DateRaised_1; } set { this._DateRaised_1 = value; } }

		DateTime? _DateRaised_2;
		[Common.IsRequired("DateRaised_2 is required")]
		[Display(Name="DateRaised_2")]
		public DateTime? DateRaised_2 { get { return this._DateRaised_2; } set { this._DateRaised_2 = value; } }

		DateTime? _DateResolved_1;
		[Common.IsRequired("DateResolved_1 is required")]
		[Display(Name="DateResolved_1")]
		public DateTime? DateResolved_1 { get { return this._DateResolved_1; } set { this._DateResolved_1 = value; } }

		DateTime? _DateResolved_2;
		[Common.IsRequired("DateResolved_2 is required")]
		[Display(Name="DateResolved_2")]
		public DateTime? DateResolved_2 { get { return this._DateResolved_2; } set { this._DateResolved_2 = value; } }

		string _ExceptionNotes_1;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Display(Name="ExceptionNotes_1")]
		public string ExceptionNotes_1 { get { return this._ExceptionNotes_1; } set { this._ExceptionNotes_1 = value; } }
		#endif

		string _ResolutionNotes_1;
		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		[Display(Name="ResolutionNotes_1")]
		public string ResolutionNotes_1 { get { return this._ResolutionNotes_1; } set { this._ResolutionNotes_1 = value; } }
		#endif

		#endregion "Persisted properties"


		#region "Standard Code"


		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "sputilGlobalEXTENDED";
		#endif


		#if REPEAT // built in VesselNameAppnProcessingException_Search.Criteria.cs
		public string Search() { return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
						+ (this.EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") 
						+ (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) 
						+ (!this.VesselNameAppnFK_1.HasValue ? "" : ", @VesselNameAppnFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.VesselNameAppnFK_1.ToString(), true)) 
						+ (!this.VesselNameAppnFK_2.HasValue ? "" : ", @VesselNameAppnFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.VesselNameAppnFK_2.ToString(), true)) 
						+ (!this.ExceptionTypeFK_1.HasValue ? "" : ", @ExceptionTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExceptionTypeFK_1.ToString(), true)) 
						+ (!this.ExceptionTypeFK_2.HasValue ? "" : ", @ExceptionTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExceptionTypeFK_2.ToString(), true)) 
						+ (!this.DateRaised_1.HasValue ? "" : ", @DateRaised_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRaised_1))) 
						+ (!this.DateRaised_2.HasValue ? "" : ", @DateRaised_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRaised_2))) 
						+ (!this.DateResolved_1.HasValue ? "" : ", @DateResolved_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateResolved_1))) 
						+ (!this.DateResolved_2.HasValue ? "" : ", @DateResolved_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateResolved_2))) 
						+ (this.ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExceptionNotes_1, false))
						+ (this.ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ResolutionNotes_1, false)) ; }
		#endif


		#endregion "Standard Code"
	}
}
