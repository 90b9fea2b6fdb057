using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	#region NoncorporateMaritalProfile_Search
	
	public partial class NoncorporateMaritalProfile_Search
	{
		public string Search()
		{
			string SQL = ($"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
				(EntryID_1 == null?"":$",@EntryID_1={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}") +
				(EntryID_2 == null?"":$",@EntryID_2={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}") +
				(NoncorporateFK_1 == null?"":$",@NoncorporateFK_1={ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true)}") +
				(NoncorporateFK_2 == null?"":$",@NoncorporateFK_2={ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true)}") +
				(MaritalStatusFK_1 == null?"":$",@MaritalStatusFK_1={ErpWeb.Services.MyCode.Utils.valNull(MaritalStatusFK_1.ToString(), true)}") +
				(MaritalStatusFK_2 == null?"":$",@MaritalStatusFK_2={ErpWeb.Services.MyCode.Utils.valNull(MaritalStatusFK_2.ToString(), true)}") +
				(EffectiveDate_1 == null?"":$",@EffectiveDate_1={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_1))}") +
				(EffectiveDate_2 == null?"":$",@EffectiveDate_2={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_2))}") +
				(Notes_1 == null?"":$",@Notes_1={ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)}") +
				(SpouseFK_1 == null?"":$",@SpouseFK_1={ErpWeb.Services.MyCode.Utils.valNull(SpouseFK_1.ToString(), true)}") +
				(SpouseFK_2 == null?"":$",@SpouseFK_2={ErpWeb.Services.MyCode.Utils.valNull(SpouseFK_2.ToString(), true)}") +
				(ChangeOfNameFK_1 == null?"":$",@ChangeOfNameFK_1={ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameFK_1.ToString(), true)}") +
				(ChangeOfNameFK_2 == null?"":$",@ChangeOfNameFK_2={ErpWeb.Services.MyCode.Utils.valNull(ChangeOfNameFK_2.ToString(), true)}") +
				(WeddingFK_1 == null?"":$",@WeddingFK_1={ErpWeb.Services.MyCode.Utils.valNull(WeddingFK_1.ToString(), true)}") +
				(WeddingFK_2 == null?"":$",@WeddingFK_2={ErpWeb.Services.MyCode.Utils.valNull(WeddingFK_2.ToString(), true)}") +
				(DivorceFK_1 == null?"":$",@DivorceFK_1={ErpWeb.Services.MyCode.Utils.valNull(DivorceFK_1.ToString(), true)}") +
				(DivorceFK_2 == null?"":$",@DivorceFK_2={ErpWeb.Services.MyCode.Utils.valNull(DivorceFK_2.ToString(), true)}")
			);
			return SQL;
		}
		#region Attributes
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? NoncorporateFK_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? NoncorporateFK_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? MaritalStatusFK_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? MaritalStatusFK_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public DateTime? EffectiveDate_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public DateTime? EffectiveDate_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public string Notes_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public string Notes_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? SpouseFK_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? SpouseFK_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? ChangeOfNameFK_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? ChangeOfNameFK_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? WeddingFK_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? WeddingFK_2 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? DivorceFK_1 { get; set; }
		#endif
		
		#if REPEAT // built in NoncorporateMaritalProfile_Search.Criteria.cs
		public int? DivorceFK_2 { get; set; }
		#endif
		
		#endregion
	}
	#endregion
}
