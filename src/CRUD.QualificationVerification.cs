/*
 * Provides read overloads for QualificationVerification and create, delete and edit methods for
 * QualificationVerificationAttachment. Each read runs query text through Utils.V and converts the
 * reader inside a using block, so the reader is disposed after the DTO list is built. CreateP
 * builds column, value, assignment and condition strings for Utils.I. DeleteP and EditP first
 * await CheckQualificationVerificationAttachment. EditP uses the record it returns for comparison
 * and sends only differing fields through Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;
using Strings = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The reader is disposed once DTO.QualificationVerification returns, so conversion must
        /// finish reading within the using block.
        /// </summary>
        public async static Task<List<QualificationVerification>> QualificationVerification(int pId)
        {
            using (SqlDataReader vR = await Utils.V(Strings.B(2822312) + pId.ToString(CultureInfo.InvariantCulture)))
                return DTO.QualificationVerification(vR);
        }

        /// <summary>
        /// Each argument must either equal a constant ignoring case or parse: pFilter and pSort as
        /// int, and pDate as a DateTime using the current culture. For example, "12" passes for
        /// pFilter, while "12a" throws.
        /// </summary>
        public async static Task<List<QualificationVerification>> QualificationVerification(string pFilter, string pSort, string pDate)
        {
            if (pFilter.ToLower() != Strings.B(1525))
                if (!int.TryParse(pFilter, out int vN))
                    throw new Exception(Strings.B(2820436));

            if (pSort.ToLower() != Strings.B(1525))
                if (!int.TryParse(pSort, out int vN))
                    throw new Exception(Strings.B(2040966));

            if (pDate.ToLower() != Strings.B(1525))
                if (!DateTime.TryParse(pDate, out DateTime vD))
                    throw new Exception(Strings.B(2041051));

            // The original strings, not the parsed numbers, are concatenated. int.TryParse accepts
            // surrounding whitespace, so " 12 " passes the check and is appended with its spaces.
            using (SqlDataReader vR = await Utils.V(Strings.B(2822450) + pFilter + Strings.B(2040348) + pSort + Strings.B(2040453) + pDate))
                return DTO.QualificationVerification(vR);
        }

        /// <summary>
        /// pOffSet and pFetchNext go into ALL in the positions other overloads use for page number
        /// and page size.
        /// </summary>
        public async static Task<List<QualificationVerification>> QualificationVerification(string pFilter, int pOffSet, int pFetchNext)
        {
            using (SqlDataReader vR = await Utils.V(Models.QualificationVerification.ALL(pFilter, pOffSet, pFetchNext)))
                return DTO.QualificationVerification(vR);
        }

        /// <summary>
        /// pWhere is appended only after IsFilterCondition accepts it; otherwise "Invalid filter"
        /// is thrown.
        /// </summary>
        public async static Task<List<QualificationVerification>> QualificationVerification(string pFilter, int pOffSet, int pFetchNext, string pWhere)
        {
            if (!IsFilterCondition(pWhere)) throw new Exception("Invalid filter");
            using (SqlDataReader vR = await Utils.V(Models.QualificationVerification.ALL(pFilter, pOffSet, pFetchNext) + pWhere))
                return DTO.QualificationVerification(vR);
        }

        /// <summary>
        /// Query text is ALL's output, a constant, pWhere, a second constant, and pId in invariant
        /// form.
        /// </summary>
        public async static Task<List<QualificationVerification>> QualificationVerification(string pFilter, string pWhere, int pId, int pOffSet, int pFetchNext)
        {
            using (SqlDataReader vR = await Utils.V(Models.QualificationVerification.ALL(pFilter, pOffSet, pFetchNext) + Strings.B(1493668) + pWhere + Strings.B(1493675) + pId.ToString(CultureInfo.InvariantCulture)))
                return DTO.QualificationVerification(vR);
        }

        /// <summary>
        /// vValues is the condition, vQueryStr the values, vNames the columns, and vParamValues the
        /// assignments. Only QualificationVerificationFK and Filename contribute to the condition.
        /// The result reader becomes a list through DTO.QualificationVerificationAttachment.
        /// </summary>
        public async static Task<List<QualificationVerificationAttachment>> CreateP(QualificationVerificationAttachment pDTO)
        {
            await BusinessLogic.ValidateBeforePost(pDTO, CrudAction.Create);
            string vNames = "";
            string vValues = "";
            string vValue = "";
            string vQueryStr = "";
            string vParamValues = "";

            // The foreign key is formatted with the invariant culture before valNull.
            vValue = pDTO.QualificationVerificationFK.ToString(CultureInfo.InvariantCulture);
            vValue = valNull(vValue, true);
            vValues += Strings.B(2822604) + vValue;
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(2822675);
            vParamValues += Strings.B(2822734) + vValue;

            vValue = valNull(pDTO.Filename);
            vValues += Strings.B(1510186) + vValue;
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1510219);
            vParamValues += Strings.B(1510240) + vValue;

            vValue = valNull(pDTO.FileSize.ToString(), true);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1510267);
            vParamValues += Strings.B(1510288) + vValue;

            vValue = valNull(pDTO.MimeType);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1510315);
            vParamValues += Strings.B(1510336) + vValue;

            vValue = valNull(pDTO.Notes);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1493949);
            vParamValues += Strings.B(1493964) + vValue;

            vValue = valNull(pDTO.AttachmentType.ToString(), true);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1510363);
            vParamValues += Strings.B(1510396) + vValue;

            vValue = valNull(pDTO.CreatedBy.ToString(), true);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1492285);
            vParamValues += Strings.B(1492308) + vValue;

            vValue = valNull(ToDateString(pDTO.CreatedOn));

            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1492337);
            vParamValues += Strings.B(1492360) + vValue;

            // The last three columns get fixed constants instead of values from pDTO.
            vValue = Strings.B(1525);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1492389);
            vParamValues += Strings.B(1492412) + vValue;

            vValue = Strings.B(1525);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1492441);
            vParamValues += Strings.B(1492464) + vValue;

            vValue = Strings.B(1534);
            vQueryStr += Strings.B(2226) + vValue;
            vNames += Strings.B(1492493);
            vParamValues += Strings.B(1492516) + vValue;

            // Substring(2) and Substring(5) remove the characters that come from the prefixes
            // added with the first field. The condition also gets the same Replace used in the
            // delete.
            using (SqlDataReader vR = await Utils.I(Strings.B(2822799), vNames.Substring(2), vQueryStr.Substring(2), vParamValues.Substring(2), vValues.Substring(5).Replace(Strings.B(1492606), Strings.B(1492621))))
            {
                return DTO.QualificationVerificationAttachment(vR);
            }
        }

        /// <summary>
        /// Runs business validation, then awaits CheckQualificationVerificationAttachment, whose
        /// exceptions stop the delete. Utils.M then runs with an EntryID condition.
        /// </summary>
        public async static Task<int> DeleteP(QualificationVerificationAttachment pDTO)
        {
            await BusinessLogic.ValidateBeforePost(pDTO, CrudAction.Delete);
            string vQueryStr = "";
            string vValue = "";

            // Only exceptions from this call matter here; its result isn't kept.
            await CheckQualificationVerificationAttachment(pDTO);

            vValue = pDTO.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vValue))
                vValue = Strings.B(1525);

            vQueryStr += Strings.B(1492638) + vValue;

            return await Utils.M(Strings.B(2822799), vQueryStr.Substring(5).Replace(Strings.B(1492606), Strings.B(1492621)));
        }

        /// <summary>
        /// vOld holds each incoming value from pDTO and vNew the value from the record returned by
        /// the check. Whenever they differ, the incoming value is appended as an assignment.
        /// CreatedBy and CreatedOn are not compared.
        /// </summary>
        public async static Task<List<QualificationVerificationAttachment>> EditP(QualificationVerificationAttachment pDTO)
        {
            await BusinessLogic.ValidateBeforePost(pDTO, CrudAction.Edit);
            string vValues = "";
            string vQueryStr = "";
            string vWhere = "";
            string vOld;
            string vNew;

            // vDTO keeps the returned record for the comparisons below; clearing vO doesn't affect
            // it.
            QualificationVerificationAttachment vO = await CheckQualificationVerificationAttachment(pDTO);
            QualificationVerificationAttachment vDTO = vO;

            vO = null;

            vOld = pDTO.EntryID.ToString(CultureInfo.InvariantCulture);
            vOld = valNull(vOld, true);
            vWhere += Strings.B(1492638) + vOld;

            vOld = pDTO.QualificationVerificationFK.ToString(CultureInfo.InvariantCulture);
            vOld = valNull(vOld, true);

            vNew = vDTO.QualificationVerificationFK.ToString(CultureInfo.InvariantCulture);
            vNew = valNull(vNew, true);

            // The value written is vOld, meaning the incoming pDTO value.
            if (vOld != vNew)
                vValues += Strings.B(2822734) + vOld;

            vOld = pDTO.Filename;
            vOld = valNull(vOld);

            vNew = vDTO.Filename;
            vNew = valNull(vNew);

            if (vOld != vNew)
                vValues += Strings.B(1510240) + vOld;

            vOld = pDTO.FileSize.ToString();
            vOld = valNull(vOld, true);

            vNew = vDTO.FileSize.ToString();
            vNew = valNull(vNew, true);

            if (vOld != vNew)
                vValues += Strings.B(1510288) + vOld;

            vOld = pDTO.MimeType;
            vOld = valNull(vOld);

            vNew = vDTO.MimeType;
            vNew = valNull(vNew);

            if (vOld != vNew)
                vValues += Strings.B(1510336) + vOld;

            vOld = pDTO.Notes;
            vOld = valNull(vOld);

            vNew = vDTO.Notes;
            vNew = valNull(vNew);

            if (vOld != vNew)
                vValues += Strings.B(1493964) + vOld;

            vOld = pDTO.AttachmentType.ToString();
            vOld = valNull(vOld, true);

            vNew = vDTO.AttachmentType.ToString();
            vNew = valNull(vNew, true);

            if (vOld != vNew)
                vValues += Strings.B(1510396) + vOld;

            vOld = pDTO.UpdatedBy.ToString();
            vOld = valNull(vOld, true);

            vNew = vDTO.UpdatedBy.ToString();
            vNew = valNull(vNew, true);

            if (vOld != vNew)
                vValues += Strings.B(1492412) + vOld;

            vOld = ToDateString(pDTO.UpdatedOn);
            vOld = valNull(vOld);

            vNew = ToDateString(vDTO.UpdatedOn);
            vNew = valNull(vNew);

            if (vOld != vNew)
                vValues += Strings.B(1492464) + vOld;

            vOld = pDTO.IsDeleted.ToString();
            vOld = valNull(vOld, true);

            vNew = vDTO.IsDeleted.ToString();
            vNew = valNull(vNew, true);

            if (vOld != vNew)
                vValues += Strings.B(1492516) + vOld;

            // When no field differs, nothing is sent and null is returned instead of a list.
            if (vValues == "")
                return null;

            // Utils.K receives the assignments without their leading two characters and the
            // EntryID condition after Substring(5) and Replace.
            using (SqlDataReader vR = await Utils.K(Strings.B(2822799), vValues.Substring(2), vWhere.Substring(5).Replace(Strings.B(1492606), Strings.B(1492621))))
                return DTO.QualificationVerificationAttachment(vR);
        }
    }
}
