/*
 * Builds and runs the insert-or-update statement for three record kinds: Customer, Noncorporate
 * and Employee. Each method follows the same steps. It validates the object for creation, turns
 * every property into SQL text, hands the table name and four text pieces to Utils.I, and maps the
 * reader it returns into a list with the matching DTO method. The four pieces grow side by side:
 * Columns and Values feed the insert, Columns2 is a name=value list with the same values, and
 * Where is the key match. All strings are local, so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Inserts a Customer (the row of its user and noncorporate, updated when it stands already) and returns it as saved
        /// (CommonBusinessLogic.LoginUserData.cs, CommonBusinessLogic.LoginCustomer.cs).
        /// </summary>
        public static async Task<List<Customer>> Insert(Customer pCustomer)
        {
            // Validation is awaited before any SQL text is built, so an object it rejects by
            // throwing never reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(pCustomer, Utils.CrudAction.Create);
            // Each piece starts empty, and every field adds to it with a leading separator: a
            // comma, or " AND " for Where. The first separator is cut off at the end with
            // Substring, so no field needs to know whether it comes first.
            string Columns = "", Columns2 = "";
            string Values = "", Where = "";
            string NewValue;
            // Ids, numbers and flags go through valNull with true as the second argument, while
            // text fields and dates pass only the value. The same NewValue goes into Values and
            // Columns2, so the insert and the name=value list always carry the same value for a
            // column.
            NewValue = Utils.valNull(pCustomer.CorporateFK.ToString(), true);
            Values = Values + "," + NewValue;
            // The insert pairs Columns and Values by position, so both must grow in the same
            // order. Each block appends to both in one step; a new field must do the same, or
            // every later value lands in the wrong column.
            Columns += ",CorporateFK";
            Columns2 = Columns2 + @",CorporateFK=" + NewValue;

            NewValue = Utils.valNull(pCustomer.NoncorporateFK.ToString(), true);
            // NoncorporateFK and UserDataFK are the only fields that also enter Where, so together
            // they are the key Utils.I gets for matching a row. If valNull yields 5 and 9, Where
            // becomes " AND NoncorporateFK=5 AND UserDataFK=9".
            Where = Where + @" AND NoncorporateFK=" + NewValue;
            Values = Values + "," + NewValue;
            Columns += ",NoncorporateFK";
            Columns2 = Columns2 + @",NoncorporateFK=" + NewValue;

            // Decimals are turned into text with the invariant culture, so the decimal separator
            // is always a dot whatever the server culture. For example, 1500.5 stays "1500.5"
            // rather than "1500,5", which the comma-joined Values list would split into two
            // values.
            NewValue = Utils.valNull(Convert.ToString(pCustomer.CreditLimit, CultureInfo.InvariantCulture), true);
            Values = Values + "," + NewValue;
            Columns += ",CreditLimit";
            Columns2 = Columns2 + @",CreditLimit=" + NewValue;

            // TaxId, VATId, PayerID and Notes are text and get valNull without the flag.
            NewValue = Utils.valNull(pCustomer.TaxId);
            Values = Values + "," + NewValue;
            Columns += ",TaxId";
            Columns2 = Columns2 + @",TaxId=" + NewValue;

            NewValue = Utils.valNull(pCustomer.VATId);
            Values = Values + "," + NewValue;
            Columns += ",VATId";
            Columns2 = Columns2 + @",VATId=" + NewValue;

            // UserDataFK is the second key added to Where; it also appears in Values and Columns2,
            // so it is both matched on and written.
            NewValue = Utils.valNull(pCustomer.UserDataFK.ToString(), true);
            Where = Where + @" AND UserDataFK=" + NewValue;
            Values = Values + "," + NewValue;
            Columns += ",UserDataFK";
            Columns2 = Columns2 + @",UserDataFK=" + NewValue;

            NewValue = Utils.valNull(pCustomer.PayerID);
            Values = Values + "," + NewValue;
            Columns += ",PayerID";
            Columns2 = Columns2 + @",PayerID=" + NewValue;

            // Dates pass through Utils.ToDateString first, then through valNull in the same call
            // shape as text fields.
            NewValue = Utils.valNull(Utils.ToDateString(pCustomer.LastDepositDate));
            Values = Values + "," + NewValue;
            Columns += ",LastDepositDate";
            Columns2 = Columns2 + @",LastDepositDate=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pCustomer.LastPaymentDate));
            Values = Values + "," + NewValue;
            Columns += ",LastPaymentDate";
            Columns2 = Columns2 + @",LastPaymentDate=" + NewValue;

            NewValue = Utils.valNull(Convert.ToString(pCustomer.QrPerTransactionLimit, CultureInfo.InvariantCulture), true);
            Values = Values + "," + NewValue;
            Columns += ",QrPerTransactionLimit";
            Columns2 = Columns2 + @",QrPerTransactionLimit=" + NewValue;

            NewValue = Utils.valNull(Convert.ToString(pCustomer.QrDailyLimit, CultureInfo.InvariantCulture), true);
            Values = Values + "," + NewValue;
            Columns += ",QrDailyLimit";
            Columns2 = Columns2 + @",QrDailyLimit=" + NewValue;

            NewValue = Utils.valNull(pCustomer.IsMerchantQrSuspended.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",IsMerchantQrSuspended";
            Columns2 = Columns2 + @",IsMerchantQrSuspended=" + NewValue;

            NewValue = Utils.valNull(pCustomer.IsCustomerQrSuspended.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",IsCustomerQrSuspended";
            Columns2 = Columns2 + @",IsCustomerQrSuspended=" + NewValue;

            NewValue = Utils.valNull(pCustomer.Notes);
            Values = Values + "," + NewValue;
            Columns += ",Notes";
            Columns2 = Columns2 + @",Notes=" + NewValue;

            NewValue = Utils.valNull(pCustomer.CreatedBy.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",CreatedBy";
            Columns2 = Columns2 + @",CreatedBy=" + NewValue;

            // CreatedBy and CreatedOn are taken from the object, not from the clock, so the caller
            // must set them before Insert.
            NewValue = Utils.valNull(Utils.ToDateString(pCustomer.CreatedOn));
            Values = Values + "," + NewValue;
            Columns += ",CreatedOn";
            Columns2 = Columns2 + @",CreatedOn=" + NewValue;

            // UpdatedBy and UpdatedOn are written as a bare SQL null, and IsDeleted as the quoted
            // literal 'false', without valNull. The same literals go into Columns2, so the
            // name=value list also sets these three columns to these fixed values.
            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedBy";
            Columns2 = Columns2 + @",UpdatedBy=" + NewValue;

            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedOn";
            Columns2 = Columns2 + @",UpdatedOn=" + NewValue;

            NewValue = "'false'";
            Values = Values + "," + NewValue;
            Columns += ",IsDeleted";
            Columns2 = Columns2 + @",IsDeleted=" + NewValue;

            // Substring(1) drops the leading comma of each list, and Substring(5) drops the
            // five-character " AND ", turning " AND NoncorporateFK=5 AND UserDataFK=9" into
            // "NoncorporateFK=5 AND UserDataFK=9". Where must hold at least one key, or
            // Substring(5) throws ArgumentOutOfRangeException before anything is sent.
            SqlDataReader dr = await Utils.I(@"tbCustomer", Columns.Substring(1), Values.Substring(1), Columns2.Substring(1), Where.Substring(5));
            // DTO.Customer turns the reader from Utils.I into the returned list, so the caller
            // gets the row as saved rather than pCustomer itself.
            return DTO.Customer(dr);
        }

        /// <summary>
        /// Inserts a Noncorporate (the row of its user, updated when it stands already) and returns it as saved
        /// (CommonBusinessLogic.LoginUserData.cs).
        /// </summary>
        public static async Task<List<Noncorporate>> Insert(Noncorporate pNoncorporate)
        {
            // Same steps as the Customer method, for tbNoncorporate; here UserDataFK is the only
            // key put into Where.
            await BusinessLogic.ValidateBeforePost(pNoncorporate, Utils.CrudAction.Create);
            string Columns = "", Columns2 = "";
            string Values = "", Where = "";
            string NewValue;
            NewValue = Utils.valNull(pNoncorporate.NoncorporateFullName);
            Values = Values + "," + NewValue;
            Columns += ",NoncorporateFullName";
            Columns2 = Columns2 + @",NoncorporateFullName=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.FirstName);
            Values = Values + "," + NewValue;
            Columns += ",FirstName";
            Columns2 = Columns2 + @",FirstName=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.SurName);
            Values = Values + "," + NewValue;
            Columns += ",SurName";
            Columns2 = Columns2 + @",SurName=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.TitleFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",TitleFK";
            Columns2 = Columns2 + @",TitleFK=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.IsFemale.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",IsFemale";
            Columns2 = Columns2 + @",IsFemale=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.MotherFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",MotherFK";
            Columns2 = Columns2 + @",MotherFK=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.FatherFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",FatherFK";
            Columns2 = Columns2 + @",FatherFK=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pNoncorporate.BirthDate));
            Values = Values + "," + NewValue;
            Columns += ",BirthDate";
            Columns2 = Columns2 + @",BirthDate=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.StateOfBirth.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",StateOfBirth";
            Columns2 = Columns2 + @",StateOfBirth=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.Nationality.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",Nationality";
            Columns2 = Columns2 + @",Nationality=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.UserDataFK.ToString(), true);
            // With UserDataFK as the sole key, a user id that valNull yields as 9 gives the final
            // match text "UserDataFK=9" after Substring(5).
            Where = Where + @" AND UserDataFK=" + NewValue;
            Values = Values + "," + NewValue;
            Columns += ",UserDataFK";
            Columns2 = Columns2 + @",UserDataFK=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.AcctOfficer.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",AcctOfficer";
            Columns2 = Columns2 + @",AcctOfficer=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.BVN);
            Values = Values + "," + NewValue;
            Columns += ",BVN";
            Columns2 = Columns2 + @",BVN=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.Notes);
            Values = Values + "," + NewValue;
            Columns += ",Notes";
            Columns2 = Columns2 + @",Notes=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.IsFromJtb.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",IsFromJtb";
            Columns2 = Columns2 + @",IsFromJtb=" + NewValue;

            // JtbTaxPayerNo, JtbAllocatedTin and EbsPayerID are turned into text with ToString and
            // flagged like ids, unlike BVN and the other text fields.
            NewValue = Utils.valNull(pNoncorporate.JtbTaxPayerNo.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",JtbTaxPayerNo";
            Columns2 = Columns2 + @",JtbTaxPayerNo=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.JtbAllocatedTin.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",JtbAllocatedTin";
            Columns2 = Columns2 + @",JtbAllocatedTin=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.EbsPayerID.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",EbsPayerID";
            Columns2 = Columns2 + @",EbsPayerID=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.NameClean);
            Values = Values + "," + NewValue;
            Columns += ",NameClean";
            Columns2 = Columns2 + @",NameClean=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.PhoneCountryCodeFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",PhoneCountryCodeFK";
            Columns2 = Columns2 + @",PhoneCountryCodeFK=" + NewValue;

            // PhoneNumber is converted with the invariant culture and flagged, so it is handled
            // like a number rather than like text such as EmailAddress below.
            NewValue = Utils.valNull(Convert.ToString(pNoncorporate.PhoneNumber, CultureInfo.InvariantCulture), true);
            Values = Values + "," + NewValue;
            Columns += ",PhoneNumber";
            Columns2 = Columns2 + @",PhoneNumber=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.EmailAddress);
            Values = Values + "," + NewValue;
            Columns += ",EmailAddress";
            Columns2 = Columns2 + @",EmailAddress=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.ReligionFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",ReligionFK";
            Columns2 = Columns2 + @",ReligionFK=" + NewValue;

            NewValue = Utils.valNull(pNoncorporate.CreatedBy.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",CreatedBy";
            Columns2 = Columns2 + @",CreatedBy=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pNoncorporate.CreatedOn));
            Values = Values + "," + NewValue;
            Columns += ",CreatedOn";
            Columns2 = Columns2 + @",CreatedOn=" + NewValue;

            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedBy";
            Columns2 = Columns2 + @",UpdatedBy=" + NewValue;

            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedOn";
            Columns2 = Columns2 + @",UpdatedOn=" + NewValue;

            // Same fixed literals as for Customer: the insert and the name=value list both write
            // null to UpdatedBy and UpdatedOn, and 'false' to IsDeleted.
            NewValue = "'false'";
            Values = Values + "," + NewValue;
            Columns += ",IsDeleted";
            Columns2 = Columns2 + @",IsDeleted=" + NewValue;

            // tbNoncorporate gets the four pieces, and DTO.Noncorporate maps the returned reader.
            SqlDataReader dr = await Utils.I(@"tbNoncorporate", Columns.Substring(1), Values.Substring(1), Columns2.Substring(1), Where.Substring(5));
            return DTO.Noncorporate(dr);
        }

        /// <summary>
        /// Inserts an Employee (the row of its user, updated when it stands already) and returns it as saved
        /// (CommonBusinessLogic.LoginCustomer.cs).
        /// </summary>
        public static async Task<List<Employee>> Insert(Employee pEmployee)
        {
            // Same steps again, for tbEmployee, keyed on UserDataFK alone. Unlike in the Customer
            // method, NoncorporateFK here is a plain written column, not part of Where.
            await BusinessLogic.ValidateBeforePost(pEmployee, Utils.CrudAction.Create);
            string Columns = "", Columns2 = "";
            string Values = "", Where = "";
            string NewValue;
            NewValue = Utils.valNull(pEmployee.FirstName);
            Values = Values + "," + NewValue;
            Columns += ",FirstName";
            Columns2 = Columns2 + @",FirstName=" + NewValue;

            NewValue = Utils.valNull(pEmployee.MiddleName);
            Values = Values + "," + NewValue;
            Columns += ",MiddleName";
            Columns2 = Columns2 + @",MiddleName=" + NewValue;

            NewValue = Utils.valNull(pEmployee.LastName);
            Values = Values + "," + NewValue;
            Columns += ",LastName";
            Columns2 = Columns2 + @",LastName=" + NewValue;

            NewValue = Utils.valNull(pEmployee.TitleFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",TitleFK";
            Columns2 = Columns2 + @",TitleFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.StaffID);
            Values = Values + "," + NewValue;
            Columns += ",StaffID";
            Columns2 = Columns2 + @",StaffID=" + NewValue;

            // Gender and Religion are text fields passed without the flag, while ReligionFK
            // further down is an id; both religion columns are written.
            NewValue = Utils.valNull(pEmployee.Gender);
            Values = Values + "," + NewValue;
            Columns += ",Gender";
            Columns2 = Columns2 + @",Gender=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pEmployee.BirthDate));
            Values = Values + "," + NewValue;
            Columns += ",BirthDate";
            Columns2 = Columns2 + @",BirthDate=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pEmployee.DateEmployed));
            Values = Values + "," + NewValue;
            Columns += ",DateEmployed";
            Columns2 = Columns2 + @",DateEmployed=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pEmployee.DateTerminated));
            Values = Values + "," + NewValue;
            Columns += ",DateTerminated";
            Columns2 = Columns2 + @",DateTerminated=" + NewValue;

            NewValue = Utils.valNull(pEmployee.RankFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",RankFK";
            Columns2 = Columns2 + @",RankFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.Notes);
            Values = Values + "," + NewValue;
            Columns += ",Notes";
            Columns2 = Columns2 + @",Notes=" + NewValue;

            // secLevel keeps its lower-case spelling, which is also the column name written into
            // the SQL.
            NewValue = Utils.valNull(pEmployee.secLevel.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",secLevel";
            Columns2 = Columns2 + @",secLevel=" + NewValue;

            NewValue = Utils.valNull(pEmployee.Religion);
            Values = Values + "," + NewValue;
            Columns += ",Religion";
            Columns2 = Columns2 + @",Religion=" + NewValue;

            NewValue = Utils.valNull(pEmployee.BirthTownFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",BirthTownFK";
            Columns2 = Columns2 + @",BirthTownFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.StateOfResidenceFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",StateOfResidenceFK";
            Columns2 = Columns2 + @",StateOfResidenceFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.UserDataFK.ToString(), true);
            Where = Where + @" AND UserDataFK=" + NewValue;
            Values = Values + "," + NewValue;
            Columns += ",UserDataFK";
            Columns2 = Columns2 + @",UserDataFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.PencomID);
            Values = Values + "," + NewValue;
            Columns += ",PencomID";
            Columns2 = Columns2 + @",PencomID=" + NewValue;

            // ProcessingLimit uses the invariant culture like the Customer limits, so 2500.75 is
            // written with a dot.
            NewValue = Utils.valNull(Convert.ToString(pEmployee.ProcessingLimit, CultureInfo.InvariantCulture), true);
            Values = Values + "," + NewValue;
            Columns += ",ProcessingLimit";
            Columns2 = Columns2 + @",ProcessingLimit=" + NewValue;

            NewValue = Utils.valNull(pEmployee.NoncorporateFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",NoncorporateFK";
            Columns2 = Columns2 + @",NoncorporateFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.EmployerFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",EmployerFK";
            Columns2 = Columns2 + @",EmployerFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.ReligionFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",ReligionFK";
            Columns2 = Columns2 + @",ReligionFK=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pEmployee.ExpectedRetirementDate));
            Values = Values + "," + NewValue;
            Columns += ",ExpectedRetirementDate";
            Columns2 = Columns2 + @",ExpectedRetirementDate=" + NewValue;

            NewValue = Utils.valNull(pEmployee.RefID);
            Values = Values + "," + NewValue;
            Columns += ",RefID";
            Columns2 = Columns2 + @",RefID=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pEmployee.DateResumed));
            Values = Values + "," + NewValue;
            Columns += ",DateResumed";
            Columns2 = Columns2 + @",DateResumed=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pEmployee.DateConfirmed));
            Values = Values + "," + NewValue;
            Columns += ",DateConfirmed";
            Columns2 = Columns2 + @",DateConfirmed=" + NewValue;

            NewValue = Utils.valNull(pEmployee.FileNo);
            Values = Values + "," + NewValue;
            Columns += ",FileNo";
            Columns2 = Columns2 + @",FileNo=" + NewValue;

            NewValue = Utils.valNull(pEmployee.EmploymentTypeFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",EmploymentTypeFK";
            Columns2 = Columns2 + @",EmploymentTypeFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.ParentFK.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",ParentFK";
            Columns2 = Columns2 + @",ParentFK=" + NewValue;

            NewValue = Utils.valNull(pEmployee.CreatedBy.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",CreatedBy";
            Columns2 = Columns2 + @",CreatedBy=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pEmployee.CreatedOn));
            Values = Values + "," + NewValue;
            Columns += ",CreatedOn";
            Columns2 = Columns2 + @",CreatedOn=" + NewValue;

            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedBy";
            Columns2 = Columns2 + @",UpdatedBy=" + NewValue;

            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedOn";
            Columns2 = Columns2 + @",UpdatedOn=" + NewValue;

            NewValue = "'false'";
            Values = Values + "," + NewValue;
            Columns += ",IsDeleted";
            Columns2 = Columns2 + @",IsDeleted=" + NewValue;

            // Where holds only " AND UserDataFK=..." here, which Substring(5) cuts to
            // "UserDataFK=..."; DTO.Employee then maps the returned reader into the list.
            SqlDataReader dr = await Utils.I(@"tbEmployee", Columns.Substring(1), Values.Substring(1), Columns2.Substring(1), Where.Substring(5));
            return DTO.Employee(dr);
        }
    }
}
