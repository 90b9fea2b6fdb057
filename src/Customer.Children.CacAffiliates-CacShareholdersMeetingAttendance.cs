/*
 * Reads company-registry details for one customer: affiliates, board and shareholder meeting
 * resolutions and attendance, capital allotments and changes, liens, and shareholders. Each method
 * checks the caller's filter with CRUD.IsFilterCondition, throws on rejection, and makes a
 * non-empty filter start with "and". A few methods also turn a leading "where" into "and". The
 * filter is spliced into a hand-written SELECT scoped to this customer's EntryID. Its column
 * aliases give the rows the shape expected by the DTO loader named after the result type. Many
 * projections fetch values such as the date by calling dbo.acc_udf_GetCustomValue with a lookup
 * key and the row's Trans_Id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region Company Meta Information
    public partial class Customer
    {
        #region Corporate Affiliates

        /// <summary>
        /// Projects tbCacAffiliates columns under aliases, such as Customer_Id as CustomerId, for
        /// CacAffiliates. The fixed "and active=1" comes after the filter, so the filter must be a
        /// complete condition on its own.
        /// </summary>
        public async Task<ICollection<CacAffiliates>> CorpAffiliates(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            // "Relation='X'" becomes "and Relation='X'". Text that already starts with "and", in
            // any letter case, is kept as is, and an empty filter stays empty.
            if (conditions.Trim() != "" && !conditions.Trim().ToLower().StartsWith("and"))
            {
                conditions = "and " + conditions;
            }
            
            var rs = await DTO.CacAffiliates("select Customer_Id CustomerId,Name Name,Relation Relation,Designation Designation,Phone Phone,Email Email,OtherInfo OtherInfo from dbo.[tbCacAffiliates] where entryid =" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// The NOLOCK hint lets this read run without shared locks, so it can see uncommitted rows.
        /// ApprovalDate is returned with the contact fields.
        /// </summary>
        public async Task<ICollection<CacAffiliatesAdded>> CorpAffiliatesAdded(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "" && !conditions.Trim().ToLower().StartsWith("and"))
            {
                conditions = "and " + conditions;
            }

            var rs = await DTO.CacAffiliatesAdded("select Customer_Id CustomerId,Name Name,Relation Relation,Designation Designation,Phone Phone,Email Email,ApprovalDate ApprovalDate from dbo.[tbCacAffiliates] WITH (NOLOCK) where entryid =" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Returns removal dates in the CacAffiliatesAdded shape by aliasing RemovalDate as
        /// ApprovalDate. Callers therefore read the removal date from the ApprovalDate member.
        /// </summary>
        public async Task<ICollection<CacAffiliatesAdded>> CorpAffiliatesRemoved(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "" && !conditions.Trim().ToLower().StartsWith("and"))
            {
                conditions = "and " + conditions;
            }

            var rs = await DTO.CacAffiliatesAdded("select Customer_Id CustomerId,Name Name,Relation Relation,Designation Designation,Phone Phone,Email Email,RemovalDate ApprovalDate from dbo.[tbCacAffiliates] WITH (NOLOCK) where entryid =" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Reads the same active rows as CorpAffiliatesRemoved but shapes them for
        /// CacAffiliatesRemoved. It returns OtherInfo instead of CustomerId, aliases RemovalDate as
        /// Date, and uses no NOLOCK hint.
        /// </summary>
        public async Task<ICollection<CacAffiliatesRemoved>> CorpAffiliatesRemoved1(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "" && !conditions.Trim().ToLower().StartsWith("and"))
            {
                conditions = "and " + conditions;
            }

            var rs = await DTO.CacAffiliatesRemoved("select Name Name,Relation Relation,Designation Designation,Phone Phone,Email Email,OtherInfo OtherInfo,RemovalDate Date from dbo.[tbCacAffiliates] where entryid =" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        #endregion Corporate Affiliates

        #region Board Meeting Resolution

        /// <summary>
        /// Reads board-meeting rows with Process_Id 'CAC7'. Date and MeetingType come from the
        /// custom-value functions keyed by 'BODM' and the row's Trans_Id, which is also returned as
        /// MeetingTypeID.
        /// </summary>
        public async Task<ICollection<CacBodMeeting>> BoardMeetingResolution(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "" && !conditions.Trim().ToLower().StartsWith("and"))
            {
                conditions = "and " + conditions;
            }

            // RemunerationApproved is 'Approved' only when the custom value is the string '1'. Any
            // other value, including NULL, gives 'Not Approved'.
            var rs = await DTO.CacBodMeeting("select dbo.acc_udf_GetCustomValue(EntryID,'BODM', Trans_Id,'Date') Date, Resolution Resolution,RemunerationComments Remuneration,Trans_Id MeetingTypeID,dbo.acc_udf_GetCustomValueDesc(EntryID,'BODM', Trans_Id,'BODM') MeetingType,"
                + "case dbo.acc_udf_GetCustomValue(EntryID, 'BODM', Trans_Id, 'RemunerationApproved') when '1' then 'Approved' else 'Not Approved' end RemunerationApproved"
                + " from tbCacBodMeeting where Process_Id = 'CAC7' and EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Lists attendance rows whose Name equals LoginName for Process_Id 'CAC10'. It unites
        /// tbCacBodMeeting rows for activities other than 4617 and 6373 with
        /// tbCacBodMeetingDigitalSignature rows for those two activities. Both halves exclude the
        /// Trans_Id returned by dbo.acc_udf_GetLookupId('BODM', 3748).
        /// </summary>
        public async Task<ICollection<CacBodMeetingAttendance>> BoardMeetingAttendance(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            // A filter may also begin with "where". For example, "where Attended='P'" is trimmed,
            // loses its first five characters and becomes "and  Attended='P'", so it can follow
            // the inner conditions.
            if (conditions.Trim() != "" && !conditions.Trim().ToLower().StartsWith("where") && !conditions.Trim().ToLower().StartsWith("and"))
            {
                conditions = "and " + conditions;
            }
            else if (conditions.Trim().ToLower().StartsWith("where"))
            {
                conditions = "and " + conditions.Trim().Substring(5);
            }

            // The filter comes after the second SELECT of the UNION, so it narrows only the
            // digital-signature rows. UNION drops duplicate Date and Attended pairs, and the outer
            // query drops rows whose Date is NULL. Codes P, T and V map to participation labels,
            // and any other code or NULL reads 'Absent'.
            var rs = await DTO.CacBodMeetingAttendance("select * from (select dbo.acc_udf_GetCustomValue(EntryID,'BODM', BodMeetingAttendance.Trans_Id,'Date') Date, "
                + "case BodMeetingAttendance.Attended when 'P' then 'Participated in Person' when 'T' then 'Participated by Teleconferencing' when 'V' then 'Participated by Videoconferencing'"
                + " else 'Absent' end Attended from tbCacBodMeeting BodMeetingAttendance where EntryID=" + EntryID.ToString() + " and BodMeetingAttendance.Trans_Id not in (dbo.acc_udf_GetLookupId('BODM', 3748)) and BodMeetingAttendance.Name=LoginName and active = 1 and Process_Id = 'CAC10' and Activity_Id Not in (4617,6373)" +
                "union select dbo.acc_udf_GetCustomValue(EntryID,'BODM', BodMeetingAttendance.Trans_Id,'Date') Date, case BodMeetingAttendance.Attended when 'P' then 'Participated in Person' when 'T' then 'Participated by Teleconferencing' when 'V' then 'Participated by Videoconferencing' " +
          "else 'Absent' end Attended from tbCacBodMeetingDigitalSignature BodMeetingAttendance where EntryID = " + EntryID.ToString() + " and BodMeetingAttendance.Trans_Id not in(dbo.acc_udf_GetLookupId('BODM', 3748)) and BodMeetingAttendance.Name = LoginName and active = 1 and Process_Id = 'CAC10' and Activity_Id in (4617,6373) " + conditions + ") t where date is not null");
            return rs;
        }

        /// <summary>
        /// Reads allotment rows with Process_Id 'CAC8'. Date, share class, currency and share type
        /// are custom values fetched with the 'ALLT' or 'Currency' key and the row's Trans_Id.
        /// </summary>
        public async Task<ICollection<CacCapitalAllotment>> CorpCapitalAllotment(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            // The nested ifs apply the same rule as the combined test in the affiliate methods: a
            // non-empty filter not starting with "and" gets the "and " prefix.
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
            }

            // For rows whose currency value is 'INR', TotalValue is divided by the row's Multiply
            // column. For example, 500000 with Multiply 100000 reports 5, while other currencies
            // report TotalValue unchanged.
            var rs = await DTO.CacCapitalAllotment("select dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Date') Date, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareClass') ShareClass, "
                + "dbo.acc_udf_GetCustomValue(EntryID,'Currency', Trans_Id,'Currency') Currency, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareType') ShareType,  "
                + "case when dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Currency') ='INR' then TotalValue/Multiply else  TotalValue end TotalValue ,Active from tbCacCapitalAllotment where Process_Id = 'CAC8' and EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Uses the same CAC8 allotment query as CorpCapitalAllotment, except that share class and
        /// share type are read with the field names 'SHCL' and 'SHTP' instead of 'ShareClass' and
        /// 'ShareType'.
        /// </summary>
        public async Task<ICollection<CacCapitalAllotment>> ShareAllotment(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
            }

            var rs = await DTO.CacCapitalAllotment("select dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Date') Date, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'SHCL') ShareClass, "
                + "dbo.acc_udf_GetCustomValue(EntryID,'Currency', Trans_Id,'Currency') Currency, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'SHTP') ShareType,  "
                + "case when dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Currency') ='INR' then TotalValue/Multiply else  TotalValue end TotalValue ,Active from tbCacCapitalAllotment where Process_Id = 'CAC8' and EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Reads Process_Id 'CAC9' rows from tbCacCapitalAllotment. The INR branch divides by 1, so
        /// TotalValue is reported unchanged for every currency.
        /// </summary>
        public async Task<ICollection<CacCapitalChange>> CorpCapitalChange(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
            }

            var rs = await DTO.CacCapitalChange("select dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Date') Date, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareClass') ShareClass, "
                    + "dbo.acc_udf_GetCustomValue(EntryID,'Currency', Trans_Id,'Currency') Currency, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareType') ShareType,  "
                    + "case when dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Currency') ='INR' then TotalValue/1 else  TotalValue end TotalValue ,Active from tbCacCapitalAllotment where Process_Id = 'CAC9' and EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Uses the CAC9 projection of CorpCapitalChange, shaped for CacCompanyLien, with no
        /// active=1 test. The filter goes last and may start with "where", which is turned into
        /// "and" as in BoardMeetingAttendance.
        /// </summary>
        public async Task<ICollection<CacCompanyLien>> CorpLien(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("where") && !conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
                else if (conditions.Trim().ToLower().StartsWith("where"))
                {
                    conditions = "and " + conditions.Trim().Substring(5);
                }
            }

            var rs = await DTO.CacCompanyLien("select dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Date') Date, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareClass') ShareClass, "
                    + "dbo.acc_udf_GetCustomValue(EntryID,'Currency', Trans_Id,'Currency') Currency, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareType') ShareType,  "
                    + "case when dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Currency') ='INR' then TotalValue/1 else  TotalValue end TotalValue ,Active from tbCacCapitalAllotment where EntryID=" + EntryID.ToString() + " and Process_Id = 'CAC9' and dbo.acc_udf_GetCustomValue('', 'ALLT', '', '') = ''" + conditions);
            return rs;
        }

        /// <summary>
        /// Builds the same query text as CorpLien, but loads the rows as CacCompanyLienHolders.
        /// </summary>
        public async Task<ICollection<CacCompanyLienHolders>> CorpLienHolders(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("where") && !conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
                else if (conditions.Trim().ToLower().StartsWith("where"))
                {
                    conditions = "and " + conditions.Trim().Substring(5);
                }
            }

            var rs = await DTO.CacCompanyLienHolders("select dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Date') Date, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareClass') ShareClass, "
                    + "dbo.acc_udf_GetCustomValue(EntryID,'Currency', Trans_Id,'Currency') Currency, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareType') ShareType,  "
                    + "case when dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Currency') ='INR' then TotalValue/1 else  TotalValue end TotalValue ,Active from tbCacCapitalAllotment where EntryID=" + EntryID.ToString() + " and Process_Id = 'CAC9' and dbo.acc_udf_GetCustomValue('', 'ALLT', '', '') = ''" + conditions);
            return rs;
        }

        /// <summary>
        /// Selects every column of tbCacCompanyLienHolders for active rows of this EntryID. The
        /// result shape therefore follows the table's columns rather than aliases.
        /// </summary>
        public async Task<ICollection<CacCompanyLienHolders>> LienHolders(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
            }

            var rs = await DTO.CacCompanyLienHolders("select * from dbo.[tbCacCompanyLienHolders] where EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Uses the CAC9 projection of CorpCapitalChange, restricted to active rows and loaded as
        /// CacShareholder.
        /// </summary>
        public async Task<ICollection<CacShareholder>> CorpShareholder(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
            }

            var rs = await DTO.CacShareholder("select dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Date') Date, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareClass') ShareClass, "
                    + "dbo.acc_udf_GetCustomValue(EntryID,'Currency', Trans_Id,'Currency') Currency, dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'ShareType') ShareType,  "
                    + "case when dbo.acc_udf_GetCustomValue(EntryID,'ALLT', Trans_Id,'Currency') ='INR' then TotalValue/1 else  TotalValue end TotalValue ,Active from tbCacCapitalAllotment where Process_Id = 'CAC9' and EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Selects every column of tbCacShareholder for active rows of this EntryID.
        /// </summary>
        public async Task<ICollection<CacShareholder>> Shareholders(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
            }

            var rs = await DTO.CacShareholder("select * from dbo.[tbCacShareholder] where EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Reads Process_Id 'CAC4' rows keyed by 'SHM'. RemunerationApproved is always an empty
        /// string here, whereas BoardMeetingResolution computes it from a custom value.
        /// </summary>
        public async Task<ICollection<CacShareholdersMeeting>> ShareholdersMeetingResolution(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
            }

            var rs = await DTO.CacShareholdersMeeting("select Trans_Id MeetingTypeID,dbo.acc_udf_GetCustomValue(EntryID,'SHM', Trans_Id,'Date') Date,dbo.acc_udf_GetCustomValueDesc(EntryID,'SHM', Trans_Id,'SHM') MeetingType, Resolution Resolution, RemunerationComments Remuneration, '' RemunerationApproved from tbCacShareholderMeeting where Process_Id = 'CAC4' and EntryID=" + EntryID.ToString() + conditions + " and active=1");
            return rs;
        }

        /// <summary>
        /// Mirrors BoardMeetingAttendance for shareholder meetings, using Process_Id 'CAC5' and
        /// dates keyed by 'ShareholderM'. It unites tbCacShareholderMeeting rows outside activities
        /// 6374 and 6376 with tbCacShareholderMeetingDigitalSignature rows inside them. There is no
        /// Trans_Id exclusion.
        /// </summary>
        public async Task<ICollection<CacShareholdersMeetingAttendance>> ShareholdersMeetingAttendance(string conditions)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(conditions)) throw new Exception("Invalid filter");
            if (conditions.Trim() != "")
            {
                if (!conditions.Trim().ToLower().StartsWith("where") && !conditions.Trim().ToLower().StartsWith("and"))
                {
                    conditions = "and " + conditions;
                }
                else if (conditions.Trim().ToLower().StartsWith("where"))
                {
                    conditions = "and " + conditions.Trim().Substring(5);
                }
            }

            // As in the board version, the filter reaches only the digital-signature half of the
            // UNION. Duplicate rows are merged and rows without a Date are dropped.
            var rs = await DTO.CacShareholdersMeetingAttendance("select * from (select dbo.acc_udf_GetCustomValue(EntryID,'ShareholderM', SHMeeting.Trans_Id,'Date') Date, "
                + "case SHMeeting.Attended when 'P' then 'Participated in Person' when 'T' then 'Participated by Teleconferencing' when 'V' then 'Participated by Videoconferencing' "
                + "else 'Absent' end Attended from tbCacShareholderMeeting SHMeeting where EntryID=" + EntryID.ToString() + " and SHMeeting.Name=LoginName and active = 1 and Process_Id = 'CAC5' and Activity_Id Not in ('6376','6374')" +
                "union select dbo.acc_udf_GetCustomValue(EntryID,'ShareholderM', SHMeeting.Trans_Id,'Date') Date, case SHMeeting.Attended when 'P' then 'Participated in Person' when 'T' then 'Participated by Teleconferencing' when 'V' then 'Participated by Videoconferencing' else 'Absent' end Attended from tbCacShareholderMeetingDigitalSignature SHMeeting where EntryID = " + EntryID.ToString() + " and SHMeeting.Name = LoginName and active = 1 and Process_Id = 'CAC5' and Activity_Id in (6374, 6376) " + conditions + ") t where date is not null");
            return rs;
        }

        #endregion Board Meeting Resolution
    }
    #endregion Company Meta Information
}
