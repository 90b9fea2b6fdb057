using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
 
    [Table("tbConfig", Schema = "dbo")]
    public partial class Config
    {
        /// <summary>Schema of the stored procedures, written before their names.</summary>
        public static string _DBSP = "dbo.";
        /// <summary>The SQL text of an empty value, as CRUD.NoncorporatePassport.cs compares input with it and writes it (named by its text).</summary>
        public const string nullData = "null";
        /// <summary>The names of the columns of Config that CRUD_Category.cs writes into its query.</summary>
        public static class Props
        {
            public const string UserFK_Int = "UserFK_Int";
        }

        /// <summary>The SQL value written for an empty number in the statements of CRUD.EmployeeNetpay-RoadType.cs (named by its text).</summary>
        public const string SqlNullForUpdation = "NULL";
        /// <summary>
        /// The scale of the numbers CRUD.EmployeeNetpay-RoadType.cs writes (Numeric(18, scale)). A hidden value of the program: declared only
        /// so that its callers compile; it is not in this repository, so it throws when read.
        /// </summary>
        public static int DecimalFormatEntry { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// The separators and queries of CRUD.NoncorporatePassport.cs (NoncorporatePassport). Hidden strings of the program: declared only
        /// so that their callers compile; they are not in this repository, so each throws when read.
        /// </summary>
        public static string sep { get { throw global::A.OTWB.Hidden(); } }
        public static string sepWizTicks { get { throw global::A.OTWB.Hidden(); } }
        public static string space { get { throw global::A.OTWB.Hidden(); } }
        public static string NoncorporatePassportGET() { throw global::A.OTWB.Hidden(); }
        public static string NoncorporatePassportFiltered() { throw global::A.OTWB.Hidden(); }
        public static string NoncorporatePassportUPDATE() { throw global::A.OTWB.Hidden(); }

        public int EntryID { get; set; }             
        public string ConfigName { get; set; }
        public string ConfigValue { get; set; }
        public int? ParentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        private static string _ModelSQL = "";


        public string _ModelName { get { return "Config"; } }
        public string _TableName { get { return "tbConfig"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwConfig]"; } }


        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(",", ";").Replace(":", "'").Replace(@"""", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(",", ";").Replace(":", "'").Replace(@"{", "(").Replace(@"}", ")").Replace(@"""", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return  ""
            + (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString() + "") 
            + (string.IsNullOrEmpty(this.ConfigName) ? "&ConfigName=null" : "&ConfigName=" + this.ConfigName + "") 
            + (string.IsNullOrEmpty(this.ConfigValue) ? "&ConfigValue=null" : "&ConfigValue=" + this.ConfigValue + "") 
            + (this.ParentFK.HasValue == false ? "" : !withParents ? "&ParentFK=" + this.ParentFK.ToString() + "" : "&ConfigParentFK=" + this.ConfigParentFK.ToStringUrlParameters(withParents) + "")
            + (this.CreatedBy.HasValue == false ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString() + "")
            + (this.CreatedOn.HasValue == false ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString() + "")
            + (this.UpdatedBy.HasValue == false ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "")
            + (this.UpdatedOn.HasValue == false ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "")
            + "&IsDeleted=" + this.IsDeleted.ToString() + ""
            + "&SysRowVersion=" + this.SysRowVersion.ToString() + ""
            + (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=null" : "&SysRef=" + this.SysRef + "")
            + ""; 
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("&", "").Replace("'", "");
        }


        public virtual async Task<ICollection<Config>> ConfigParentFKs(string sqlFilter = "")
        {
            return DTO.Config_X("SELECT * FROM tbConfig WHERE ParentFK = " + EntryID.ToString());
        }
        private Config _ConfigParentFK = null;
        [InverseProperty("ConfigParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual Config ConfigParentFK
        {
            get { return !this.ParentFK.HasValue ? null : (_ConfigParentFK == null ? ( _ConfigParentFK = DTO.Config_X("SELECT * FROM tbConfig WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault() ) : _ConfigParentFK); }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @", '" + pageNo.ToString(CultureInfo.InvariantCulture) + @"', '" + pageSize.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }
        public static string RowFirst(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }
        public static string RowLast(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }

        public static string RowPrevious(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }
        public static string RowNext(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    } 

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Config_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }

        public string ConfigName_1 { get; set; }
        public string ConfigValue_1 { get; set; }
        public string ConfigName_2 { get; set; }
        public string ConfigValue_2 { get; set; }

        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }

        private string _ModelSQL = "";


            public Config_Search() {}

            public string Search()
            {
            return   
               "EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
               + (EntryID_1 == null ? "" : @", @EntryID, " + Utils.valNull(EntryID_1.ToString(), true))
               + (EntryID_2 == null ? "" : @", @EntryID, " + Utils.valNull(EntryID_2.ToString(), true))
               + (ConfigName_1 == null ? "" : @", @ConfigName, " + Utils.valNull(ConfigName_1, false))
               + (ConfigValue_1 == null ? "" : @", @ConfigValue, " + Utils.valNull(ConfigValue_1, false))
               + (ConfigName_2 == null ? "" : @", @ConfigName, " + Utils.valNull(ConfigName_2, false))
               + (ConfigValue_2 == null ? "" : @", @ConfigValue, " + Utils.valNull(ConfigValue_2, false))
               + (ParentFK_1 == null ? "" : @", @ParentFK, " + Utils.valNull(ParentFK_1.ToString(), true))
               + (ParentFK_2 == null ? "" : @", @ParentFK, " + Utils.valNull(ParentFK_2.ToString(), true))
               ;
            }
 
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }





    #if REPEAT // built in ContactUs.cs
    [Table("tbContactUs", Schema = "dbo")]
    #endif
    public partial class ContactUs
    {
        #if REPEAT // built in ContactUs.cs
        public int EntryID { get; set; }             
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string TelephoneNumber { get; set; }
        public string Email { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        private static string _ModelSQL = "";


        #if REPEAT // built in ContactUs.cs
        public string _ModelName { get { return "ContactUs"; } }
        public string _TableName { get { return "tbContactUs"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwContactUs]"; } }
        #endif


        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(",", ";").Replace(":", "'").Replace(@"""", "");
        }

        #if REPEAT // built in ContactUs.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(",", ";").Replace(":", "'").Replace(@"{", "(").Replace(@"}", ")").Replace(@"""", "");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return  ""
            + (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString() + "") 
            + (string.IsNullOrEmpty(this.FirstName) ? "&FirstName=null" : "&FirstName=" + this.FirstName + "") 
            + (string.IsNullOrEmpty(this.LastName) ? "&LastName=null" : "&LastName=" + this.LastName + "") 
            + (string.IsNullOrEmpty(this.TelephoneNumber) ? "&TelephoneNumber=null" : "&TelephoneNumber=" + this.TelephoneNumber + "") 
            + (string.IsNullOrEmpty(this.Email) ? "&Email=null" : "&Email=" + this.Email + "") 
            + (string.IsNullOrEmpty(this.Subject) ? "&Subject=null" : "&Subject=" + this.Subject + "") 
            + (string.IsNullOrEmpty(this.Body) ? "&Body=null" : "&Body=" + this.Body + "") 
            + (this.CreatedBy.HasValue == false ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString() + "")
            + (this.CreatedOn.HasValue == false ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString() + "")
            + (this.UpdatedBy.HasValue == false ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "")
            + (this.UpdatedOn.HasValue == false ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "")
            + "&IsDeleted=" + this.IsDeleted.ToString() + ""
            + "&SysRowVersion=" + this.SysRowVersion.ToString() + ""
            + ""; 
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("&", "").Replace("'", "");
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @", '" + pageNo.ToString(CultureInfo.InvariantCulture) + @"', '" + pageSize.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }
        public static string RowFirst(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }
        public static string RowLast(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }

        public static string RowPrevious(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }
        public static string RowNext(int id, string search = "" )
        {
         return 
                @"EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', 'S'
                , '', " + Utils.valNull(search) + @" 
                , '" + id.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }

    } 

    public partial class ContactUs_Search
    {
        #if REPEAT // built in ContactUs_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in ContactUs_Search.cs
        public string FirstName_1 { get; set; }
        public string LastName_1 { get; set; }
        public string TelephoneNumber_1 { get; set; }
        public string Email_1 { get; set; }
        public string Subject_1 { get; set; }
        public string Body_1 { get; set; }
        public string FirstName_2 { get; set; }
        public string LastName_2 { get; set; }
        public string TelephoneNumber_2 { get; set; }
        public string Email_2 { get; set; }
        public string Subject_2 { get; set; }
        public string Body_2 { get; set; }
        #endif

        private string _ModelSQL = "";


            #if REPEAT // built in ContactUs_Search.cs
            public ContactUs_Search() {}
            #endif

            public string Search()
            {
            return   
               "EXEC " + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
               + (EntryID_1 == null ? "" : @", @EntryID, " + Utils.valNull(EntryID_1.ToString(), true))
               + (EntryID_2 == null ? "" : @", @EntryID, " + Utils.valNull(EntryID_2.ToString(), true))
               + (FirstName_1 == null ? "" : @", @FirstName, " + Utils.valNull(FirstName_1, false))
               + (LastName_1 == null ? "" : @", @LastName, " + Utils.valNull(LastName_1, false))
               + (TelephoneNumber_1 == null ? "" : @", @TelephoneNumber, " + Utils.valNull(TelephoneNumber_1, false))
               + (Email_1 == null ? "" : @", @Email, " + Utils.valNull(Email_1, false))
               + (Subject_1 == null ? "" : @", @Subject, " + Utils.valNull(Subject_1, false))
               + (Body_1 == null ? "" : @", @Body, " + Utils.valNull(Body_1, false))
               + (FirstName_2 == null ? "" : @", @FirstName, " + Utils.valNull(FirstName_2, false))
               + (LastName_2 == null ? "" : @", @LastName, " + Utils.valNull(LastName_2, false))
               + (TelephoneNumber_2 == null ? "" : @", @TelephoneNumber, " + Utils.valNull(TelephoneNumber_2, false))
               + (Email_2 == null ? "" : @", @Email, " + Utils.valNull(Email_2, false))
               + (Subject_2 == null ? "" : @", @Subject, " + Utils.valNull(Subject_2, false))
               + (Body_2 == null ? "" : @", @Body, " + Utils.valNull(Body_2, false))
               ;
            }
 
    }




}
