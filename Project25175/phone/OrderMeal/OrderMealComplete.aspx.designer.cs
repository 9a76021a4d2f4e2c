// Controls of the markup that the code-behind uses.

public partial class phone_OrderMealComplete
{
    protected global::System.Web.UI.WebControls.Literal litCF;
    protected global::System.Web.UI.WebControls.Literal litCount;
    protected global::System.Web.UI.WebControls.Literal litGQ;
}
