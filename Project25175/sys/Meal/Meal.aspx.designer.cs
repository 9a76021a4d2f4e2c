// Controls of the markup that the code-behind uses.

public partial class sys_Meal_Meal
{
    protected global::System.Web.UI.WebControls.Literal litPage;
    protected global::System.Web.UI.WebControls.Repeater rptData;
}
