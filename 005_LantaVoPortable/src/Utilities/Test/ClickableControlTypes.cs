/*
 * Six test-only names for kinds of clickable controls; each property returns its own name as a
 * string, e.g. TableViewCell gives "TableViewCell".
 */
namespace LantaVo.Portable.Utilities.Test
{
    public static class ClickableControlTypes
    {
        public static string Button
        {
            get { return "Button"; }
        }

        public static string TextField
        {
            get { return "TextField"; }
        }

        public static string TabBarButton
        {
            get { return "TabBarButton"; }
        }

        public static string NavigationItem
        {
            get { return "NavigationItem"; }
        }

        public static string TableView
        {
            get { return "TableView"; }
        }

        public static string TableViewCell
        {
            get { return "TableViewCell"; }
        }
    }
}
