/*
 * Maps rows of tbLicensedCustomerActivity to an entity and builds text from it: query-string,
 * JSON-like and display strings, plus EXEC statements for a stored procedure. Four navigation
 * getters load parent rows on first read through DTO lookups and cache them in private fields,
 * which ToStringJson then nests. The entity's procedure name is a static shared by every instance
 * and thread, so setting it changes every later ALL and Row* call. LicensedCustomerActivity_Search
 * holds from/to bounds per key column and turns the bounds that are set into one EXEC string. None
 * of the methods run SQL except the getters; callers execute the returned text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Mapped to dbo.tbLicensedCustomerActivity; TABLE and _TableName below repeat the same name,
    /// so a rename must change all three.
    /// </summary>
    [Table("tbLicensedCustomerActivity", Schema="dbo")]
    
    public class LicensedCustomerActivity
    {
        /// <summary>
        /// Caches for the lazy parent getters. Null means not loaded yet, or the lookup found no
        /// row, in which case the query runs again on every read.
        /// </summary>
        private LicensedCustomer LicensedCustomerLicensedCustomerFK_FK;
        private LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK_FK;
        private Noncorporate NoncorporateAssignedPersonFK_FK;
        private AddressState AddressStateAddressStateFK_FK;

        public LicensedCustomerActivity() {}

        /// <summary>
        /// Identity value set by the database, so a new instance holds 0 until saved, and the
        /// string builders treat values below 1 as absent.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id" )]
        public int EntryID { get; set; }
        
        /// <summary>
        /// The ForeignKey attribute names the navigation property below. Being a non-nullable int,
        /// "no parent" is any value below 1, which the getter and ToStringUrlParameters both skip.
        /// </summary>
        [ForeignKey("LicensedCustomerLicensedCustomerFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Licensed Customer" )]
        public int LicensedCustomerFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Licensed Activity Type" )]
        [Required]
        public int LicensedActivityTypeFK { get; set; }

        /// <summary>
        /// Nullable keys use null for "no parent"; unlike the required keys, 0 counts as present
        /// and triggers a lookup.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Assigned Person" )]
        public int? AssignedPersonFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Address State" )]
        public int? AddressStateFK { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By" )]
        public int? CreatedBy { get; set;}
        
        /// <summary>
        /// The dd-MMM-yyyy format applies to display and edit views only; ToStringUrlParameters
        /// writes the date with the default DateTime.ToString, which depends on the current
        /// culture.
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set;}

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By" )]
        public int? UpdatedBy { get; set;}
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set;}
        
        /// <summary>
        /// Always emitted by ToStringUrlParameters, as True or False, because a bool has no absent
        /// state.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?" )]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field in MVC forms and always emitted in the string output, even
        /// when 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version" )]
        public long SysRowVersion { get; set; }
        
        /// <summary>
        /// Left out of the string output when null or empty.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref" )]
        public string SysRef { get; set; }
       

        public string _ModelName { get { return "LicensedCustomerActivity"; } }
        public const string TABLE = "tbLicensedCustomerActivity";
        public string _TableName { get { return "tbLicensedCustomerActivity"; } }
        /// <summary>
        /// Only names the procedure; nothing in this class executes it.
        /// </summary>
        public string _SelectSQL { get { return "spLicensedCustomerActivity_Json"; } }


        /// <summary>
        /// Same fields as ToStringUrlParameters without parents, with = turned into :, "" into ?
        /// and every &amp; removed. With EntryID 5, no keys, IsDeleted false and SysRowVersion 3
        /// the result is ?EntryID:5IsDeleted:FalseSysRowVersion:3|$.
        /// </summary>
        public override String ToString()
        {
            return ToStringUrlParameters().Replace("=", ":").Replace("\"\"", "?").Replace("&", "");
        }

        /// <summary>
        /// With withParents true, each present key becomes |Name=&lt;parent text&gt;|, and the
        /// parent's own ToStringUrlParameters(true) is nested inside it, so every expansion can
        /// cost a database query. A present key whose parent row isn't found makes the getter
        /// return null, and the nested call then throws NullReferenceException. The replacements
        /// then turn || into } and the closing |$ into |.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("\"\"", "?")
                .Replace("}0", "}").Replace("||", "}").Replace("|$", "|");
        }
        /// <summary>
        /// Emits "?" followed by Name=value&amp; pairs and ends with the |$ marker that the other
        /// formatters search for. Required keys are skipped below 1 and nullable fields when null.
        /// Values go in as they stand, without URL encoding.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "" : "EntryID="+EntryID+"&") 
            + (LicensedCustomerFK < 1 ? "" : (withParents ? "|LicensedCustomerFK=" + LicensedCustomerLicensedCustomerFK.ToStringUrlParameters(withParents) + "|" : "LicensedCustomerFK="+LicensedCustomerFK+"&"))
            + (LicensedActivityTypeFK < 1 ? "" : (withParents ? "|LicensedActivityTypeFK=" + LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents) + "|" : "LicensedActivityTypeFK="+LicensedActivityTypeFK+"&"))
            + (AssignedPersonFK == null ? "" : (withParents ? "|AssignedPersonFK=" + NoncorporateAssignedPersonFK.ToStringUrlParameters(withParents) + "|" : "AssignedPersonFK="+AssignedPersonFK+"&"))
            + (AddressStateFK == null ? "" : (withParents ? "|AddressStateFK=" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) + "|" : "AddressStateFK="+AddressStateFK+"&"))
            + (CreatedBy == null ? "" : "CreatedBy="+CreatedBy+"&")
            + (CreatedOn == null ? "" : "CreatedOn="+CreatedOn+"&")
            + (UpdatedBy == null ? "" : "UpdatedBy="+UpdatedBy+"&")
            + (UpdatedOn == null ? "" : "UpdatedOn="+UpdatedOn+"&")
            + "IsDeleted="+IsDeleted+"&"
            + "SysRowVersion="+SysRowVersion+"&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+SysRef+"&")
            + "|$";
        }

        /// <summary>
        /// Drops every ?, the |$ marker and all &amp; separators, so pairs run together, as in
        /// EntryID=5IsDeleted=FalseSysRowVersion=3. A ? inside SysRef is removed too.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("|$", "").Replace("&", "");
        }



        /// <summary>
        /// Lazy parent lookup, and the other three getters follow the same pattern. The first read
        /// with a valid key runs a SELECT by EntryID and caches the first row. The cache stays set
        /// if LicensedCustomerFK changes later, so the getter keeps returning the first parent it
        /// loaded.
        /// </summary>
        [ForeignKey("LicensedCustomerFK")]
        [InverseProperty("LicensedCustomerActivityLicensedCustomerFKs")]
        public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK
        {
            get
            {
                // Keys of 0 or below return null without touching the database.
                if (LicensedCustomerFK >= 1)
                {
                    if (LicensedCustomerLicensedCustomerFK_FK == null)
                    {
                        // Get from DB
                        LicensedCustomerLicensedCustomerFK_FK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + LicensedCustomerFK.ToString()).FirstOrDefault();
                    }
                    return LicensedCustomerLicensedCustomerFK_FK;
                }
                return null;
            }
        }
        /// <summary>
        /// Same lazy pattern for the activity type, again skipping keys below 1.
        /// </summary>
        [ForeignKey("LicensedActivityTypeFK")]
        [InverseProperty("LicensedCustomerActivityLicensedActivityTypeFKs")]
        public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK
        {
            get
            {
                if (LicensedActivityTypeFK >= 1)
                {
                    if (LicensedActivityTypeLicensedActivityTypeFK_FK == null)
                    {
                        // Get from DB
                        LicensedActivityTypeLicensedActivityTypeFK_FK = DTO.LicensedActivityType_X("SELECT * FROM tbLicensedActivityType WHERE EntryID=" + LicensedActivityTypeFK.ToString()).FirstOrDefault();
                    }
                    return LicensedActivityTypeLicensedActivityTypeFK_FK;
                }
                return null;
            }
        }
        /// <summary>
        /// Nullable key: any non-null value, 0 included, runs the lookup.
        /// </summary>
        [ForeignKey("AssignedPersonFK")]
        [InverseProperty("LicensedCustomerActivityAssignedPersonFKs")]
        public virtual Noncorporate NoncorporateAssignedPersonFK
        {
            get
            {
                if (AssignedPersonFK != null)
                {
                    if (NoncorporateAssignedPersonFK_FK == null)
                    {
                        // Get from DB
                        NoncorporateAssignedPersonFK_FK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + AssignedPersonFK.ToString()).FirstOrDefault();
                    }
                    return NoncorporateAssignedPersonFK_FK;
                }
                return null;
            }
        }
        /// <summary>
        /// Same as the assigned-person getter, for the address state.
        /// </summary>
        [ForeignKey("AddressStateFK")]
        [InverseProperty("LicensedCustomerActivityAddressStateFKs")]
        public virtual AddressState AddressStateAddressStateFK
        {
            get
            {
                if (AddressStateFK != null)
                {
                    if (AddressStateAddressStateFK_FK == null)
                    {
                        // Get from DB
                        AddressStateAddressStateFK_FK = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + AddressStateFK.ToString()).FirstOrDefault();
                    }
                    return AddressStateAddressStateFK_FK;
                }
                return null;
            }
        }


        #region Methods
        /// <summary>
        /// Static, so the value is shared by all instances and threads. It starts as the default
        /// procedure name.
        /// </summary>
        private static string _SysDataSP = "spLicensedCustomerActivity_SysData";
        /// <summary>
        /// The setter is public but the getter private, so outside code can redirect which
        /// procedure the EXEC builders call but cannot read the name back.
        /// </summary>
        public static string SysDataSP
        {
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
        /// Turns null into an empty string and doubles single quotes so the value stays inside a
        /// '...' literal; O'Brien becomes O''Brien.
        /// </summary>
        private static string SqlStringLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC "+ SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID,"") + "', @SessionFK='" + Utils.GetSessionValue(Sessions.SessionID,"") + "' , @MethodName='ALL', @filter='" + SqlStringLiteral(search) + "', @sortBy='', @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionFK='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' , @MethodName='ALL', @filter='" + SqlStringLiteral(search) + "', @id="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionFK='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' , @MethodName='ALL', @filter='" + SqlStringLiteral(search) + "', @lastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionFK='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' , @MethodName='ALL', @filter='" + SqlStringLiteral(search) + "', @previousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionFK='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' , @MethodName='ALL', @filter='" + SqlStringLiteral(search) + "', @nextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

    }
    
    /// <summary>
    /// Excluding SysDataSP from MVC binding stops request data from choosing the procedure name.
    /// The _1 properties are lower bounds and the _2 properties upper bounds.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LicensedCustomerActivity_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID" )]
        
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicensedCustomerFK" )]
        
        public int? LicensedCustomerFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicensedActivityTypeFK" )]
        
        public int? LicensedActivityTypeFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedPersonFK" )]
        
        public int? AssignedPersonFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressStateFK" )]
        
        public int? AddressStateFK_1 { get; set; }
       

        /// <summary>
        /// Declares, through its operator and message, that EntryID_2 must be at least EntryID_1.
        /// The other _2 bounds repeat this against their own _1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID" )]
        
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicensedCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LicensedCustomerFK" )]
        
        public int? LicensedCustomerFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicensedActivityTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LicensedActivityTypeFK" )]
        
        public int? LicensedActivityTypeFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AssignedPersonFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AssignedPersonFK" )]
        
        public int? AssignedPersonFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AddressStateFK" )]
        
        public int? AddressStateFK_2 { get; set; }
        

        /// <summary>
        /// Unlike the entity's static name, this is per instance, so each search object starts with
        /// the default and a change affects only that object.
        /// </summary>
        private string _SysDataSP = "spLicensedCustomerActivity_SysData";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionFK='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            +(EntryID_1 == null ? "" : ", @EntryID = "+Utils.valNull(EntryID_1.ToString(), true))
            +(EntryID_2 == null ? "" : ", @EntryID_2 = "+Utils.valNull(EntryID_2.ToString(), true))
            +(LicensedCustomerFK_1 == null ? "" : ", @LicensedCustomerFK = "+Utils.valNull(LicensedCustomerFK_1.ToString(), true))
            +(LicensedCustomerFK_2 == null ? "" : ", @LicensedCustomerFK_2 = "+Utils.valNull(LicensedCustomerFK_2.ToString(), true))
            +(LicensedActivityTypeFK_1 == null ? "" : ", @LicensedActivityTypeFK = "+Utils.valNull(LicensedActivityTypeFK_1.ToString(), true))
            +(LicensedActivityTypeFK_2 == null ? "" : ", @LicensedActivityTypeFK_2 = "+Utils.valNull(LicensedActivityTypeFK_2.ToString(), true))
            +(AssignedPersonFK_1 == null ? "" : ", @AssignedPersonFK = "+Utils.valNull(AssignedPersonFK_1.ToString(), true))
            +(AssignedPersonFK_2 == null ? "" : ", @AssignedPersonFK_2 = "+Utils.valNull(AssignedPersonFK_2.ToString(), true))
            +(AddressStateFK_1 == null ? "" : ", @AddressStateFK = "+Utils.valNull(AddressStateFK_1.ToString(), true))
            +(AddressStateFK_2 == null ? "" : ", @AddressStateFK_2 = "+Utils.valNull(AddressStateFK_2.ToString(), true));
        }
    }
    
}
