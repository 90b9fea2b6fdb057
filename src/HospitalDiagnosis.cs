/*
 * Maps one row of dbo.tbHospitalDiagnosis, which holds keys to a MedicalHospital, a Diagnosis and
 * an optional Equipment row, and turns it into text. The three navigation getters load each parent
 * through DTO on first read and cache it. ToStringUrlParameters with withParents true calls those
 * getters and nests each parent's own encoding, so producing a string can query the database.
 * ToString, ToStringJson and ToStringUrl rewrite that encoding, and the static builders return
 * EXEC text for the procedure in SysDataSP.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbHospitalDiagnosis", Schema = "dbo")]
  public partial class HospitalDiagnosis {

    public HospitalDiagnosis() {  }
    public string _ModelName { get { return "HospitalDiagnosis"; } }
    public string _TableName { get { return "tbHospitalDiagnosis"; } }
    public string _SelectSQL { get { return "SELECT * from dbo.[tbHospitalDiagnosis] AS [Extent1]"; } }


    /// <summary>
    /// Uses the default withParents false, so no parent is loaded; &amp; separators are dropped and
    /// "Models." gains an extra leading pipe.
    /// </summary>
    public override string ToString()
        {
          string result = (this.ToStringUrlParameters()
                                               .Replace("$", "%24")                                               
                                               .Replace("Models.", "|Models.")
                                               .Replace("&", "")

          );
          return result;
        }

    /// <summary>
    /// Defaults withParents to true, so unlike ToString it reads all three parent getters and may
    /// run their queries.
    /// </summary>
    public string ToStringJson(bool withParents = true)
        {
          string result = (this.ToStringUrlParameters(withParents)
                                               .Replace("$", "%24")
                                               .Replace("Models.", "|Models.")
                                               .Replace("\"EntryID\"", "\"id\"").Replace("$id", "$ref")
                                               .Replace("DateTime(", "datetime(")
          );

      return result;
        }

    /// <summary>
    /// An unset key (below 1, or a null MedicalDeviceFK) is left out entirely, whereas an empty
    /// audit field is written as =null. With withParents false, MedicalHospitalFK 7 gives
    /// &amp;MedicalHospitalFK=7&amp;. With true it gives &amp;MedicalHospitalFK=MedicalHospital_,
    /// then the hospital's own encoding and a closing |, which in turn recurses into that parent's
    /// parents. The nested call depends on the getter finding the row, because a null parent throws
    /// here. NoLog is not written, and an empty SysRef is written as &amp;SysRef=null.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
        {
          string result =
                   "|Models."
                  + (this.EntryID < 1 ? "&EntryID=null" : "&EntryID=" + this.EntryID.ToString() + "&")
                  + (this.MedicalHospitalFK < 1 ? "" : withParents ? "&MedicalHospitalFK=MedicalHospital_" + this.MedicalHospitalMedicalHospitalFK.ToStringUrlParameters(withParents) + "|" : "&MedicalHospitalFK=" + this.MedicalHospitalFK.ToString() + "&") //not null
                  + (this.DiagnosisFK < 1 ? "" : withParents ? "&DiagnosisFK=Diagnosis_" + this.DiagnosisDiagnosisFK.ToStringUrlParameters(withParents) + "|" : "&DiagnosisFK=" + this.DiagnosisFK.ToString() + "&") //not null
                  + (this.MedicalDeviceFK == null ? "" : withParents ? "&MedicalDeviceFK=Equipment_" + this.EquipmentMedicalDeviceFK.ToStringUrlParameters(withParents) + "|" : "&MedicalDeviceFK=" + this.MedicalDeviceFK.ToString() + "&")
                  + (this.CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString() + "&")
                  + (this.CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString() + "&")
                  + (this.UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                  + (this.UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                  + "&IsDeleted=" + this.IsDeleted.ToString()              //can not be null
                  + "&SysRowVersion=" + this.SysRowVersion.ToString() + "&" //can not be null
                  + (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=null" : "&SysRef=" + this.SysRef + "&") 
                  + "|";

      return result;
        }

    /// <summary>
    /// Removes "|Models." before the single pipes and then every &amp;, leaving the fields with no
    /// separators between them.
    /// </summary>
    public string ToStringUrl()
        {
          string result = this.ToStringUrlParameters()
                                               .Replace("|Models.", "")
                                               .Replace("|", "")
                                               .Replace("&", "");

          return result;
        }
    /// <summary>
    /// Pairs with the HospitalDiagnosisMedicalHospitalFKs collection for Entity Framework; the
    /// diagnosis and device properties below follow the same pattern.
    /// </summary>
    [InverseProperty("HospitalDiagnosisMedicalHospitalFKs")]
    [ForeignKey("MedicalHospitalFK")]
    public virtual MedicalHospital MedicalHospitalMedicalHospitalFK	
    { 
     get { 
         if (MedicalHospitalFK < 1) return null;
         // The loaded row stays cached in medicalHospital and is not reloaded if MedicalHospitalFK
         // later changes. A lookup that finds nothing leaves the field null, so the next read
         // queries again.
         if (this.medicalHospital == null) {	  
         this.medicalHospital = DTO.MedicalHospital_X("SELECT * FROM tbMedicalHospital WHERE EntryID=" + MedicalHospitalFK.ToString()).FirstOrDefault();
         }
         return this.medicalHospital;
        } 
    } 
    private MedicalHospital medicalHospital;
      
    [ForeignKey("DiagnosisFK")]
    [InverseProperty("HospitalDiagnosisDiagnosisFKs")]
    public virtual Diagnosis DiagnosisDiagnosisFK	
    { 
     get { 
         if (DiagnosisFK < 1) return null;
        // Uses the same caching as the hospital getter, so changing DiagnosisFK after a read still
        // returns the old Diagnosis.
        if (this.diagnosis == null) {	  
         this.diagnosis = DTO.Diagnosis_X("SELECT * FROM tbDiagnosis WHERE EntryID=" + DiagnosisFK.ToString()).FirstOrDefault();
         }
         return this.diagnosis;
        } 
    } 
    private Diagnosis diagnosis;
      
    [ForeignKey("MedicalDeviceFK")]
    [InverseProperty("HospitalDiagnosisMedicalDeviceFKs")]
    public virtual Equipment EquipmentMedicalDeviceFK	
    { 
     get { 
         // MedicalDeviceFK is nullable, so only null means no device; a value of 0 is still
         // queried as EntryID=0.
         if (MedicalDeviceFK == null) return null;
        if (this.equipment == null) {	  
         this.equipment = DTO.Equipment_X("SELECT * FROM tbEquipment WHERE EntryID=" + MedicalDeviceFK.ToString()).FirstOrDefault();
         }
         return this.equipment;
        } 
    } 
    private Equipment equipment;
      
        
    
    /// <summary>
    /// Static and shared by all builders below; callers can set it but not read it.
    /// </summary>
    public static string SysDataSP { private get; set; } = TABLE.ERP_SYS.Name + "." + TABLE.ERP_SYS.SP.ALL_tbHospitalDiagnosis;

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Uses the same layout as the EquipmentAttachmentType builders: @Search unquoted from
      // valNull, then @pageNo quoted and @pageSize unquoted, both in the invariant culture.
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo='" + pageNo.ToString(CultureInfo.InvariantCulture) + "',@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@First=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@Last=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      // Nulls @First and @Last so that only @Previous carries the id; RowNext also nulls @Previous
      // before @Next.
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@First=null,@Last=null,@Previous=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @EntryID_1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@EntryID_2='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@First=null,@Last=null,@Previous=null,@Next=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int DiagnosisFK { get; set; }
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public int? MedicalDeviceFK { get; set; }
    public int MedicalHospitalFK { get; set; }
    public int NoLog { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
}
  }
