/*
 * Loads the lists of child records that belong to one Noncorporate entry, one method per table.
 * Each method builds a SELECT over a single table, keeps only rows whose EntryID equals this
 * instance's EntryID, adds a fixed ORDER BY, and awaits the DTO method of the same name with that
 * SQL text. Every method first adjusts the optional extra-column list so it can follow the fixed
 * columns. No method depends on another's result, and they share no state except EntryID.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Noncorporate
    {
        #region Get Ext Method

        /// <summary>
        /// Returns only enumeration rows of this entry whose EnumPlntFled is 'atwMISC-1' and whose
        /// EnumAppl is 'OTR', sorted by EnumCode. Any extra columns given in fields follow the four
        /// fixed en columns.
        /// </summary>
        public async Task<ICollection<EnumerationArea>> GetAreasAsync(string fields = null)
        {
            // Extra columns need a comma to join the fixed select list. The check runs on the
            // trimmed text, so a caller who already wrote the leading ", " does not get a second
            // one. For example, "en.EnumLong" becomes ", en.EnumLong" and yields "en.EnumText,
            // en.EnumLong", while ", en.EnumLong" is left as it is. Null or blank input skips the
            // prefix, and concatenating null adds nothing to the SQL.
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // The SQL is built as one string: fields is written straight after the last fixed
            // column, and EntryID is placed between single quotes in the WHERE clause. Both become
            // part of the query text itself rather than separate values.
            List<EnumerationArea> result = await DTO.EnumerationArea(@"select en.EnumID, en.EnumCode, en.EnumDesc, en.EnumText" + fields + @"
    from tuEnumMaster en

    where en.EntryID = '" + EntryID + @"' and en.EnumPlntFled = 'atwMISC-1' and en.EnumAppl = 'OTR'
    order by en.EnumCode");
            // The list from DTO is returned as the ICollection without further filtering or
            // sorting.
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        /// <summary>
        /// Lists seven named tdServices columns instead of selecting all of them, so fields is the
        /// only way to get any other column of this table.
        /// </summary>
        public async Task<ICollection<FilingService>> GetServicesAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            List<FilingService> result = await DTO.FilingService(@"select fs.ServiceID, fs.ServiceCode, fs.ServiceDesc, fs.ServicePhone, fs.ServiceFax, fs.ServiceURL, fs.ServiceDetails" + fields + @"
    from tdServices fs

    where fs.EntryID = '" + EntryID + @"'
    order by fs.ServiceCode");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        /// <summary>
        /// Because gb.* already returns every column of tbGuestBooking, fields only adds something
        /// new when it holds an expression. A plain column name would just be repeated in the
        /// result.
        /// </summary>
        public async Task<ICollection<GuestBooking>> GetGuestBookingAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Rows are ordered by BookBookingRef alone, so bookings that share a reference come
            // back in no set order.
            List<GuestBooking> result = await DTO.GuestBooking(@"select gb.*" + fields + @"
    from tbGuestBooking gb

    where gb.EntryID = '" + EntryID + @"'
    order by gb.BookBookingRef");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<GuestRegistration>> GetGuestRegistrationAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // The same star-plus-fields pattern as the booking query, ordered by RegRegRef.
            List<GuestRegistration> result = await DTO.GuestRegistration(@"select gr.*" + fields + @"
    from tbGuestRegistration gr

    where gr.EntryID = '" + EntryID + @"'
    order by gr.RegRegRef");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<HealthInsurance>> GetHealthInsuranceAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Health insurance rows are sorted by InsRecNum only.
            List<HealthInsurance> result = await DTO.HealthInsurance(@"select hi.*" + fields + @"
    from tbHealthInsurance hi

    where hi.EntryID = '" + EntryID + @"'
    order by hi.InsRecNum");
            return result;
        }
        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<HospitalVisits>> GetHospitalVisitsAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Hospital visit rows are sorted by VisitRecNum only.
            List<HospitalVisits> result = await DTO.HospitalVisits(@"select hv.*" + fields + @"
    from tbHospitalVisits hv

    where hv.EntryID = '" + EntryID + @"'
    order by hv.VisitRecNum");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<HotelManager>> GetHotelManagerAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Hotel manager rows are sorted by HMgrHotelMgr.
            List<HotelManager> result = await DTO.HotelManager(@"select hm.*" + fields + @"
    from tbHotelManager hm

    where hm.EntryID = '" + EntryID + @"'
    order by hm.HMgrHotelMgr");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<HotelStays>> GetHotelStaysAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Hotel stay rows are sorted by StayStayRef.
            List<HotelStays> result = await DTO.HotelStays(@"select hs.*" + fields + @"
    from tbHotelStays hs

    where hs.EntryID = '" + EntryID + @"'
    order by hs.StayStayRef");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobAirfare>> GetJobAirfareAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Airfare rows are sorted by JobJobRef.
            List<JobAirfare> result = await DTO.JobAirfare(@"select ja.*" + fields + @"
    from tbJobAirfare ja

    where ja.EntryID = '" + EntryID + @"'
    order by ja.JobJobRef");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobAllowance>> GetJobAllowanceAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // This query reuses the alias ja from the airfare query, but here it points at
            // tbJobAllowance and sorts by AllRecNum.
            List<JobAllowance> result = await DTO.JobAllowance(@"select ja.*" + fields + @"
    from tbJobAllowance ja

    where ja.EntryID = '" + EntryID + @"'
    order by ja.AllRecNum");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobBandwidth>> GetJobBandwidthAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Ordered by JBndJobRef and then JBndType, so all rows of one job stay together and
            // are sorted by type within that job.
            List<JobBandwidth> result = await DTO.JobBandwidth(@"select jb.*" + fields + @"
    from tbJobBandwidth jb

    where jb.EntryID = '" + EntryID + @"'
    order by jb.JBndJobRef, jb.JBndType");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobEntertainement>> GetJobEntertainementAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // A four-key order: job, then entertainer, then date, then type. Rows differ in order
            // only after all earlier keys are equal.
            List<JobEntertainement> result = await DTO.JobEntertainement(@"select je.*" + fields + @"
    from tbJobEntertainement je

    where je.EntryID = '" + EntryID + @"'
    order by je.EntJobRef, je.EntEntertainer, je.EntDate, je.EntType");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobHotelStay>> GetJobHotelStayAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Sorted by JobStayRef and then JobRoomNumber. For example, rows (S2,101), (S1,205)
            // and (S1,102) come back as (S1,102), (S1,205), (S2,101).
            List<JobHotelStay> result = await DTO.JobHotelStay(@"select jhs.*" + fields + @"
    from tbJobHotelStay jhs

    where jhs.EntryID = '" + EntryID + @"'
    order by jhs.JobStayRef, jhs.JobRoomNumber");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobMedical>> GetJobMedicalAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Medical rows are grouped by JobJobRef and then sorted by MedRecNum.
            List<JobMedical> result = await DTO.JobMedical(@"select jm.*" + fields + @"
    from tbJobMedical jm

    where jm.EntryID = '" + EntryID + @"'
    order by jm.JobJobRef, jm.MedRecNum");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobTraining>> GetJobTrainingAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Training rows are grouped by JobJobRef and then sorted by TraRecNum.
            List<JobTraining> result = await DTO.JobTraining(@"select jt.*" + fields + @"
    from tbJobTraining jt

    where jt.EntryID = '" + EntryID + @"'
    order by jt.JobJobRef, jt.TraRecNum");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<JobTransportFare>> GetJobTransportFareAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Reads table tbJobTransferFare and sorts by JobJobRef and then TraRecNum, the same
            // keys the training query uses. A different table name in the FROM clause changes
            // which rows DTO receives.
            List<JobTransportFare> result = await DTO.JobTransportFare(@"select jt.*" + fields + @"
    from tbJobTransferFare jt

    where jt.EntryID = '" + EntryID + @"'
    order by jt.JobJobRef, jt.TraRecNum");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<LegalProceeding>> GetLegalProceedingAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Reads tbLegalProceedings, ordered by LegRegRef and then LegLegRef.
            List<LegalProceeding> result = await DTO.LegalProceeding(@"select lp.*" + fields + @"
    from tbLegalProceedings lp

    where lp.EntryID = '" + EntryID + @"'
    order by lp.LegRegRef, lp.LegLegRef");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<LicenseApplicationOfficers>> GetLicenseApplicationOfficersAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Reads tdLicOleApplOfficers with alias lao, ordered by OleApLicAppNo and then
            // OleApOleNo, so each number in the first column lists its officers in order.
            List<LicenseApplicationOfficers> result = await DTO.LicenseApplicationOfficers(@"select lao.*" + fields + @"
    from tdLicOleApplOfficers lao

    where lao.EntryID = '" + EntryID + @"'
    order by lao.OleApLicAppNo, lao.OleApOleNo");
            return result;
        }

        #endregion Get Ext Method

        #region Get Ext Method

        public async Task<ICollection<LinkBook>> GetLinkBookAsync(string fields = null)
        {
            if (!string.IsNullOrWhiteSpace(fields) && !fields.Trim().ToLower().StartsWith(", "))
            {
                fields = ", " + fields;
            }

            // Link book rows are sorted by BkBookingRef. As in the other star queries, fields only
            // follows lb.*.
            List<LinkBook> result = await DTO.LinkBook(@"select lb.*" + fields + @"
    from tbLinkBook lb

    where lb.EntryID = '" + EntryID + @"'
    order by lb.BkBookingRef");
            return result;
        }

        #endregion Get Ext Method
    }
}
