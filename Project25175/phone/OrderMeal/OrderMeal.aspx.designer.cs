// Controls of the markup that the code-behind uses.

public partial class phone_OrderMeal
{
    protected global::System.Web.UI.WebControls.Literal LitText1;
    protected global::System.Web.UI.WebControls.Literal LitText2;
    protected global::System.Web.UI.WebControls.Literal LitText3;
    protected global::System.Web.UI.WebControls.CheckBox cb_jrwc;
    protected global::System.Web.UI.WebControls.CheckBox cb_jrzc;
    protected global::System.Web.UI.WebControls.CheckBox cb_jrzwc;
    protected global::System.Web.UI.WebControls.CheckBox cb_single_wc;
    protected global::System.Web.UI.WebControls.CheckBox cb_single_zc;
    protected global::System.Web.UI.WebControls.CheckBox cb_single_zwc;
    protected global::System.Web.UI.WebControls.CheckBox cbwc;
    protected global::System.Web.UI.WebControls.CheckBox cbxql;
    protected global::System.Web.UI.WebControls.CheckBox cbxqt;
    protected global::System.Web.UI.WebControls.CheckBox cbzc;
    protected global::System.Web.UI.WebControls.CheckBox cbzwc;
    protected global::System.Web.UI.WebControls.TextBox txtEnd;
    protected global::System.Web.UI.WebControls.TextBox txtSingleStart;
    protected global::System.Web.UI.WebControls.TextBox txtStart;
}
