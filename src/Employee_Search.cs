using System.Globalization;
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Routing;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Employee_Search
	{
		public Employee_Search(){}

#if REPEAT // built in Employee_Search.Criteria.cs
public int? EntryID_1 { get; set; }
public string FirstName_1 { get; set; }
public string MiddleName_1 { get; set; }
public string LastName_1 { get; set; }
public int? TitleFK_1 { get; set; }
public string StaffID_1 { get; set; }
public string Gender_1 { get; set; }
public DateTime? BirthDate_1 { get; set; }
public DateTime? DateEmployed_1 { get; set; }
public DateTime? DateTerminated_1 { get; set; }
public int? RankFK_1 { get; set; }
public string Notes_1 { get; set; }
public byte? secLevel_1 { get; set; }
public string Religion_1 { get; set; }
public int? BirthTownFK_1 { get; set; }
public int? StateOfResidenceFK_1 { get; set; }
public int? UserDataFK_1 { get; set; }
public string PencomID_1 { get; set; }
public decimal? ProcessingLimit_1 { get; set; }
public int? NoncorporateFK_1 { get; set; }
public int? EmployerFK_1 { get; set; }
public int? ReligionFK_1 { get; set; }
public DateTime? ExpectedRetirementDate_1 { get; set; }
public string RefID_1 { get; set; }
public DateTime? DateResumed_1 { get; set; }
public DateTime? DateConfirmed_1 { get; set; }
public string FileNo_1 { get; set; }
public int? EmploymentTypeFK_1 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? ParentFK_1 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? EntryID_2 { get; set; }
#endif
 
#if REPEAT // built in Employee_Search.Criteria.cs
public string FirstName_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public string MiddleName_2 { get; set; }
#endif


#if REPEAT // built in Employee_Search.Criteria.cs
public string LastName_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? TitleFK_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public string StaffID_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public string Gender_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public DateTime? BirthDate_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public DateTime? DateEmployed_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public DateTime? DateTerminated_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? RankFK_2 { get; set; }
#endif
 
#if REPEAT // built in Employee_Search.Criteria.cs
public string Notes_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public byte? secLevel_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public string Religion_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? BirthTownFK_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? StateOfResidenceFK_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? UserDataFK_2 { get; set; }
#endif
 
#if REPEAT // built in Employee_Search.Criteria.cs
public string PencomID_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public decimal? ProcessingLimit_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? NoncorporateFK_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? EmployerFK_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? ReligionFK_2 { get; set; }
#endif


#if REPEAT // built in Employee_Search.Criteria.cs
public DateTime? ExpectedRetirementDate_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public string RefID_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public DateTime? DateResumed_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public DateTime? DateConfirmed_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public string FileNo_2 { get; set; }
#endif

#if REPEAT // built in Employee_Search.Criteria.cs
public int? EmploymentTypeFK_2 { get; set; }
#endif


#if REPEAT // built in Employee_Search.Criteria.cs
public int? ParentFK_2 { get; set; }
#endif

private string searchText = "";


		#if REPEAT // built in Employee_Search.Criteria.cs
		public string Search(){

				return 
"exec "+SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID , "")+ ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID , "")+ (EntryID_1.HasValue ? ",@EntryID_1 = "+Utils.valNull( EntryID_1.ToString(), true) : "")+ (EntryID_2.HasValue ? ",@EntryID_2 = "+Utils.valNull( EntryID_2.ToString(), true) : "")+ (FirstName_1 != null ? ",@FirstName_1 = N"+Utils.valNull(FirstName_1.ToString(), false) : "")+ (MiddleName_1 != null ? ",@MiddleName_1 = N"+Utils.valNull(MiddleName_1.ToString(), false) : "")+ (LastName_1 != null ? ",@LastName_1 = N"+Utils.valNull(LastName_1.ToString(), false) : "")+ (TitleFK_1.HasValue ? ",@TitleFK_1 = "+Utils.valNull( TitleFK_1.ToString(), true) : "")+ (TitleFK_2.HasValue ? ",@TitleFK_2 = "+Utils.valNull( TitleFK_2.ToString(), true) : "")+ (StaffID_1 != null ? ",@StaffID_1 = N"+Utils.valNull(StaffID_1.ToString(), false) : "")+ (Gender_1 != null ? ",@Gender_1 = N"+Utils.valNull(Gender_1.ToString(), false) : "")+ (BirthDate_1.HasValue ? ",@BirthDate_1 = "+Utils.valNull(Utils.ToDateString(BirthDate_1)) : "")+ (BirthDate_2.HasValue ? ",@BirthDate_2 = "+Utils.valNull(Utils.ToDateString(BirthDate_2)) : "")+ (DateEmployed_1.HasValue ? ",@DateEmployed_1 = "+Utils.valNull(Utils.ToDateString(DateEmployed_1)) : "")+ (DateEmployed_2.HasValue ? ",@DateEmployed_2 = "+Utils.valNull(Utils.ToDateString(DateEmployed_2)) : "")+ (DateTerminated_1.HasValue ? ",@DateTerminated_1 = "+Utils.valNull(Utils.ToDateString(DateTerminated_1)) : "")+ (DateTerminated_2.HasValue ? ",@DateTerminated_2 = "+Utils.valNull(Utils.ToDateString(DateTerminated_2)) : "")+ (RankFK_1.HasValue ? ",@RankFK_1 = "+Utils.valNull( RankFK_1.ToString(), true) : "")+ (RankFK_2.HasValue ? ",@RankFK_2 = "+Utils.valNull( RankFK_2.ToString(), true) : "")+ (Notes_1 != null ? ",@Notes_1 = N"+Utils.valNull(Notes_1.ToString(), false) : "")+ (secLevel_1.HasValue ? ",@secLevel_1 = "+Utils.valNull( secLevel_1.ToString(), true) : "")+ (secLevel_2.HasValue ? ",@secLevel_2 = "+Utils.valNull( secLevel_2.ToString(), true) : "")+ (Religion_1 != null ? ",@Religion_1 = "+Utils.valNull(Religion_1.ToString(), false) : "")+ (BirthTownFK_1.HasValue ? ",@BirthTownFK_1 = "+Utils.valNull( BirthTownFK_1.ToString(), true) : "")+ (BirthTownFK_2.HasValue ? ",@BirthTownFK_2 = "+Utils.valNull( BirthTownFK_2.ToString(), true) : "")+ (StateOfResidenceFK_1.HasValue ? ",@StateOfResidenceFK_1 = "+Utils.valNull( StateOfResidenceFK_1.ToString(), true) : "")+ (StateOfResidenceFK_2.HasValue ? ",@StateOfResidenceFK_2 = "+Utils.valNull( StateOfResidenceFK_2.ToString(), true) : "")+ (UserDataFK_1.HasValue ? ",@UserDataFK_1 = "+Utils.valNull( UserDataFK_1.ToString(), true) : "")+ (UserDataFK_2.HasValue ? ",@UserDataFK_2 = "+Utils.valNull( UserDataFK_2.ToString(), true) : "")+ (PencomID_1 != null ? ",@PencomID_1 = N"+Utils.valNull(PencomID_1.ToString(), false) : "")+ (ProcessingLimit_1.HasValue ? ",@ProcessingLimit_1 = "+Utils.valNull( ProcessingLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+ (ProcessingLimit_2.HasValue ? ",@ProcessingLimit_2 = "+Utils.valNull( ProcessingLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+ (NoncorporateFK_1.HasValue ? ",@NoncorporateFK_1 = "+Utils.valNull( NoncorporateFK_1.ToString(), true) : "")+ (NoncorporateFK_2.HasValue ? ",@NoncorporateFK_2 = "+Utils.valNull( NoncorporateFK_2.ToString(), true) : "")+ (EmployerFK_1.HasValue ? ",@EmployerFK_1 = "+Utils.valNull( EmployerFK_1.ToString(), true) : "")+ (EmployerFK_2.HasValue ? ",@EmployerFK_2 = "+Utils.valNull( EmployerFK_2.ToString(), true) : "")+ (ReligionFK_1.HasValue ? ",@ReligionFK_1 = "+Utils.valNull( ReligionFK_1.ToString(), true) : "")+ (ReligionFK_2.HasValue ? ",@ReligionFK_2 = "+Utils.valNull( ReligionFK_2.ToString(), true) : "")+ (ExpectedRetirementDate_1.HasValue ? ",@ExpectedRetirementDate_1 = "+Utils.valNull(Utils.ToDateString(ExpectedRetirementDate_1)) : "")+ (ExpectedRetirementDate_2.HasValue ? ",@ExpectedRetirementDate_2 = "+Utils.valNull(Utils.ToDateString(ExpectedRetirementDate_2)) : "")+ (RefID_1 != null ? ",@RefID_1 = N"+Utils.valNull(RefID_1.ToString(), false) : "")+ (DateResumed_1.HasValue ? ",@DateResumed_1 = "+Utils.valNull(Utils.ToDateString(DateResumed_1)) : "")+ (DateResumed_2.HasValue ? ",@DateResumed_2 = "+Utils.valNull(Utils.ToDateString(DateResumed_2)) : "")+ (DateConfirmed_1.HasValue ? ",@DateConfirmed_1 = "+Utils.valNull(Utils.ToDateString(DateConfirmed_1)) : "")+ (DateConfirmed_2.HasValue ? ",@DateConfirmed_2 = "+Utils.valNull(Utils.ToDateString(DateConfirmed_2)) : "")+ (FileNo_1 != null ? ",@FileNo_1 = N"+Utils.valNull(FileNo_1.ToString(), false) : "")+ (EmploymentTypeFK_1.HasValue ? ",@EmploymentTypeFK_1 = "+Utils.valNull( EmploymentTypeFK_1.ToString(), true) : "")+ (EmploymentTypeFK_2.HasValue ? ",@EmploymentTypeFK_2 = "+Utils.valNull( EmploymentTypeFK_2.ToString(), true) : "")+ (ParentFK_1.HasValue ? ",@ParentFK_1 = "+Utils.valNull( ParentFK_1.ToString(), true) : "")+ (ParentFK_2.HasValue ? ",@ParentFK_2 = "+Utils.valNull( ParentFK_2.ToString(), true) : "");
				}
		#endif


}
}
