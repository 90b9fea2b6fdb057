/*
 * Maps tbHospitalManager rows to HospitalManager objects, each linking one MedicalHospital row and
 * one Noncorporate row through integer keys, and turns objects and search criteria into text.
 * ToStringUrlParameters serializes the fields, and the other string methods rewrite that text by
 * character replacement, optionally nesting each linked row's own text. The two navigation
 * properties load their row by EntryID through DTO methods on first read and cache it. The static
 * methods and HospitalManager_Search.Search build EXEC statements from a settable procedure name
 * and the current session values, and return the text without running it.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbHospitalManager", Schema = "dbo")]
    public partial class HospitalManager
    {
        #region Model ErpWebMedical


        /// <summary>
        /// Sets nothing, so both foreign keys start at 0, which every member here treats as no
        /// link: no pair is serialized and no row is loaded.
        /// </summary>
        public HospitalManager()
        {
            #region Default construsctor


            #endregion
        }



        /// Data Object for QueryExcute method to be OK.
        /// </summary>
        private static string _SysDataSP = "sp_SelectAll";

        /// <summary>
        /// Data object provider for method Query Excute method. 
        /// </summary>
        public static string SysDataSP
        {
            // Only this class reads the name. The field is static and belongs to this class alone,
            // so one assignment changes all later ALL and Row text for HospitalManager in every
            // request.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Get name of object.
        /// </summary>
        /// <returns></returns>
        public string _ModelName
        {
            get
            {
                return "HospitalManager";
            }
        }

        /// <summary>
        /// Get name of table.
        /// </summary>
        /// <returns></returns>
        public string _TableName
        {
            get
            {
                return "tbHospitalManager";
            }
        }

        /// <summary>
        /// Get query.
        /// </summary>
        /// <returns>Select query.</returns>
        public string _SelectSQL
        {
            get
            {
                return " SELECT * FROM tbHospitalManager";
            }
        }

        /// <summary>
        /// HospitalManager Class to JSON string.
        /// </summary>
        /// <returns>string.</returns>
        public override string ToString()
        {
            // Serializes without parents and swaps separators. For EntryID 4, MedicalHospitalFK 2,
            // NoncorporateFK 0, IsDeleted false, SysRowVersion 1 and no SysRef,
            // ?&EntryID=4&&MedicalHospitalFK=2&&IsDeleted=False&SysRowVersion=1&&SysRef= becomes
            // |EntryID:4||MedicalHospitalFK:2||IsDeleted:False|SysRowVersion:1||SysRef:.
            return ToStringUrlParameters().Replace("&", "|").Replace("=", ":").Replace("?", "");
        }

        /// <summary>
        /// HospitalManager Class to JSON and removed comma to uri request.
        /// </summary>
        /// <returns>string.</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so each key of 1 or more loads its row through the
            // matching navigation property and embeds that row's ToStringUrlParameters(true) text;
            // the first read of each link can query. Quotes are dropped, spaces and %20 become +,
            // and the leading ? stays.
            return ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", ":").Replace("\"", "").Replace(" ", "+").Replace("%20", "+");
        }

        /// <summary>
        /// There is no name field here, and the keys are plain ints, so a key below 1, rather than
        /// null, drops its pair. The EntryID, IsDeleted, SysRowVersion and SysRef keys always
        /// appear. CreatedBy, CreatedOn, UpdatedBy and UpdatedOn appear only when set, and null
        /// parts add nothing to the concatenation.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 leaves its key empty. With withParents true and MedicalHospitalFK
            // 2, the value becomes &MedicalHospitalFK= followed by whatever the hospital row's
            // ToStringUrlParameters(true) returns. Dates follow the current culture through
            // DateTime.ToString.
            return "?" + "&EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "&" : "")
                                                        + ((MedicalHospitalFK < 1) ? "" : (withParents) ? "&MedicalHospitalFK=" + MedicalHospitalMedicalHospitalFK.ToStringUrlParameters(withParents) + "&" : "&MedicalHospitalFK=" + MedicalHospitalFK.ToString() + "&")
                                                        + ((NoncorporateFK < 1) ? "" : (withParents) ? "&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "&NoncorporateFK=" + NoncorporateFK.ToString() + "&")
                                                        + ((CreatedBy == null) ? null : "&CreatedBy=" + CreatedBy.ToString() + "&")
                                                        + ((CreatedOn == null) ? null : "&CreatedOn=" + CreatedOn.ToString() + "&")
                                                        + ((UpdatedBy == null) ? null : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                                                        + ((UpdatedOn == null) ? null : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                                                        + "&IsDeleted=" + IsDeleted.ToString()
                                                        + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                                                        + ((String.IsNullOrEmpty(SysRef)) ? "&SysRef=" : ("&SysRef=" + SysRef + "&"))
                                                        + "";
        }

        /// <summary>
        /// HospitalManager Class to JSON and removed comma and "?" to uri query string.
        /// </summary>
        /// <returns>string.</returns>
        public string ToStringUrl()
        {
            // Removes the ? and every &, so the ToString example becomes
            // EntryID=4MedicalHospitalFK=2IsDeleted=FalseSysRowVersion=1SysRef=.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        #region Relational tables




        /// <summary>
        /// MedicalHospital let access to the ForeignKey.
        /// MedicalHospital row's is getting when this property is first read.
        /// </summary>
        private MedicalHospital _MedicalHospitalMedicalHospitalFK;
        /// <summary>
        /// ForeignKey and InverseProperty describe the link to MedicalHospitalFK and to the
        /// HospitalManagerMedicalHospitalFKs collection for the data-annotation model; the getter
        /// loads the row itself.
        /// </summary>
        [ForeignKey("MedicalHospitalFK")]
        [InverseProperty("HospitalManagerMedicalHospitalFKs")]
        public virtual MedicalHospital MedicalHospitalMedicalHospitalFK
        {
            get
            {
                // A key below 1 returns null with no query. Otherwise the first read fetches the
                // tbMedicalHospital row with that EntryID and keeps it, and later reads return it
                // even if MedicalHospitalFK has changed. If nothing matches, FirstOrDefault gives
                // null, nothing is kept, and the next read queries again.
                if (this.MedicalHospitalFK >= 1) return _MedicalHospitalMedicalHospitalFK ?? (_MedicalHospitalMedicalHospitalFK = DTO.MedicalHospital_X("SELECT * FROM tbMedicalHospital WHERE EntryID=" + this.MedicalHospitalFK).FirstOrDefault()); else return null;
            }
        }

        /// <summary>
        /// Noncorporate let access to the ForeignKey.
        /// Noncorporate row's is getting when this property is first read.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("HospitalManagerNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                // Same rule for NoncorporateFK, with its own cached field, so reading one link
                // never loads the other.
                if (this.NoncorporateFK >= 1) return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.NoncorporateFK).FirstOrDefault()); else return null;
            }
        }


        #endregion
        #region Table Operator


        #region ALL

        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
                    ,@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endregion //ALL

        #region Rows First


        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'FirstPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'LastPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'PreviousPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'NextPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endregion
        #endregion
        #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// MedicalHospitalFK and NoncorporateFK are not nullable; 0, the default, and negative
        /// values mean no link everywhere in this class.
        /// </summary>
        public int MedicalHospitalFK { get; set; }
        public int NoncorporateFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }


    /// <summary>
    /// CollectionQuery class provides API to sql apps and other.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HospitalManager_Search
    {
        #region Constructor
        public HospitalManager_Search()
        {
            /// <summary>
            /// Default constructor.
            /// </summary>
        }
        #endregion

        #region Fields

        /// <summary>
        /// Data Object for QueryExcute method to be OK.
        /// </summary>
        private string _SysDataSP = "sp_SelectAll";

        /// <summary>
        /// Data object provider for method Query Excute method. 
        /// </summary>
        public string SysDataSP
        {
            // Per instance, unlike HospitalManager.SysDataSP. Bind excludes it from MVC model
            // binding, so request values do not set it; only code does.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Search using 
        /// </summary>
        /// <returns>SQL string.</returns>
        public string Search()
        {
            // Adds a parameter only for each filter that is set, in a fixed order: EntryID, then
            // MedicalHospitalFK, then NoncorporateFK, with _1 before _2. With MedicalHospitalFK_1
            // 2 and NoncorporateFK_2 7, the text ends ,@MedicalHospitalFK_1= <valNull("2",
            // true)>,@NoncorporateFK_2= <valNull("7", true)>. Every filter here is numeric, so
            // each passes true, and no search or paging parameters are sent.
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    //filterEntryID_1
                    + ((EntryID_1 == null) ? "" : ",@EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "")
                    //filterEntryID_2
                    + ((EntryID_2 == null) ? "" : ",@EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "")
                    //filterMedicalHospitalFK_1
                    + ((MedicalHospitalFK_1 == null) ? "" : ",@MedicalHospitalFK_1= " + MyCode.Utils.valNull(MedicalHospitalFK_1.ToString(), true) + "")
                    //filterMedicalHospitalFK_2
                    + ((MedicalHospitalFK_2 == null) ? "" : ",@MedicalHospitalFK_2= " + MyCode.Utils.valNull(MedicalHospitalFK_2.ToString(), true) + "")
                    //filterNoncorporateFK_1
                    + ((NoncorporateFK_1 == null) ? "" : ",@NoncorporateFK_1= " + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) + "")
                    //filterNoncorporateFK_2
                    + ((NoncorporateFK_2 == null) ? "" : ",@NoncorporateFK_2= " + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) + "")
                    ;
        }
        #endregion
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Each suffixed property becomes the parameter of the same name, so a _1 and _2 pair
        /// travels as two separate parameters.
        /// </summary>
        public int? MedicalHospitalFK_1 { get; set; }
        public int? MedicalHospitalFK_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
    }
}
