using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PlotEncumberance.Mapped.cs
    [Table("tbPlotEncumberance", Schema = "dbo")]
    #endif
	public partial class PlotEncumberance
    {
		static string siteLV = "";

		#if REPEAT // built in PlotEncumberance.Mapped.cs
		public string _ModelName { get { return "PlotEncumberance"; } }
		public string _TableName { get { return "tbPlotEncumberance"; } }
		public string _SelectSQL { get { return "tbPlotEncumberance_Select"; } }
		#endif

		#region Class data members and properties
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int EntryID {get; set;} = -1;
		#endif
		
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int PlotFK {get; set;} = -1;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int ChargeTypeFK {get; set;} = -1;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime ChargedDate {get; set;} = DateTime.Now;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? ExpiryDate {get; set;} = null;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime DateSubmitted {get; set;} = DateTime.Now;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? DateCompleted {get; set;} = null;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Notes {get; set;}
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? BillDetailsFK {get; set;} = -1;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int Applicant {get; set;} = -1;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? CreatedBy {get; set;} = -1;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? CreatedOn {get; set;} = null;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? UpdatedBy {get; set;} = -1;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? UpdatedOn {get; set;} = null;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool IsDeleted {get; set;} = false;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public long SysRowVersion {get; set;} = -1;
		#endif
	
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string SysRef {get; set;}
		#endif
		#endregion
	
        #region Parents ...
		Plot _PlotPlotFK;
		[ForeignKey("PlotFK")]
		[InverseProperty("PlotEncumberancePlotFKs")]
		public virtual Plot PlotPlotFK
		{
			get
			{
				// Only ids of 1 or more are looked up; the first successful lookup is cached in
				// the field and never refreshed when PlotFK changes later. Indexing [0] throws if
				// the query returns no row.
				if(PlotFK < 1) { return null; }
		
				// The id is concatenated into the where clause as an int, so only digits and a
				// minus sign can appear in it.
				return _PlotPlotFK ?? (_PlotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID = " + PlotFK).FirstOrDefault());
			}
		}
		
		ChargeType _ChargeTypeChargeTypeFK;
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[ForeignKey("ChargeTypeFK")]
		[InverseProperty("PlotEncumberanceChargeTypeFKs")]
		public virtual ChargeType ChargeTypeChargeTypeFK
		{
			get
			{
				if(ChargeTypeFK < 1) { return null; }
		
				return _ChargeTypeChargeTypeFK ?? (_ChargeTypeChargeTypeFK = DTO.ChargeType_X("SELECT * FROM tbChargeType WHERE EntryID = " + ChargeTypeFK).FirstOrDefault());
			}
		}
		#endif
		
		BillDetails _BillDetailsBillDetailsFK;
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("PlotEncumberanceBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
				// Unlike the other parents, this checks only HasValue, so the default of -1 still
				// triggers a lookup for "EntryID = -1", and [0] throws if that returns no row.
				if(!BillDetailsFK.HasValue) { return null; }
		
				return _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());
			}
		}
		#endif
		
		Customer _CustomerApplicant;
		#if REPEAT // built in PlotEncumberance.Mapped.cs
		[ForeignKey("Applicant")]
		[InverseProperty("PlotEncumberanceApplicants")]
		public virtual Customer CustomerApplicant
		{
			get
			{
				if(Applicant < 1) { return null; }
		
				return _CustomerApplicant ?? (_CustomerApplicant = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + Applicant).FirstOrDefault());
			}
		}
		#endif
		
        #endregion

        #region Children ...
        
#if REPEAT // built in PlotEncumberance.Mapped.cs
		public virtual async Task<ICollection<PlotEncumberanceAttachment>> PlotEncumberanceAttachmentPlotEncumberanceFKs(string sqlFilter = "")
		{
			// siteLV is static, so this write is shared by every instance and request; it is
			// cleared before each call and the same value is passed on to the children below.
			siteLV = "";
	
			// API Call ...
			var response = await Utils.RunAsyncGet(siteLV, $@"SysDataSP/PlotEncumberanceAttachment_Search?EntryID=-1&PlotEncumberanceFK={EntryID}" + sqlFilter
				, MITEZABuilderExtensions.SessionUserEntryID(), MITEZABuilderExtensions.SessionSessionID());
	
			object remainder = null;
			// If the response contains an error ... return null and append error info ...
			if(!response.IsSuccessStatusCode) { MyWebException.Throw(response); }
	
			// Get the response content ...
			var stringData = response.Content.ReadAsStringAsync().Result.ToString();
			// remainder receives whatever MyDeserializeObject gives back besides the collection
			// and is not used here.
			var data = stringData.MyDeserializeObject<ICollection<PlotEncumberanceAttachment>>(out remainder);
	
			// Sets the same language variable on children ...
			if(data != null) { Utils.SetChangeSiteLVValue(data, siteLV); }
	
			// May be null when deserialization gives no collection; callers must handle null as
			// well as an empty list.
			return data;
		}
