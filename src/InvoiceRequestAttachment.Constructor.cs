/*
 * Declares an empty public parameterless constructor for the partial InvoiceRequestAttachment
 * class.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class InvoiceRequestAttachment
    {

        /// <summary>
        /// Sets nothing itself, so members keep their default or initialised values.
        /// </summary>
        public InvoiceRequestAttachment() { }
    }
}
