/*
 * Builds and submits an insert for one payroll processing exception row. Each property is
 * formatted into T and added to four text fragments: G lists the columns, V lists the values, D
 * lists column=value pairs, and F joins the three key columns with AND. After validation the
 * fragments are built in a fixed column order, their leading separators are trimmed, and they go
 * with the table name to Utils.I. DTO.PayRollProcessProcessingException then maps the reader it
 * returns into a list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        public async static Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingExceptionCreate(PayRollProcessProcessingException P)
        {
            // Validation runs before any SQL text is built, so a validation exception stops the
            // insert with nothing sent.
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Create);
            string F = "", G = "", T = "", V = "", D = "";
            // Numeric keys use the invariant culture, so 1234 is written as 1234 on every server
            // locale, with no group separators.
            T = valNull(P.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            G += ", [PayRollProcessFK]";
            V += ", " + T;
            // Only PayRollProcessFK, ExceptionTypeFK and DateRaised are added to F. The other
            // columns appear in G, V and D but never in the filter.
            F += " AND [PayRollProcessFK]=" + T;
            D += ", [PayRollProcessFK]=" + T;

            T = valNull(P.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            G += ", [ExceptionTypeFK]";
            V += ", " + T;
            F += " AND [ExceptionTypeFK]=" + T;
            D += ", [ExceptionTypeFK]=" + T;
            T = valNull(P.DateRaised.ToDateString());
            G += ", [DateRaised]";
            V += ", " + T;
            F += " AND [DateRaised]=" + T;

            D += ", [DateRaised]=" + T;
            T = valNull(P.DateResolved.ToDateString());
            G += ", [DateResolved]";
            V += ", " + T;

            D += ", [DateResolved]=" + T;
            T = valNull(P.ExceptionNotes);
            G += ", [ExceptionNotes]";
            V += ", " + T;

            D += ", [ExceptionNotes]=" + T;
            T = valNull(P.ResolutionNotes);
            G += ", [ResolutionNotes]";
            V += ", " + T;

            D += ", [ResolutionNotes]=" + T;
            T = valNull(P.CreatedBy.ToString(), true);
            G += ", [CreatedBy]";
            V += ", " + T;
            D += ", [CreatedBy]=" + T;

            T = valNull(P.CreatedOn.ToDateString());
            G += ", [CreatedOn]";
            V += ", " + T;
            D += ", [CreatedOn]=" + T;

            // SessionID and WindowID are always the literal null and UserID is always 0. They are
            // never taken from P.
            T = "null";
            G += ", [SessionID]";
            V += ", " + T;
            D += ", [SessionID]=" + T;

            T = "null";
            G += ", [WindowID]";
            V += ", " + T;

            D += ", [WindowID]=" + T;
            T = "0";
            G += ", [UserID]";
            V += ", " + T;
            D += ", [UserID]=" + T;

            // Substring(2) drops the leading ", " of G, V and D, and Substring(5) drops the
            // leading " AND " of F. For example, " AND [A]=1 AND [B]=2" becomes "[A]=1 AND [B]=2".
            // The Replace turns every '' in the filter into Null.
            SqlDataReader R = await Utils.I("ESS_PayRollProcessProcessingException", G.Substring(2), V.Substring(2), D.Substring(2), F.Substring(5).Replace("''", "Null"));
            return DTO.PayRollProcessProcessingException(R);

        }
    }
}