#endif

#if REPEAT // built in PlotEncumberance.Mapped.cs
		public virtual async Task<ICollection<PlotEncumberanceDetails>> PlotEncumberanceDetailsPlotEncumberanceFKs(string sqlFilter = "")
		{
			siteLV = "";
	
			// API Call ...
			var response = await Utils.RunAsyncGet(siteLV, $@"SysDataSP/PlotEncumberanceDetails_Search?EntryID=-1&PlotEncumberanceFK={EntryID}" + sqlFilter
				, MITEZABuilderExtensions.SessionUserEntryID(), MITEZABuilderExtensions.SessionSessionID());
	
			object remainder = null;
			// If the response contains an error ... return null and append error info ...
			if(!response.IsSuccessStatusCode) { MyWebException.Throw(response); }
	
			// Get the response content ...
			var stringData = response.Content.ReadAsStringAsync().Result.ToString();
			var data = stringData.MyDeserializeObject<ICollection<PlotEncumberanceDetails>>(out remainder);
	
			// Sets the same language variable on children ...
			if(data != null) { Utils.SetChangeSiteLVValue(data, siteLV); }
	
			return data;
		}
#endif

#if REPEAT // built in PlotEncumberance.Mapped.cs
		public virtual async Task<ICollection<PlotEncumberanceProcessing>> PlotEncumberanceProcessingPlotEncumberanceFKs(string sqlFilter = "")
		{
			siteLV = "";
	
			// API Call ...
			var response = await Utils.RunAsyncGet(siteLV, $@"SysDataSP/PlotEncumberanceProcessing_Search?EntryID=-1&PlotEncumberanceFK={EntryID}" + sqlFilter
				, MITEZABuilderExtensions.SessionUserEntryID(), MITEZABuilderExtensions.SessionSessionID());
	
			object remainder = null;
			// If the response contains an error ... return null and append error info ...
			if(!response.IsSuccessStatusCode) { MyWebException.Throw(response); }
	
			// Get the response content ...
			var stringData = response.Content.ReadAsStringAsync().Result.ToString();
			var data = stringData.MyDeserializeObject<ICollection<PlotEncumberanceProcessing>>(out remainder);
	
			// Sets the same language variable on children ...
			if(data != null) { Utils.SetChangeSiteLVValue(data, siteLV); }
	
			return data;
		}
#endif

#if REPEAT // built in PlotEncumberance.Mapped.cs
		public virtual async Task<ICollection<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingExceptionPlotEncumberanceFKs(string sqlFilter = "")
		{
			siteLV = "";
	
			// API Call ...
			var response = await Utils.RunAsyncGet(siteLV, $@"SysDataSP/PlotEncumberanceProcessingException_Search?EntryID=-1&PlotEncumberanceFK={EntryID}" + sqlFilter
				, MITEZABuilderExtensions.SessionUserEntryID(), MITEZABuilderExtensions.SessionSessionID());
	
			object remainder = null;
			// If the response contains an error ... return null and append error info ...
			if(!response.IsSuccessStatusCode) { MyWebException.Throw(response); }
	
			// Get the response content ...
			var stringData = response.Content.ReadAsStringAsync().Result.ToString();
			var data = stringData.MyDeserializeObject<ICollection<PlotEncumberanceProcessingException>>(out remainder);
	
			// Sets the same language variable on children ...
			if(data != null) { Utils.SetChangeSiteLVValue(data, siteLV); }
	
			return data;
		}
