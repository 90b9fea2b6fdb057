/*
 * Describes one beneficiary row of a probate record as a data-annotated entity for the
 * dbo.tbProbateBeneficiary table, plus a search form model. Its three navigation properties fetch
 * the related probate, person and relation type on first read through DTO calls and cache them in
 * private fields. Static methods build service URLs from the static SysDataSP prefix and the
 * current session values. The search class turns optional start and end bounds into one query URL
 * against the same RowALL endpoint.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models{
    [Table("tbProbateBeneficiary", Schema="dbo")]
    public partial class ProbateBeneficiary
    {
			 
		/// <summary>
		/// Identity key assigned by the database, so a new instance carries 0 until saved; the
		/// digits-only pattern rejects signs and decimals in posted form values.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[Display(Name = "Id")]
		public  		int
 EntryID{ get; set;}=new int();
		 
		/// <summary>
		/// Links to Probate through the ProbateProbateFK navigation property below, whose lookup
		/// uses this value as the row id.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("ProbateProbateFK")]
		[Display(Name = "Probate")]
		public  		int
 ProbateFK{ get; set;}=new int();
		 
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Beneficiary")]
		public  		int
 Beneficiary{ get; set;}=new int();
		 
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Relationship To Deceased")]
		public  		int
 RelationshipToDeceased{ get; set;}=new int();
		 
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public  		int?
 CreatedBy{ get; set;}=new int?();
		/// <summary>
		/// The dd-MMM-yyyy format also applies in edit mode, so edit fields show the same text as
		/// display views.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Display(Name = "Created On")]
		public  		DateTime?
 CreatedOn{ get; set;}=new DateTime?();
		 
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public  		int?
 UpdatedBy{ get; set;}=new int?();
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public  		DateTime?
 UpdatedOn{ get; set;}=new DateTime?();
		 
		[Required]
		[Display(Name = "Deleted?")]
		public  		bool
 IsDeleted{ get; set;}=new bool();
		 
		/// <summary>
		/// Hidden input so the value goes out with the form and comes back on post.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public  		long
 SysRowVersion{ get; set;}=new long();
		 
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public  		string
 SysRef{ get; set;}
		 
		[ForeignKey("ProbateFK")]
		[InverseProperty("ProbateBeneficiaryProbateFKs")]
		public virtual Probate ProbateProbateFK
		{
			get
			{
				// Caches only a non-null result; if the lookup finds no row, the field stays null
				// and every later read calls the service again.
				if(_ProbateProbateFK==null)
				{					
					// Blocks on .Result until the async DTO call finishes and takes the first row
					// or null; for ProbateFK 42 the path is /Probate/RowFirst/42.
					_ProbateProbateFK=DTO.Probate("/Probate/RowFirst/"+this.ProbateFK.ToString()).Result.FirstOrDefault();
				}
				return _ProbateProbateFK;
			}
		}
		
		[InverseProperty("ProbateBeneficiaryBeneficiarys")]
		[ForeignKey("Beneficiary")]
		public virtual Noncorporate NoncorporateBeneficiary
		{
			get
			{
				if(_NoncorporateBeneficiary==null)
				{					
					// Same lazy, blocking lookup as the probate property, keyed on Beneficiary.
					_NoncorporateBeneficiary=DTO.Noncorporate("/Noncorporate/RowFirst/"+this.Beneficiary.ToString()).Result.FirstOrDefault();
				}
				return _NoncorporateBeneficiary;
			}
		}
		
		[InverseProperty("ProbateBeneficiaryRelationshipToDeceaseds")]
		[ForeignKey("RelationshipToDeceased")]
		public virtual RelationType RelationTypeRelationshipToDeceased
		{
			get
			{
				if(_RelationTypeRelationshipToDeceased==null)
				{					
					// Same lazy, blocking lookup, keyed on RelationshipToDeceased.
					_RelationTypeRelationshipToDeceased=DTO.RelationType("/RelationType/RowFirst/"+this.RelationshipToDeceased.ToString()).Result.FirstOrDefault();
				}
				return _RelationTypeRelationshipToDeceased;
			}
		}
		
		private Probate _ProbateProbateFK;
		 
		private Noncorporate _NoncorporateBeneficiary;
		 
		private RelationType _RelationTypeRelationshipToDeceased;
		 
		/// <summary>
		/// Static, so setting it changes the prefix for every URL built by this class; the getter
		/// is private, so other code can write it but not read it.
		/// </summary>
		private static string _SysDataSP="Services";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP=value; } }
		                             
		/// <summary>
		/// The EntryID query parameter carries the session user's id, not a row's key. ALL("smith",
		/// 2, 50) gives
		/// /Services/dbo_ProbateBeneficiary_RowALL?EntryID=&lt;user&gt;&amp;SessionID=&lt;session&gt;&amp;search=smith&amp;pageNo=2&amp;pageSize=50.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Search text is escaped with Uri.EscapeDataString so spaces and ampersands cannot
            // split the query; numbers use the invariant culture so the text does not depend on
            // the server culture.
            return "/" + SysDataSP + "/dbo_ProbateBeneficiary_RowALL?EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"1") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
 
		/// <summary>
		/// Sends id as idColumn; RowLast, RowPrevious and RowNext build the same query and differ
		/// only in the endpoint name, so the service decides which row relative to id comes back.
		/// </summary>
		public static string RowFirst(int id, string search = "")
        {
            return "/" + SysDataSP + "/dbo_ProbateBeneficiary_RowFirst?EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"1") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&idColumn=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}		
        public static string RowLast(int id, string search = "")
        {
            return "/" + SysDataSP + "/dbo_ProbateBeneficiary_RowLast?EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"1") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&idColumn=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}		
        public static string RowPrevious(int id, string search = "")
        {
            return "/" + SysDataSP + "/dbo_ProbateBeneficiary_RowPrevious?EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"1") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&idColumn=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}		
        public static string RowNext(int id, string search = "")
        {
            return "/" + SysDataSP + "/dbo_ProbateBeneficiary_RowNext?EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"1") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&idColumn=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}		
    }




    /// <summary>
    /// Excluding SysDataSP from model binding keeps posted form fields from changing the URL
    /// prefix.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ProbateBeneficiary_Search
    {
		/// <summary>
		/// Each field ending in _1 is the lower bound of a range whose upper bound is the matching
		/// _2 field; both are nullable so either end can be left open.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public  		int?
 EntryID_1{ get; set;}=new int?();
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProbateFK")]
		public  		int?
 ProbateFK_1{ get; set;}=new int?();
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Beneficiary")]
		public  		int?
 Beneficiary_1{ get; set;}=new int?();
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "RelationshipToDeceased")]
		public  		int?
 RelationshipToDeceased_1{ get; set;}=new int?();
		/// <summary>
		/// GenericCompare rejects an end value below EntryID_1, e.g. start 10 with end 5 fails
		/// validation while 10 with 10 passes.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName ="EntryID_1",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage ="End value must be greater than or equal to start value")]
		public  		int?
 EntryID_2{ get; set;}=new int?();
		[Display(Name = "ProbateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName ="ProbateFK_1",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage ="End value must be greater than or equal to start value")]
		public  		int?
 ProbateFK_2{ get; set;}=new int?();
		[Display(Name = "Beneficiary")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName ="Beneficiary_1",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage ="End value must be greater than or equal to start value")]
		public  		int?
 Beneficiary_2{ get; set;}=new int?();
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName ="RelationshipToDeceased_1",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage ="End value must be greater than or equal to start value")]
		[Display(Name = "RelationshipToDeceased")]
		public  		int?
 RelationshipToDeceased_2{ get; set;}=new int?();
		                             
		/// <summary>
		/// Per instance here, unlike the static prefix on the entity, so each search object carries
		/// its own prefix.
		/// </summary>
		private string _SysDataSP="Services";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP=value; } }
		                             
				public string Search() 
        {
             // A null bound's ToString() yields an empty string before Utils.valNull sees it, so
             // unset bounds still appear as parameters. The values are not escaped; each is an
             // int's ToString() output. Parameter names drop the underscore, so EntryID_1 becomes
             // EntryID1.
             return "/" + SysDataSP + "/dbo_ProbateBeneficiary_RowALL?EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"1") + "&EntryID1=" + Utils.valNull(EntryID_1.ToString(),true) + "&EntryID2=" + Utils.valNull(EntryID_2.ToString(),true) + "&ProbateFK1=" + Utils.valNull(ProbateFK_1.ToString(),true) + "&ProbateFK2=" + Utils.valNull(ProbateFK_2.ToString(),true) + "&Beneficiary1=" + Utils.valNull(Beneficiary_1.ToString(),true) + "&Beneficiary2=" + Utils.valNull(Beneficiary_2.ToString(),true) + "&RelationshipToDeceased1=" + Utils.valNull(RelationshipToDeceased_1.ToString(),true) + "&RelationshipToDeceased2=" + Utils.valNull(RelationshipToDeceased_2.ToString(),true);
        }
    }
}
