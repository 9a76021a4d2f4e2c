// Controls of the markup that the code-behind uses.

public partial class sys_Meal_Meal_Edit
{
    protected global::System.Web.UI.WebControls.CheckBoxList chk_type;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_state;
    protected global::System.Web.UI.WebControls.TextBox txtt_name;
}
