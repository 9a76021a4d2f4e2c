// Controls of the markup that the code-behind uses.

public partial class sys_MyHeader
{
    protected global::System.Web.UI.WebControls.Literal Lit_Product;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl adminadd;
    protected global::System.Web.UI.WebControls.Literal litTitle;
    protected global::System.Web.UI.WebControls.Literal litTitle2;
}