#endif

        #endregion

		#region Other Functions ...
		public override string ToString()
		{
			// Characters are swapped one for one: "?EntryID=5&X=X" becomes "{EntryID:5}X:X". Any
			// "?", "&" or "=" inside Notes or SysRef is swapped the same way.
			return ToStringUrlParameters().Replace("?", "{").Replace("&", "}").Replace("=", ":");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Parameters default to true here but to false in ToStringUrlParameters, so this form
			// loads every parent. Any "False" or "True" inside text values is lowercased too.
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}")
												.Replace("'", "\"").Replace("False", "false").Replace("True", "true");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Every pair ends with "&", so the trailing "X=X" closes the string without a dangling
			// separator. With withParents true each parent is read through its lazy property,
			// which costs a remote lookup per parent and recurses into that parent's own
			// parameters.
			return "?"
				+ (EntryID < 1 ? "EntryID=-1&" : "EntryID=" + EntryID.ToString() + "&")
				+ (PlotFK < 1 ? "" : withParents ? "Plot=" + PlotPlotFK.ToStringUrlParameters(withParents) + "&" : "PlotFK=" + PlotFK.ToString() + "&")
				+ (ChargeTypeFK < 1 ? "" : withParents ? "ChargeType=" + ChargeTypeChargeTypeFK.ToStringUrlParameters(withParents) + "&" : "ChargeTypeFK=" + ChargeTypeFK.ToString() + "&")
				+ "ChargedDate=" + ChargedDate.ToString() + "&"
				+ (!ExpiryDate.HasValue ? "" : "ExpiryDate=" + ExpiryDate.ToString() + "&")
				+ "DateSubmitted=" + DateSubmitted.ToString() + "&"
				+ (!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted.ToString() + "&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (!BillDetailsFK.HasValue ? "" : withParents ? "BillDetails=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&")
				+ (Applicant < 1 ? "" : withParents ? "Customer=" + CustomerApplicant.ToStringUrlParameters(withParents) + "&" : "Applicant=" + Applicant.ToString() + "&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "X=X";
		}

		public string ToStringUrl()
		{
			// Removing "X=X" leaves the "&" of the last real pair at the end, e.g.
			// "EntryID=5&IsDeleted=False&SysRowVersion=-1&".
			return ToStringUrlParameters().Replace("?", "")
										  .Replace("X=X", "")
										  .Replace("&", "&");
		}
		#endregion

		#region Relational Methods ...
		/// <summary>
		/// pageNo and pageSize are formatted with the invariant culture so the numbers never take
		/// culture-specific digits or separators. The session user id and session id are sent with
		/// every query.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"{SysDataSP}/PlotEncumberance_Search?"
                           + @"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
                           + @"&SessionUser=" + Utils.GetSessionValue(Sessions.SessionID, "") 
						   + @"&SearchText=" + HttpUtility.UrlEncode(Utils.valNull(search))
						   + @"&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
						   + @"&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

		}

		/// <summary>
		/// A positive RowData value is sent for first and next; the negative form is used for last
		/// and previous. The sign is the only difference between these two pairs here.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $@"{SysDataSP}/PlotEncumberance_Search?"
                           + @"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
                           + @"&SessionUser=" + Utils.GetSessionValue(Sessions.SessionID, "") 
						   + @"&SearchText=" + HttpUtility.UrlEncode(Utils.valNull(search))
						   + @"&RowData=" + id.ToString(CultureInfo.InvariantCulture);

		}

		public static string RowLast(int id, string search = "")
		{
			return $@"{SysDataSP}/PlotEncumberance_Search?"
                           + @"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
                           + @"&SessionUser=" + Utils.GetSessionValue(Sessions.SessionID, "") 
						   + @"&SearchText=" + HttpUtility.UrlEncode(Utils.valNull(search))
						   + @"&RowData=-" + id.ToString(CultureInfo.InvariantCulture);

		}

		public static string RowPrevious(int id, string search = "")
		{
			return $@"{SysDataSP}/PlotEncumberance_Search?"
                           + @"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
                           + @"&SessionUser=" + Utils.GetSessionValue(Sessions.SessionID, "") 
						   + @"&SearchText=" + HttpUtility.UrlEncode(Utils.valNull(search))
						   + @"&RowData=-" + id.ToString(CultureInfo.InvariantCulture);

		}

		public static string RowNext(int id, string search = "")
		{
			return $@"{SysDataSP}/PlotEncumberance_Search?"
                           + @"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
                           + @"&SessionUser=" + Utils.GetSessionValue(Sessions.SessionID, "") 
						   + @"&SearchText=" + HttpUtility.UrlEncode(Utils.valNull(search))
						   + @"&RowData=" + id.ToString(CultureInfo.InvariantCulture);

		}
		#endregion

	}


    public partial class PlotEncumberance_Search
    {
		/// <summary>
		/// Unlike the main class, siteLV here is an instance field and is not read by Search.
		/// </summary>
		string siteLV = "";

		#region Class data members and Properties...
		/// <summary>
		/// Each field has a _1 and _2 pair; _1 goes out under the plain name and _2 under the name
		/// with "_2", presumably marking a range bound on the server. A null value leaves that
		/// parameter out entirely.
		/// </summary>
		#if REPEAT // built in PlotEncumberance_Search.cs
		public int? EntryID_1{get; set;} = null;
        public int? EntryID_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public int? PlotFK_1{get; set;} = null;
        public int? PlotFK_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public int? ChargeTypeFK_1{get; set;} = null;
        public int? ChargeTypeFK_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public DateTime? ChargedDate_1{get; set;} = null;
        public DateTime? ChargedDate_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public DateTime? ExpiryDate_1{get; set;} = null;
        public DateTime? ExpiryDate_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public DateTime? DateSubmitted_1{get; set;} = null;
        public DateTime? DateSubmitted_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public DateTime? DateCompleted_1{get; set;} = null;
        public DateTime? DateCompleted_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public string Notes_1{get; set;} = null;
        public string Notes_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public int? BillDetailsFK_1{get; set;} = null;
        public int? BillDetailsFK_2{get; set;} = null;
		#endif

		#if REPEAT // built in PlotEncumberance_Search.cs
		public int? Applicant_1{get; set;} = null;
        public int? Applicant_2{get; set;} = null;
		#endif

		#endregion

		/// <summary>
		/// Only non-null criteria are added, so an empty search object sends just the user and
		/// session values.
		/// </summary>
		public string Search()
        {
          return $@"{SysDataSP}/PlotEncumberance_Search?"
                           + @"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
                           + @"&SessionUser=" + Utils.GetSessionValue(Sessions.SessionID, "") 
                           + (EntryID_1 == null ?  "" : @"&EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) 
                           + (EntryID_2 == null ?  "" : @"&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) 

                           + (PlotFK_1 == null ?  "" : @"&PlotFK=" + Utils.valNull(PlotFK_1.ToString(), true)) 
                           + (PlotFK_2 == null ?  "" : @"&PlotFK_2=" + Utils.valNull(PlotFK_2.ToString(), true)) 

                           + (ChargeTypeFK_1 == null ?  "" : @"&ChargeTypeFK=" + Utils.valNull(ChargeTypeFK_1.ToString(), true)) 
                           + (ChargeTypeFK_2 == null ?  "" : @"&ChargeTypeFK_2=" + Utils.valNull(ChargeTypeFK_2.ToString(), true)) 

                           + (ChargedDate_1 == null ?  "" : @"&ChargedDate=" + Utils.valNull(Utils.ToDateString(ChargedDate_1))) 
                           + (ChargedDate_2 == null ?  "" : @"&ChargedDate_2=" + Utils.valNull(Utils.ToDateString(ChargedDate_2))) 

                           + (ExpiryDate_1 == null ?  "" : @"&ExpiryDate=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1))) 
                           + (ExpiryDate_2 == null ?  "" : @"&ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2))) 

                           + (DateSubmitted_1 == null ?  "" : @"&DateSubmitted=" + Utils.valNull(Utils.ToDateString(DateSubmitted_1))) 
                           + (DateSubmitted_2 == null ?  "" : @"&DateSubmitted_2=" + Utils.valNull(Utils.ToDateString(DateSubmitted_2))) 

                           + (DateCompleted_1 == null ?  "" : @"&DateCompleted=" + Utils.valNull(Utils.ToDateString(DateCompleted_1))) 
                           + (DateCompleted_2 == null ?  "" : @"&DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2))) 

                           + (Notes_1 == null ?  "" : @"&Notes=" + Utils.valNull(Notes_1, false)) 

                           + (BillDetailsFK_1 == null ?  "" : @"&BillDetailsFK=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) 
                           + (BillDetailsFK_2 == null ?  "" : @"&BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) 

                           + (Applicant_1 == null ?  "" : @"&Applicant=" + Utils.valNull(Applicant_1.ToString(), true)) 
                           + (Applicant_2 == null ?  "" : @"&Applicant_2=" + Utils.valNull(Applicant_2.ToString(), true)) 

					;
        }

	}
}
