using A;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailReport_Search
    {
        private string _SysDataSP = OTWB.B(1432723);
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { this._SysDataSP = value; }
        }
        #if REPEAT // built in EmailReport_Search.Query.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(),true)) + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(),true)) + (ReportName_1 == null ? "" : OTWB.B(577228) + Utils.valNull(ReportName_1,false)) + (ClientName_1 == null ? "" : OTWB.B(229398) + Utils.valNull(ClientName_1,false)) + (SolutionProjectName_1 == null ? "" : OTWB.B(1432758) + Utils.valNull(SolutionProjectName_1,false)) + (ProjectNamespace_1 == null ? "" : OTWB.B(1432813) + Utils.valNull(ProjectNamespace_1,false)) + (ProjectClassName_1 == null ? "" : OTWB.B(1432862) + Utils.valNull(ProjectClassName_1,false)) + (ClassMethod_1 == null ? "" : OTWB.B(1432911) + Utils.valNull(ClassMethod_1,false));
        }
        #endif

    	[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
    	public  int? EntryID_1 {get; set;}
    	
    	[Display(Name = "ReportName")]
	    [MaxLength(550)]
	    public  string ReportName_1 {get; set;}
    	
    	[Display(Name = "ClientName")]
	    [MaxLength(150)]
	    public  string ClientName_1 {get; set;}
    	
    	[Display(Name = "SolutionProjectName")]
	    [MaxLength(500)]
	    public  string SolutionProjectName_1 {get; set;}
    	
    	[Display(Name = "ProjectNamespace")]
	    [MaxLength(500)]
	    public  string ProjectNamespace_1 {get; set;}
    	
    	[Display(Name = "ProjectClassName")]
	    [MaxLength(500)]
	    public  string ProjectClassName_1 {get; set;}
    	
    	[Display(Name = "ClassMethod")]
	    [MaxLength(500)]
	    public  string ClassMethod_1 {get; set;}

    	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
    	public  int? EntryID_2 {get; set;}
    	
    	[Display(Name = "ReportName")]
	    [MaxLength(550)]
	    public  string ReportName_2 {get; set;}
    	
    	[Display(Name = "ClientName")]
	    [MaxLength(150)]
	    public  string ClientName_2 {get; set;}
    	
    	[Display(Name = "SolutionProjectName")]
	    [MaxLength(500)]
	    public  string SolutionProjectName_2 {get; set;}
    	
    	[Display(Name = "ProjectNamespace")]
	    [MaxLength(500)]
	    public  string ProjectNamespace_2 {get; set;}
    	
    	[Display(Name = "ProjectClassName")]
	    [MaxLength(500)]
	    public  string ProjectClassName_2 {get; set;}
    	
    	[Display(Name = "ClassMethod")]
	    [MaxLength(500)]
	    public  string ClassMethod_2 {get; set;}
        
    }
}
