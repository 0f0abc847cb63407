// Stand-in for ASP.NET MVC 5's System.Web.Mvc.SelectListItem (.NET Framework only, not to be
// had here): one item of a drop-down list.
namespace System.Web.Mvc
{
    public class SelectListItem
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }
}
