namespace WebApplication2
{
    public partial class GetData
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
