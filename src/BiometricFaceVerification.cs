using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Text.RegularExpressions;
  using ErpWeb.Services.MyCode;
  using Newtonsoft.Json;

  [Table("tbBiometricFaceVerification", Schema = "dbo")]
  public class BiometricFaceVerification
  {
    // Properties and fields
    public int EntryID{ get; set; }
    public int BiometricFaceFK{ get; set; }
    public int VerifiedByFK{ get; set; }
    public DateTime VerifiedOn{ get; set; }
    public int? VerificationRoleFK{ get; set; }
    public decimal? Similarity{ get; set; }
    public string DeviceID{ get; set; }
    public bool IsVerifiedOk{ get; set; }
    public string Notes{ get; set; }
    public int? CreatedBy{ get; set; }
    public DateTime? CreatedOn{ get; set; }
    public int? UpdatedBy{ get; set; }
    public DateTime? UpdatedOn{ get; set; }
    public bool IsDeleted{ get; set; }
    public long SysRowVersion{ get; set; }
    public string SysRef{ get; set; }

    // Constructors
    public BiometricFaceVerification() 
    {
    }

    // Database table / View / Stored Procedure mappings (for Model / Entity Framework use)
    public string _ModelName { get { return "BiometricFaceVerification"; } }      // ALL objects
    public string _TableName { get { return "tbBiometricFaceVerification"; } }    // _DataTable objects only, not _Search objects
    public string _SelectSQL { get { return "spSysBiometricFaceVerification"; } }  // _Search objects only, not _Data objects

    public override string ToString()
    {
      return ToStringUrlParameters().Replace("&quot;", "\"").Replace("&amp;#39;", "''").Replace("&#39;", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("&amp;#39;", "''").Replace("&#39;", "'").Replace("=", ":").Replace("&", ",");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // If you want to use the returned urlParameters as part of the URL, replace '&' with "%26" using .Replace("&", "%26")
      // If you will be displaying the resulting urlParameters on an ASPX page using <%= or using var divHtml = HttpUtility.HtmlEncode(urlParameters), do not use &quot; or &#39; as .Replace("&quot;", "\"").Replace("&#39;", "'") to prevent hackers in an XSS (cross site script) attack
      // If creating a urlParameters programatically for saving to the database (encrypted), used .Replace("&quot;", "\"").Replace("&amp;#39;", "''").Replace("&#39;", "'") (note the &amp;#39; with 'amp')
      // Do not use @ specificator for the .Replace() methods as the strings contain double quotes

      string urlParameters = "&";
      urlParameters += EntryID >= 1 ? "EntryID=" + EntryID + "&" : "";
      urlParameters += BiometricFaceFK < 1 ? "" : withParents ? "BiometricFaceFK=" + BiometricFaceBiometricFaceFK.ToStringUrlParameters(withParents) + "&" : "BiometricFaceFK=" + BiometricFaceFK + "&";
      urlParameters += VerifiedByFK < 1 ? "" : withParents ? "VerifiedByFK=" + NoncorporateVerifiedByFK.ToStringUrlParameters(withParents) + "&" : "VerifiedByFK=" + VerifiedByFK + "&";
      urlParameters += "VerifiedOn=" + VerifiedOn + "&";
      urlParameters += !VerificationRoleFK.HasValue ? "" : withParents ? "VerificationRoleFK=" + VerificationRoleVerificationRoleFK.ToStringUrlParameters(withParents) + "&" : "VerificationRoleFK=" + VerificationRoleFK + "&";
      urlParameters += !Similarity.HasValue ? "Similarity=&" : "Similarity=" + Similarity + "&";
      urlParameters += string.IsNullOrEmpty(DeviceID) ? "DeviceID=&" : "DeviceID=" + DeviceID + "&";
      urlParameters += "IsVerifiedOk=" + IsVerifiedOk + "&";
      urlParameters += string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&";
      urlParameters += !CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&";
      urlParameters += !CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&";
      urlParameters += !UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&";
      urlParameters += !UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&";
      urlParameters += "IsDeleted=" + IsDeleted + "&";
      urlParameters += "SysRowVersion=" + SysRowVersion + "&";
      urlParameters += string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&";
      urlParameters += "";
      return urlParameters;
    }

    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("&", "");
    }

    // Referenced objects (for Model / Entity Framework navigation)
    [InverseProperty("BiometricFaceVerificationBiometricFaceFKs")]
    [ForeignKey("BiometricFaceFK")]
    public virtual BiometricFace BiometricFaceBiometricFaceFK { get { return BiometricFaceFK < 1 ? null : _BiometricFaceBiometricFaceFK = _BiometricFaceBiometricFaceFK ?? DTO.BiometricFace_X("SELECT * FROM tbBiometricFace WHERE EntryID = " + BiometricFaceFK).FirstOrDefault(); } }
    [InverseProperty("BiometricFaceVerificationVerifiedByFKs")]
    [ForeignKey("VerifiedByFK")]
    public virtual Noncorporate NoncorporateVerifiedByFK { get { return VerifiedByFK < 1 ? null : _NoncorporateVerifiedByFK = _NoncorporateVerifiedByFK ?? DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + VerifiedByFK).FirstOrDefault(); } }
    [ForeignKey("VerificationRoleFK")]
    [InverseProperty("BiometricFaceVerificationVerificationRoleFKs")]
    public virtual VerificationRole VerificationRoleVerificationRoleFK { get { return VerificationRoleFK == null ? null : _VerificationRoleVerificationRoleFK = _VerificationRoleVerificationRoleFK ?? DTO.VerificationRole_X("SELECT * FROM tbVerificationRole WHERE EntryID = " + VerificationRoleFK).FirstOrDefault(); } }
    private BiometricFace _BiometricFaceBiometricFaceFK;
    private Noncorporate _NoncorporateVerifiedByFK;
    private VerificationRole _VerificationRoleVerificationRoleFK;

    private static string _sysDataSP = "spSysBiometricFaceVerification";
    public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
  }

  public partial class BiometricFaceVerification_Search
  {
    // Properties and fields
    #if REPEAT // built in BiometricFaceVerification_Search.Generated.cs
    public int? EntryID_1 { get; set; }
    public int? EntryID_2 { get; set; }
    public int? BiometricFaceFK_1 { get; set; }
    public int? BiometricFaceFK_2 { get; set; }
    public int? VerifiedByFK_1 { get; set; }
    public int? VerifiedByFK_2 { get; set; }
    public DateTime? VerifiedOn_1 { get; set; }
    public DateTime? VerifiedOn_2 { get; set; }
    public int? VerificationRoleFK_1 { get; set; }
    public int? VerificationRoleFK_2 { get; set; }
    public decimal? Similarity_1 { get; set; }
    public decimal? Similarity_2 { get; set; }
    public string DeviceID_1 { get; set; }
    public string DeviceID_2 { get; set; }
    public bool? IsVerifiedOk_1 { get; set; }
    public bool? IsVerifiedOk_2 { get; set; }
    public string Notes_1 { get; set; }
    public string Notes_2 { get; set; }
    #endif

    // Constructors
    public BiometricFaceVerification_Search() { }

    private string _sysDataSP = "spSysBiometricFaceVerification";
    #if REPEAT // built in BiometricFaceVerification_Search.Generated.cs
    public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = CheckProcedureName(value); } }
    #endif

    private static readonly Regex ProcedureNamePattern = new Regex(@"^(\[[^\]]+\]|[A-Za-z_@#][A-Za-z0-9_@#$]*)(\.(\[[^\]]+\]|[A-Za-z_@#][A-Za-z0-9_@#$]*)){0,3}$", RegexOptions.CultureInvariant);

    private static string CheckProcedureName(string name)
    {
      if (name == null || !ProcedureNamePattern.IsMatch(name))
        throw new ArgumentException("Invalid stored procedure name.", "value");
      return name;
    }

    #if REPEAT // built in BiometricFaceVerification_Search.Generated.cs
    public string Search()
    {
      return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (BiometricFaceFK_1.HasValue ? ", @BiometricFaceFK_1=" + MyCode.Utils.valNull(BiometricFaceFK_1.ToString(), true) : "") + (BiometricFaceFK_2.HasValue ? ", @BiometricFaceFK_2=" + MyCode.Utils.valNull(BiometricFaceFK_2.ToString(), true) : "") + (VerifiedByFK_1.HasValue ? ", @VerifiedByFK_1=" + MyCode.Utils.valNull(VerifiedByFK_1.ToString(), true) : "") + (VerifiedByFK_2.HasValue ? ", @VerifiedByFK_2=" + MyCode.Utils.valNull(VerifiedByFK_2.ToString(), true) : "") + (VerifiedOn_1.HasValue ? ", @VerifiedOn_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VerifiedOn_1)) : "") + (VerifiedOn_2.HasValue ? ", @VerifiedOn_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VerifiedOn_2)) : "") + (VerificationRoleFK_1.HasValue ? ", @VerificationRoleFK_1=" + MyCode.Utils.valNull(VerificationRoleFK_1.ToString(), true) : "") + (VerificationRoleFK_2.HasValue ? ", @VerificationRoleFK_2=" + MyCode.Utils.valNull(VerificationRoleFK_2.ToString(), true) : "") + (Similarity_1.HasValue ? ", @Similarity_1=" + MyCode.Utils.valNull(Similarity_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (Similarity_2.HasValue ? ", @Similarity_2=" + MyCode.Utils.valNull(Similarity_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (DeviceID_1 != null ? ", @DeviceID_1=" + MyCode.Utils.valNull(DeviceID_1, false) : "") + (IsVerifiedOk_1.HasValue ? ", @IsVerifiedOk_1=" + MyCode.Utils.valNull(IsVerifiedOk_1.ToString(), true) : "") + (Notes_1 != null ? ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false) : "");
    }
    #endif
  }
}
