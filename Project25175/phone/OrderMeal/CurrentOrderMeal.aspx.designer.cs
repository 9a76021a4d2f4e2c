// Controls of the markup that the code-behind uses.

public partial class phone_OrderMeal_CurrentOrderMeal
{
    protected global::System.Web.UI.WebControls.Repeater rptData;
}
