/*
 * Holds one settable Phone string; the type has no other members.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

namespace CalbeNix
{
    public class FindCompanyinfoCommand
    {
        public string Phone { get; set; }
    }
}
