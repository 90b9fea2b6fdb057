/*
 * Holds the criteria of a department search form and turns them into one SQL text that runs a
 * stored procedure. Each criterion comes as a pair: the _1 property is a start or single value and
 * the _2 property is an end value. Search reads the current user and session ids and the criteria
 * set on the instance, and returns the finished "exec" string for other code to run. A criterion
 * is passed only when it is not null. Set SysDataSP before calling Search to run a different
 * procedure.
 */
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class Department_Search
    {




        #region Properties
        /// <summary>
        /// Default procedure name for Search. Only the public setter of SysDataSP can change it,
        /// and the class's Bind attribute keeps MVC model binding from setting it.
        /// </summary>
        private string sysDataSP = "hr.qw_hr_Department";
        /// <summary>
        /// Every int? criterion uses this regex as the form check, so only digits pass and a minus
        /// sign fails. Null means the criterion is left out of the query.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartmentName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string DepartmentName_1 { get; set; }
        /// <summary>
        /// Three states: true, false, or null. Null means Search leaves this filter out.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInternal")]
        public bool? IsInternal_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AgencyCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AgencyCode_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AltCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AltCode_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Abbreviation")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string Abbreviation_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailHod")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmailHod_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailDhod")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmailDhod_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailAll")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmailAll_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "CorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }






        //next range field properties


        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        /// <summary>
        /// GenericCompare fails validation when ParentFK_2 is below ParentFK_1, so a range such as
        /// 10 to 3 is reported before Search runs.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }

        /// <summary>
        /// The text and flag criteria with the _2 suffix are bound and checked for length, but
        /// Search reads only their _1 counterparts.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartmentName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string DepartmentName_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsInternal")]
        public bool? IsInternal_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AgencyCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AgencyCode_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AltCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AltCode_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Abbreviation")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string Abbreviation_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EmailHod")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmailHod_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EmailDhod")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmailDhod_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EmailAll")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmailAll_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CorporateFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2 { get; set; }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// All criteria start as null, so a new instance makes Search pass only the two session
        /// arguments.
        /// </summary>
        public Department_Search()
        {
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// The getter is private, so code outside the class can set the procedure name but cannot
        /// read it back.
        /// </summary>
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        /// <summary>
        /// Each call builds the text again from the current property values. The call changes no
        /// state, so it can be called more than once.
        /// </summary>
        public string Search()
        {
            // The string grows by appending. Every later piece starts with a comma because the
            // session arguments are always written first.
            string v = "";
            
            // The user id and session id are put between single quotes as @Sessions and @SID. Both
            // are read from the session when Search runs.
            v = "exec " + SysDataSP + " @Sessions = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'";

            // Each argument is named, so leaving one out does not move the others. For EntryID_1 =
            // 5 and EntryID_2 = null, only ", @EntryID_1 = " followed by the result of
            // valNull("5", true) is appended.
            v += EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true);
            v += EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true);
            
            v += ParentFK_1 == null ? "" : ", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true);
            v += ParentFK_2 == null ? "" : ", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true);
            // Text criteria go through valNull with false, while numeric and flag criteria use
            // true.
            v += DepartmentName_1 == null ? "" : ", @DepartmentName_1 = " + Utils.valNull(DepartmentName_1, false);
            
            // On a bool?, ToString gives "True" or "False", and that text is what goes to valNull.
            v += IsInternal_1 == null ? "" : ", @IsInternal_1 = " + Utils.valNull(IsInternal_1.ToString(), true);
            v += AgencyCode_1 == null ? "" : ", @AgencyCode_1 = " + Utils.valNull(AgencyCode_1, false);
            v += AltCode_1 == null ? "" : ", @AltCode_1 = " + Utils.valNull(AltCode_1, false);
            v += Abbreviation_1 == null ? "" : ", @Abbreviation_1 = " + Utils.valNull(Abbreviation_1, false);
            v += EmailHod_1 == null ? "" : ", @EmailHod_1 = " + Utils.valNull(EmailHod_1, false);
            v += EmailDhod_1 == null ? "" : ", @EmailDhod_1 = " + Utils.valNull(EmailDhod_1, false);
            v += EmailAll_1 == null ? "" : ", @EmailAll_1 = " + Utils.valNull(EmailAll_1, false);
            
            // The foreign-key ranges below follow the same pattern as EntryID: either end can be
            // given alone, and each is appended only when set.
            v += AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true);
            v += AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true);
            
            v += CorporateFK_1 == null ? "" : ", @CorporateFK_1 = " + Utils.valNull(CorporateFK_1.ToString(), true);
            v += CorporateFK_2 == null ? "" : ", @CorporateFK_2 = " + Utils.valNull(CorporateFK_2.ToString(), true);
            
            v += JobFK_1 == null ? "" : ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true);
            v += JobFK_2 == null ? "" : ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true);

            // The string is returned without being run, for example "exec <SysDataSP> @Sessions =
            // '7', @SID = '…', @JobFK_1 = …" when JobFK_1 is the only criterion set.
            return v;
        }


        #endregion Methods
    }
}
