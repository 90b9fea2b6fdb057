/*
 * Loads rows linked to one Noncorporate record. Each method gives a DTO method some query text
 * that ties a child table to this object's EntryID, then adds an optional condition from the
 * caller. Most methods pass only a where clause with a table-qualified column, while
 * DrivingLicense and Employee pass a full SELECT on tb-prefixed tables. The select argument is
 * required: a null value throws NullReferenceException at select.Trim().
 */
using ErpWeb.Services;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class Noncorporate
    {
        /// <summary>
        /// If select is empty or blank, it is appended unchanged. Otherwise a leading "where" is
        /// cut and the text is prefixed with " And ", so "where Active=1" becomes " And  Active=1".
        /// </summary>
        public async Task<ICollection<CustomerPhone>> CustomerPhone(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }

            var result = await DTO.CustomerPhone("where [Noncorporate]." +
                                                  this.EntryID.ToString() +
                                                  select + "");

            return result;
        }
        /// <summary>
        /// With EntryID 42 and that example, the text becomes "where [Deaths].NoncorporateID = 42
        /// And  Active=1". The collection is returned directly from the awaited DTO call.
        /// </summary>
        public async Task<ICollection<Deaths>> Deaths(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }

            var result = await DTO.Deaths("where [Deaths].NoncorporateID = " +
                                                  this.EntryID.ToString() +
                                                  select + "");

            return result;
        }

        /// <summary>
        /// Filters Divorce rows on NoncorporateID.
        /// </summary>
        public async Task<ICollection<Divorce>> Divorce(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }

            var result = await DTO.Divorce("where [Divorce].NoncorporateID = " +
                                                  this.EntryID.ToString() +
                                                  select + "");

            return result;
        }

        /// <summary>
        /// Sends the same text to DTO.Divorce as Divorce, so both return the same rows.
        /// </summary>
        public async Task<ICollection<Divorce>> Divorce1(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }

            var result = await DTO.Divorce("where [Divorce].NoncorporateID = " +
                                                  this.EntryID.ToString() +
                                                  select + "");

            return result;
        }

        /// <summary>
        /// Builds a full SELECT on tbDrivingLicense and matches on NoncorporateFK, not on
        /// NoncorporateID.
        /// </summary>
        public async Task<ICollection<DrivingLicense>> DrivingLicense(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }

            var result = await DTO.DrivingLicense("SELECT * FROM tbDrivingLicense WHERE NoncorporateFK = " +
                                                  this.EntryID.ToString() +
                                                  select + "");

            return result;
        }

        /// <summary>
        /// Filters DuplicatedNoncorporate rows whose NoncorporateID equals this EntryID.
        /// </summary>
        public async Task<ICollection<DuplicatedNoncorporate>> 
        DuplicatedNoncorporate(string select)

        {

            if (select.Trim() != "")

            {

                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);

            }
            
            var result = await DTO.DuplicatedNoncorporate("where [DuplicatedNoncorporate].NoncorporateID = " +

                                                  this.EntryID.ToString() +

                                                  select + "");

            return result;
        }

        public async Task<ICollection<EmergencyReport>> EmergencyReport(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }



            // Matches this EntryID against CustomerID. EmergencyReport1 matches the same value
            // against EmployeeID, so the caller picks the method by the role this record plays on
            // the report.
            var result = await DTO.EmergencyReport("where [EmergencyReport].CustomerID= " +

                                                  this.EntryID.ToString() +

                                                  select + "");



            return result;
        }


        /// <summary>
        /// Same preparation steps as EmergencyReport; only the EmployeeID column differs.
        /// </summary>
        public async Task<ICollection<EmergencyReport>> EmergencyReport1(string 

        select)

        {

            if (select.Trim() != "")

            {

                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);

            }



            var result = await DTO.EmergencyReport("where [EmergencyReport].EmployeeID = " +

                                                  this.EntryID.ToString() +

                                                  select + "");



            return result;
        }

        /// <summary>
        /// Builds a full SELECT on tbEmployee, matched on NoncorporateFK.
        /// </summary>
        public async Task<ICollection<Employee>> Employee(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }

            var result = await DTO.Employee("SELECT * FROM tbEmployee WHERE NoncorporateFK = " +
                                                  this.EntryID.ToString() +
                                                  select + "");

            return result;
        }

        /// <summary>
        /// Matches [EmployeeGuarantor].NoncorporateID to this EntryID.
        /// </summary>
        public async Task<ICollection<EmployeeGuarantor>> EmployeeGuarantor(string select)
        {
            if (select.Trim() != "")
            {
                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);
            }

            var result = await DTO.EmployeeGuarantor("where [EmployeeGuarantor].NoncorporateID = " +
                                                  this.EntryID.ToString() +
                                                  select + "");

            return result;
        }

        /// <summary>
        /// Qualifies the column with Employee and matches its TbNoncorporateID column, not a column
        /// of EmployeeGuarantor, before passing the text to DTO.EmployeeGuarantor.
        /// </summary>
        public async Task<ICollection<EmployeeGuarantor>> EmployeeGuarantor1(string 

        select)

        {

            if (select.Trim() != "")

            {

                select = " And " + (select.Trim().ToLower().StartsWith("where") ? select.Trim().Substring(5) : select);

            }



            var result = await DTO.EmployeeGuarantor("where Employee.TbNoncorporateID = " +

                                                  this.EntryID.ToString() +

                                                  select + "");



            return result;
        }

    }
}
