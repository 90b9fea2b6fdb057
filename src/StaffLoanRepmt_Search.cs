using System.Globalization;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Filter for staff loan repayment searches. Each criterion has two nullable slots, _1 and _2,
    /// and each slot is sent under its own name. A slot left null adds nothing to the query string,
    /// so a fresh instance sends only the data-service name and the session values.
    /// </summary>
    public partial class StaffLoanRepmt_Search {
        #region Field

        Int32? _EntryID_1 = null;
        Int32? _EntryID_2 = null;
        Int32? _StaffLoanDetailFK_1 = null;
        Int32? _StaffLoanDetailFK_2 = null;
        Decimal? _PrincipalAmount_1 = null;
        Decimal? _PrincipalAmount_2 = null;
        Decimal? _InterestAmount_1 = null;
        Decimal? _InterestAmount_2 = null;
        Int32? _CurrencyFK_1 = null;
        Int32? _CurrencyFK_2 = null;
        /// <summary>
        /// Year is Int16, so a value passed through is limited to -32768..32767. Nothing here
        /// checks that it is a sensible year.
        /// </summary>
        Int16? _pYear_1 = null;
        Int16? _pYear_2 = null;
        /// <summary>
        /// Month is a Byte, so it holds 0..255. Nothing here limits it to 1..12, so out-of-range
        /// months are passed on as set.
        /// </summary>
        Byte? _pMonth_1 = null;
        Byte? _pMonth_2 = null;
        Int32? _PostingChartPrincipalFK_1 = null;
        Int32? _PostingChartPrincipalFK_2 = null;
        Int32? _PostingChartInterestFK_1 = null;
        Int32? _PostingChartInterestFK_2 = null;
        /// <summary>
        /// Notes is the only text criterion. Its null check is on the reference itself, so an empty
        /// string is still appended as "&amp;Notes_1=" plus the valNull result.
        /// </summary>
        String _Notes_1 = null;
        String _Notes_2 = null;
        Int32? _PayHistoryFK_1 = null;
        Int32? _PayHistoryFK_2 = null;
        Int32? _PayItemFK_1 = null;
        Int32? _PayItemFK_2 = null;
        /// <summary>
        /// Names the stored-procedure data service. It is always the first pair in the string
        /// Search returns, so any change here changes which procedure the query is sent to.
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.SysDataSP.cs
        private string SysDataSP = "StaffLoanRepmt";
        #endif

        #endregion
        /// <summary>
        /// Builds the query string from the current state. Call it after every criterion has been
        /// set; later changes are not reflected in a string already returned.
        /// </summary>
        public string Search()
        {
            // The fixed part (SysDataSP, UserEntryID, SessionID) is always emitted, whatever the
            // session helper returns. After it, only non-null criteria are appended, in the field
            // order below. Each value goes through Utils.valNull with true, except Notes_1, which
            // passes false. Example: with only EntryID_1 = 5 set, the result is
            // "SysDataSP=StaffLoanRepmt&UserEntryID=…&SessionID=…&EntryID_1=" followed by whatever
            // Utils.valNull returns for "5". Numbers are turned into text with ToString(), so
            // decimals follow the current culture's formatting.
            return "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ((EntryID_1 == null) ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null) ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + ((StaffLoanDetailFK_1 == null) ? "" : "&StaffLoanDetailFK_1=" + Utils.valNull(StaffLoanDetailFK_1.ToString(), true)) + ((StaffLoanDetailFK_2 == null) ? "" : "&StaffLoanDetailFK_2=" + Utils.valNull(StaffLoanDetailFK_2.ToString(), true)) + ((PrincipalAmount_1 == null) ? "" : "&PrincipalAmount_1=" + Utils.valNull(PrincipalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((PrincipalAmount_2 == null) ? "" : "&PrincipalAmount_2=" + Utils.valNull(PrincipalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((InterestAmount_1 == null) ? "" : "&InterestAmount_1=" + Utils.valNull(InterestAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((InterestAmount_2 == null) ? "" : "&InterestAmount_2=" + Utils.valNull(InterestAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((CurrencyFK_1 == null) ? "" : "&CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) + ((CurrencyFK_2 == null) ? "" : "&CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) + ((pYear_1 == null) ? "" : "&pYear_1=" + Utils.valNull(pYear_1.ToString(), true)) + ((pYear_2 == null) ? "" : "&pYear_2=" + Utils.valNull(pYear_2.ToString(), true)) + ((pMonth_1 == null) ? "" : "&pMonth_1=" + Utils.valNull(pMonth_1.ToString(), true)) + ((pMonth_2 == null) ? "" : "&pMonth_2=" + Utils.valNull(pMonth_2.ToString(), true)) + ((PostingChartPrincipalFK_1 == null) ? "" : "&PostingChartPrincipalFK_1=" + Utils.valNull(PostingChartPrincipalFK_1.ToString(), true)) + ((PostingChartPrincipalFK_2 == null) ? "" : "&PostingChartPrincipalFK_2=" + Utils.valNull(PostingChartPrincipalFK_2.ToString(), true)) + ((PostingChartInterestFK_1 == null) ? "" : "&PostingChartInterestFK_1=" + Utils.valNull(PostingChartInterestFK_1.ToString(), true)) + ((PostingChartInterestFK_2 == null) ? "" : "&PostingChartInterestFK_2=" + Utils.valNull(PostingChartInterestFK_2.ToString(), true)) + ((Notes_1 == null) ? "" : "&Notes_1=" + HttpUtility.UrlEncode(Utils.valNull(Notes_1, false))) + ((PayHistoryFK_1 == null) ? "" : "&PayHistoryFK_1=" + Utils.valNull(PayHistoryFK_1.ToString(), true)) + ((PayHistoryFK_2 == null) ? "" : "&PayHistoryFK_2=" + Utils.valNull(PayHistoryFK_2.ToString(), true)) + ((PayItemFK_1 == null) ? "" : "&PayItemFK_1=" + Utils.valNull(PayItemFK_1.ToString(), true)) + ((PayItemFK_2 == null) ? "" : "&PayItemFK_2=" + Utils.valNull(PayItemFK_2.ToString(), true)) ;
        }

        #region Properties
                /// <summary>
                /// Properties are virtual, and Search reads the properties rather than the backing
                /// fields. A subclass override therefore changes what is sent without touching the
                /// fields.
                /// </summary>
                public virtual System.Int32? EntryID_1
                {
            get
                {
                    return this._EntryID_1;
                }
            set
                {
                    this._EntryID_1 = value;
                }
        }

                public virtual System.Int32? EntryID_2
                {
            get
                {
                    return this._EntryID_2;
                }
            set
                {
                    this._EntryID_2 = value;
                }
        }

                public virtual System.Int32? StaffLoanDetailFK_1
                {
            get
                {
                    return this._StaffLoanDetailFK_1;
                }
            set
                {
                    this._StaffLoanDetailFK_1 = value;
                }
        }

                public virtual System.Int32? StaffLoanDetailFK_2
                {
            get
                {
                    return this._StaffLoanDetailFK_2;
                }
            set
                {
                    this._StaffLoanDetailFK_2 = value;
                }
        }

                public virtual System.Decimal? PrincipalAmount_1
                {
            get
                {
                    return this._PrincipalAmount_1;
                }
            set
                {
                    this._PrincipalAmount_1 = value;
                }
        }

                public virtual System.Decimal? PrincipalAmount_2
                {
            get
                {
                    return this._PrincipalAmount_2;
                }
            set
                {
                    this._PrincipalAmount_2 = value;
                }
        }

                public virtual System.Decimal? InterestAmount_1
                {
            get
                {
                    return this._InterestAmount_1;
                }
            set
                {
                    this._InterestAmount_1 = value;
                }
        }

                public virtual System.Decimal? InterestAmount_2
                {
            get
                {
                    return this._InterestAmount_2;
                }
            set
                {
                    this._InterestAmount_2 = value;
                }
        }

                public virtual System.Int32? CurrencyFK_1
                {
            get
                {
                    return this._CurrencyFK_1;
                }
            set
                {
                    this._CurrencyFK_1 = value;
                }
        }

                public virtual System.Int32? CurrencyFK_2
                {
            get
                {
                    return this._CurrencyFK_2;
                }
            set
                {
                    this._CurrencyFK_2 = value;
                }
        }

                public virtual System.Int16? pYear_1
                {
            get
                {
                    return this._pYear_1;
                }
            set
                {
                    this._pYear_1 = value;
                }
        }

                public virtual System.Int16? pYear_2
                {
            get
                {
                    return this._pYear_2;
                }
            set
                {
                    this._pYear_2 = value;
                }
        }

                public virtual System.Byte? pMonth_1
                {
            get
                {
                    return this._pMonth_1;
                }
            set
                {
                    this._pMonth_1 = value;
                }
        }

                public virtual System.Byte? pMonth_2
                {
            get
                {
                    return this._pMonth_2;
                }
            set
                {
                    this._pMonth_2 = value;
                }
        }

                public virtual System.Int32? PostingChartPrincipalFK_1
                {
            get
                {
                    return this._PostingChartPrincipalFK_1;
                }
            set
                {
                    this._PostingChartPrincipalFK_1 = value;
                }
        }

                public virtual System.Int32? PostingChartPrincipalFK_2
                {
            get
                {
                    return this._PostingChartPrincipalFK_2;
                }
            set
                {
                    this._PostingChartPrincipalFK_2 = value;
                }
        }

                public virtual System.Int32? PostingChartInterestFK_1
                {
            get
                {
                    return this._PostingChartInterestFK_1;
                }
            set
                {
                    this._PostingChartInterestFK_1 = value;
                }
        }

                public virtual System.Int32? PostingChartInterestFK_2
                {
            get
                {
                    return this._PostingChartInterestFK_2;
                }
            set
                {
                    this._PostingChartInterestFK_2 = value;
                }
        }

                /// <summary>
                /// A Notes_1 value is passed to Utils.valNull as given and URL encoded by Search, so
                /// characters such as '&amp;' or '=' inside the note stay within its parameter.
                /// </summary>
                public virtual System.String Notes_1
                {
            get
                {
                    return this._Notes_1;
                }
            set
                {
                    this._Notes_1 = value;
                }
        }

                public virtual System.String Notes_2
                {
            get
                {
                    return this._Notes_2;
                }
            set
                {
                    this._Notes_2 = value;
                }
        }

                public virtual System.Int32? PayHistoryFK_1
                {
            get
                {
                    return this._PayHistoryFK_1;
                }
            set
                {
                    this._PayHistoryFK_1 = value;
                }
        }

                public virtual System.Int32? PayHistoryFK_2
                {
            get
                {
                    return this._PayHistoryFK_2;
                }
            set
                {
                    this._PayHistoryFK_2 = value;
                }
        }

                public virtual System.Int32? PayItemFK_1
                {
            get
                {
                    return this._PayItemFK_1;
                }
            set
                {
                    this._PayItemFK_1 = value;
                }
        }

                public virtual System.Int32? PayItemFK_2
                {
            get
                {
                    return this._PayItemFK_2;
                }
            set
                {
                    this._PayItemFK_2 = value;
                }
        }

        #endregion

    }
}
