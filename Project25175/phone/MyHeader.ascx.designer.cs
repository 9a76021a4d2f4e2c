// Controls of the markup that the code-behind uses.

public partial class phone_MyHeader
{
    protected global::System.Web.UI.WebControls.Literal Lit_Product;
    protected global::System.Web.UI.WebControls.Literal litName;
}
