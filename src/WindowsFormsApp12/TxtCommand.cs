/*
 * Supplies fixed command tokens, each a slash plus two letters, as static read-only properties;
 * the constructor does nothing.
 */
using System.Security.Policy;

namespace WindowsFormsApp12
{
    public class TxtCommand
    {
        public static string Entry { get => "/en"; }
        public static string UserList { get => "/li"; }
        public static string NewUser { get => "/in"; }
        public static string SysMsg { get => "/sm"; }
        public static string UsrMsg { get => "/um"; }
        public static string HstMsg { get => "/hm"; }

        public TxtCommand()
        {
        }
    }
}
