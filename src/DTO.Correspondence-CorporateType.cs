using System.Collections.Generic;
using System.Threading.Tasks;
using MyCode = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
	/// <summary>
	/// Every wrapper here awaits the query result, then passes it to the same-named overload that
	/// takes that result. The inner call binds to that overload only because the awaited value is
	/// not a string. If it were a string, the call would bind back to this method and recurse
	/// without end. sQuery goes on unchanged, with no null or empty check here.
	/// </summary>
	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<Correspondence>> Correspondence(string sQuery)
	=> Correspondence(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment(string sQuery)
	=> CorrespondenceAttachment(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType(string sQuery)
	=> CorrespondenceAttachmentType(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts(string sQuery)
	=> CorrespondenceContacts(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<CorrespondenceMode>> CorrespondenceMode(string sQuery)
	=> CorrespondenceMode(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<Course>> Course(string sQuery)
	=> Course(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.Course-CourtFiling.cs
	public static async Task<List<CourseAttachment>> CourseAttachment(string sQuery)
	=> CourseAttachment(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.Course-CourtFiling.cs
	public static async Task<List<CourseAttachmentType>> CourseAttachmentType(string sQuery)
	=> CourseAttachmentType(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.Course-CourtFiling.cs
	public static async Task<List<CourseAttendance>> CourseAttendance(string sQuery)
	=> CourseAttendance(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.Course-CourtFiling.cs
	public static async Task<List<CourseProceedings>> CourseProceedings(string sQuery)
	=> CourseProceedings(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.Course-CourtFiling.cs
	public static async Task<List<CourseRegistration>> CourseRegistration(string sQuery)
	=> CourseRegistration(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.Course-CourtFiling.cs
	public static async Task<List<CourseScheduling>> CourseScheduling(string sQuery)
	=> CourseScheduling(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.Course-CourtFiling.cs
	public static async Task<List<CourseToDoList>> CourseToDoList(string sQuery)
	=> CourseToDoList(await MyCode.Utils.V(sQuery));
	#endif

	/// <summary>
	/// Adding a wrapper needs a same-named overload accepting the awaited result, or it will not
	/// compile.
	/// </summary>
	#if REPEAT // built in DTO.ContractType-CorporateTag.cs
	public static async Task<List<CorporateTag>> CorporateTag(string sQuery)
	=> CorporateTag(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<CorporateTaxClassification>> CorporateTaxClassification(string sQuery)
	=> CorporateTaxClassification(await MyCode.Utils.V(sQuery));
	#endif

	#if REPEAT // built in DTO.CorporateShareholders-Course.cs
	public static async Task<List<CorporateType>> CorporateType(string sQuery)
	=> CorporateType(await MyCode.Utils.V(sQuery));
	#endif
    }
}
