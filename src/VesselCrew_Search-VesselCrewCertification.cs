using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Threading.Tasks;






namespace ErpWeb.Services.Models 
{
    /// <summary>
    /// This class provides time tested operations that can be applied on the VesselCrew, including:
    /// <br />- Instantiate strongly typed C# object of VesselCrew_Search and populate its properties.
    /// <br />- Use the method Search() to generate the parameters for use in calling VesselCrew in Sql strings.
    /// </summary>    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VesselCrew_Search
    { 
        #region Properties

        public int? EntryID_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public int? VesselFK_1 { get; set; }

        public int? VesselFK_2 { get; set; }

        public int? NoncorporateFK_1 { get; set; }

        public int? NoncorporateFK_2 { get; set; }

        public int? VesselCrewRoleFK_1 { get; set; }

        public int? VesselCrewRoleFK_2 { get; set; }

        public DateTime? DateStarted_1 { get; set; }

        public DateTime? DateStarted_2 { get; set; }

        public DateTime? DateStopped_1 { get; set; }

        public DateTime? DateStopped_2 { get; set; }
        #endregion Properties
        private string _SysDataSP = "st_VesselCrew";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesselCrew_Search() {}

        //----------------------------------------------------------------------------------------------------

        public string SysDataSP 
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value;}
        }

        /// <summary>
        /// This method returns the Sql parameters for use in calling a Sql Server stored procedure statement, 
        /// which in this case is in for a table "VesselCrew".
        /// <br />The stored procedure uses the parameters to decide which of the records from the table 
        /// "VesselCrew" are returned.  
        /// </summary>
        public string Search()
        {
            return 
                @"exec " 
                + SysDataSP + @" ""ACTIVE"", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
 
                + (EntryID_1 == null ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)))
  
                + (EntryID_2 == null ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)))
  
                + (VesselFK_1 == null ? "" : (", @VesselFK_1 = " + Utils.valNull(VesselFK_1.ToString(), true)))
  
                + (VesselFK_2 == null ? "" : (", @VesselFK_2 = " + Utils.valNull(VesselFK_2.ToString(), true)))
  
                + (NoncorporateFK_1 == null ? "" : (", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)))
  
                + (NoncorporateFK_2 == null ? "" : (", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)))
  
                + (VesselCrewRoleFK_1 == null ? "" : (", @VesselCrewRoleFK_1 = " + Utils.valNull(VesselCrewRoleFK_1.ToString(), true)))
  
                + (VesselCrewRoleFK_2 == null ? "" : (", @VesselCrewRoleFK_2 = " + Utils.valNull(VesselCrewRoleFK_2.ToString(), true)))
                + (DateStarted_1 == null ? "" : (", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))))
                + (DateStarted_2 == null ? "" : (", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))))
                + (DateStopped_1 == null ? "" : (", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))))
                + (DateStopped_2 == null ? "" : (", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))))
 
                + "";
        }
    }
 

    /// <summary>
    /// This table contains the certifications onboard
    /// </summary> 
    [Table("tbVesselCrewCertification", Schema = "dbo")]
    public class VesselCrewCertification
    {
        //----------------------------------------------------------------------------------------------------

        #region Fields

        private Noncorporate _Noncorporate;

        private VesselCrewQualification _VesselCrewQualification;

        #endregion Fields

        #region Properties

        public int EntryID { get; set; }

        public int NoncorporateFK { get; set; }

        public int VesselCrewQualificationFK { get; set; }

        public short YearObtained { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public String SysRef { get; set; }

        /// <summary>The crew member (NoncorporateFK), when loaded.</summary>
        public Noncorporate Noncorporate { get; set; }

        private static string _SysDataSP = "st_VesselCrewCertification";

        public string _ModelName
        {
            get { return "VesselCrewCertification"; }
        }

        public string _TableName
        {
            get { return "tbVesselCrewCertification"; }
        }

        // Column names of the table, for the CRUD commands.
        public const string EntryIDDBName = "EntryID";
        public const string NoncorporateFKDBName = "NoncorporateFK";
        public const string VesselCrewQualificationFKDBName = "VesselCrewQualificationFK";
        public const string YearObtainedDBName = "YearObtained";
        public const string CreatedByDBName = "CreatedBy";
        public const string CreatedOnDBName = "CreatedOn";
        public const string UpdatedByDBName = "UpdatedBy";
        public const string UpdatedOnDBName = "UpdatedOn";
        public const string IsDeletedDBName = "IsDeleted";

        /// <summary>
        /// The query of the row with this EntryID.
        /// </summary>
        public static string SelectOne(int id)
        {
            return "SELECT * FROM tbVesselCrewCertification WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _SelectSQL
        {
            get { return "select entryID, noncorporateFK, vesselCrewQualificationFK, yearObtained, createdBy, createdOn, updatedBy, updatedOn, isDeleted, sysRowVersion, sysRef from tbVesselCrewCertification"; }
        }

        #endregion Properties

        //----------------------------------------------------------------------------------------------------

        /// <summary>
        /// This methods returns a string where the fields of this model 
        /// are padded together with the URL parameters' names.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("=", "~").Replace("&", "");
        }
 
        /// <summary>
        /// This methods returns a string where the fields of this model 
        /// are padded together with the URL parameters' names, escaped for use in Json.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("=", "~").Replace(@"""", @"\""").Replace(@"}", @"\}").Replace(@"{", @"\{");
        }

        /// <summary>
        /// This methods returns a string where the fields of this model 
        /// are appended by the URL parameters' names and preceded by '&'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" 
                + (this.EntryID < 1 ? "" : ("entryID=" + this.EntryID.ToString() + "&")) 
                + (this.NoncorporateFK < 1 ? "" : (withParents ? "noncorporate=" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "noncorporateFK=" + this.NoncorporateFK.ToString() + "&")) 
                + (this.VesselCrewQualificationFK < 1 ? "" : (withParents ? "vesselCrewQualification=" + this.VesselCrewQualificationVesselCrewQualificationFK.ToStringUrlParameters(withParents) + "&" : "vesselCrewQualificationFK=" + this.VesselCrewQualificationFK.ToString() + "&")) 
                + (this.YearObtained < 1 ? "" : ("yearObtained=" + this.YearObtained.ToString() + "&")) 
                + (!this.CreatedBy.HasValue ? "" : ("createdBy=" + this.CreatedBy.ToString() + "&")) 
                + (!this.CreatedOn.HasValue ? "" : ("createdOn=" + this.CreatedOn.ToString() + "&")) 
                + (!this.UpdatedBy.HasValue ? "" : ("updatedBy=" + this.UpdatedBy.ToString() + "&")) 
                + (!this.UpdatedOn.HasValue ? "" : ("updatedOn=" + this.UpdatedOn.ToString() + "&")) 
                + "isDeleted=" + this.IsDeleted.ToString() + "&" 
                + "sysRowVersion=" + this.SysRowVersion.ToString() + "&" 
                + (string.IsNullOrEmpty(this.SysRef)  ? "" : ("sysRef=" + this.SysRef + "&"))
            ;
        }

        /// <summary>
        /// This methods returns a string where the fields of this model 
        /// are appended by the URL parameters' names, without '?' and '&'.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public virtual async Task<ICollection<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachmentVesselCrewCertificationFKs(string sqlFilter = "") 
        {
            return 
                (await DTO.VesselCrewCertificationAttachment_VesselCrewCertification(
                    "vesselCrewCertification=" + this.ToStringUrlParameters() 
                    + (sqlFilter == "" ? "" : "&sqlFilter=" + sqlFilter) 
                )).Tables[0].AsEnumerable().Select(x => 
                new VesselCrewCertificationAttachment() 
                {
                    EntryID = x.Field<int>("entryID"), 
                    VesselCrewCertificationFK = x.Field<int>("vesselCrewCertificationFK"), 
                    VesselCrewCertificationFkData = x.Field<String>("vesselCrewCertificationFkData"), 
                    AttachmentType = x.Field<int>("attachmentTypeFK"), 
                    AttachmentTypeFkData = x.Field<String>("attachmentTypeFkData"), 
                    AttachmentFK = x.Field<int>("attachmentFK"), 
                    AttachmentFkData = x.Field<String>("attachmentFkData"), 
                    IsPicture = x.Field<bool>("isPicture"),
                    CreatedBy = x.Field<int?>("createdBy"), 
                    CreatedOn = x.Field<DateTime?>("createdOn"), 
                    UpdatedBy = x.Field<int?>("updatedBy"), 
                    UpdatedOn = x.Field<DateTime?>("updatedOn"), 
                    IsDeleted = x.Field<bool>("isDeleted"),
                    SysRowVersion = (long)x.Field<Decimal>("sysRowVersion"), 
                    SysRef = x.Field<String>("sysRef")
                }).ToList();
        }

        //----------------------------------------------------------------------------------------------------

        /// <summary>
        /// This method returns an object of Noncorporate which is the parent of this model instance,
        /// identified by this instance's foreign key to the parent row containing the primary key. 
        /// </summary>
        [InverseProperty("VesselCrewCertificationNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK 
        {
            get { return NoncorporateFK < 1 ? null : _Noncorporate != null ? _Noncorporate : _Noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE entryID=" + NoncorporateFK.ToString()).FirstOrDefault(); }
        }

        //----------------------------------------------------------------------------------------------------

        /// <summary>
        /// This method returns an object of VesselCrewQualification which is the parent of this model instance,
        /// identified by this instance's foreign key to the parent row containing the primary key. 
        /// </summary>
        [InverseProperty("VesselCrewCertificationVesselCrewQualificationFKs")]
        [ForeignKey("VesselCrewQualificationFK")]
        public virtual VesselCrewQualification VesselCrewQualificationVesselCrewQualificationFK 
        {
            get { return VesselCrewQualificationFK < 1 ? null : _VesselCrewQualification != null ? _VesselCrewQualification : _VesselCrewQualification = DTO.VesselCrewQualification_X("SELECT * FROM tbVesselCrewQualification WHERE entryID=" + VesselCrewQualificationFK.ToString()).FirstOrDefault(); }
        }


        //----------------------------------------------------------------------------------------------------

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value;}
        }

        /// <summary>
        /// Returns the sql parameters for use in calling the database stored procedures
        /// that perform all operations on a Db table.
        /// <br />Which in this case, serves this Model class VesselCrewCertification.  
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" ""ACTIVE"", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        
        //----------------------------------------------------------------------------------------------------

        /// <summary>
        /// Returns the sql parameters for use in calling the database stored procedures
        /// that perform all operations on a Db table.
        /// <br />Which in this case, serves this Model class VesselCrewCertification.  
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" ""ACTIVE"", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the sql parameters for use in calling the database stored procedures
        /// that perform all operations on a Db table.
        /// <br />Which in this case, serves this Model class VesselCrewCertification.  
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" ""ACTIVE"", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @offset = 2, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the sql parameters for use in calling the database stored procedures
        /// that perform all operations on a Db table.
        /// <br />Which in this case, serves this Model class VesselCrewCertification.  
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" ""ACTIVE"", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @offset = 3, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the sql parameters for use in calling the database stored procedures
        /// that perform all operations on a Db table.
        /// <br />Which in this case, serves this Model class VesselCrewCertification.  
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" ""ACTIVE"", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @offset = 4, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }



    /// <summary>
    /// This class provides time tested operations that can be applied on the VesselCrewCertification, including:
    /// <br />- Instantiate strongly typed C# object of VesselCrewCertification_Search and populate its properties.
    /// <br />- Use the method Search() to generate the parameters for use in calling VesselCrewCertification in Sql strings.
    /// </summary>    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VesselCrewCertification_Search
    { 
        #region Properties

        public int? EntryID_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public int? NoncorporateFK_1 { get; set; }

        public int? NoncorporateFK_2 { get; set; }

        public int? VesselCrewQualificationFK_1 { get; set; }

        public int? VesselCrewQualificationFK_2 { get; set; }

        public short? YearObtained_1 { get; set; }

        public short? YearObtained_2 { get; set; }
        #endregion Properties
        private string _SysDataSP = "st_VesselCrewCertification";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesselCrewCertification_Search() {}

        //----------------------------------------------------------------------------------------------------

        public string SysDataSP 
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value;}
        }

        /// <summary>
        /// This method returns the Sql parameters for use in calling a Sql Server stored procedure statement, 
        /// which in this case is in for a table "VesselCrewCertification".
        /// <br />The stored procedure uses the parameters to decide which of the records from the table 
        /// "VesselCrewCertification" are returned.  
        /// </summary>
        public string Search()
        {
            return 
                @"exec " 
                + SysDataSP + @" ""ACTIVE"", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
 
                + (EntryID_1 == null ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)))
  
                + (EntryID_2 == null ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)))
  
                + (NoncorporateFK_1 == null ? "" : (", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)))
  
                + (NoncorporateFK_2 == null ? "" : (", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)))
  
                + (VesselCrewQualificationFK_1 == null ? "" : (", @VesselCrewQualificationFK_1 = " + Utils.valNull(VesselCrewQualificationFK_1.ToString(), true)))
  
                + (VesselCrewQualificationFK_2 == null ? "" : (", @VesselCrewQualificationFK_2 = " + Utils.valNull(VesselCrewQualificationFK_2.ToString(), true)))
  
                + (YearObtained_1 == null ? "" : (", @YearObtained_1 = " + Utils.valNull(YearObtained_1.ToString(), true)))
  
                + (YearObtained_2 == null ? "" : (", @YearObtained_2 = " + Utils.valNull(YearObtained_2.ToString(), true)))
 
                + "";
        }
    }
}
