namespace ErpWeb.Services.Models;

public partial class Testimonial_Search {
    #if REPEAT // built in Testimonial_Search.Criteria.cs
    public string SysDataSP { private get; set; } = $"dbo.[spTestimonialSearch]";
    #endif

    #if REPEAT // built in Testimonial_Search.Criteria.cs
    public int? EntryID_1 { get; set; } = null;
    public int? EntryID_2 { get; set; } = null;
    public string FullName_1 { get; set; } = null;
    public string CompanyName_1 { get; set; } = null;
    public string CorporateTitle_1 { get; set; } = null;
    public string CommentsHeader_1 { get; set; } = null;
    public string CommentsBody_1 { get; set; } = null;
    public string EmailAddress_1 { get; set; } = null;
    public string ipAddress_1 { get; set; } = null;
    public string FullName_2 { get; set; } = null;
    public string CompanyName_2 { get; set; } = null;
    public string CorporateTitle_2 { get; set; } = null;
    public string CommentsHeader_2 { get; set; } = null;
    public string CommentsBody_2 { get; set; } = null;
    public string EmailAddress_2 { get; set; } = null;
    public string ipAddress_2 { get; set; } = null;
    #endif

    #if REPEAT // built in Testimonial_Search.Criteria.cs
    public string Search() {
        var returnValue = $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'" +
            ((!EntryID_1.HasValue) ? "" : $", @EntryID_1 = {MyCode.Utils.valNull(EntryID_1.ToString(), forSql: true)}") +
            ((!EntryID_2.HasValue) ? "" : $", @EntryID_2 = {MyCode.Utils.valNull(EntryID_2.ToString(), forSql: true)}") +
            ((FullName_1 == null) ? "" : $", @FullName_1 = {MyCode.Utils.valNull(FullName_1, forSql: false)}") +
            ((CompanyName_1 == null) ? "" : $", @CompanyName_1 = {MyCode.Utils.valNull(CompanyName_1, forSql: false)}") +
            ((CorporateTitle_1 == null) ? "" : $", @CorporateTitle_1 = {MyCode.Utils.valNull(CorporateTitle_1, forSql: false)}") +
            ((CommentsHeader_1 == null) ? "" : $", @CommentsHeader_1 = {MyCode.Utils.valNull(CommentsHeader_1, forSql: false)}") +
            ((CommentsBody_1 == null) ? "" : $", @CommentsBody_1 = {MyCode.Utils.valNull(CommentsBody_1, forSql: false)}") +
            ((EmailAddress_1 == null) ? "" : $", @EmailAddress_1 = {MyCode.Utils.valNull(EmailAddress_1, forSql: false)}") +
            ((ipAddress_1 == null) ? "" : $", @ipAddress_1 = {MyCode.Utils.valNull(ipAddress_1, forSql: false)}");
        return returnValue;
    }
    #endif
}
