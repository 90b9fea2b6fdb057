/*
 * Carries one tree node's display text, identity, two flags and a free string-to-string map, with
 * no logic of its own.
 */
using System.Collections.Generic;
using System.Web;

namespace ErpWeb.Services.Models
{
    public class TreeViewTreeNodes
    {
        public string title { get; set; }
        public string key { get; set; }
        public bool folder { get; set; }
        public bool lazy { get; set; }
        public string tooltip { get; set; }
        public Dictionary<string, string> data { get; set; }
    }
}
