/*
 * Lets a signed-in user view and edit five configuration entries addressed by integer key: 1 is
 * the system name, 2 to 4 fill the three time boxes, and 5 fills the department box. The first
 * load fills the boxes from the stored entries, and a postback leaves them as typed. Saving
 * updates key 1 in place. For keys 2 to 5 it updates the entry when one exists, or inserts a new
 * one with a fresh Guid and both dates set to now.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PS_BLL;
using SoltaRix;
using Train_Common;
public partial class sys_Config : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs before the IsPostBack test, so it applies to the save postback too.
        SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        if (!IsPostBack)
        {
            SOLLAZO_Config_BLL c_Bll = new SOLLAZO_Config_BLL();
            SOLLAZO_Config_Model cm = c_Bll.GetKeyModel(1);
            txtt_name.Text = cm.c_value;

            // Keys 2 to 5 may not exist yet, since the save handler creates them on first use, so
            // each is null-checked before its box is filled; key 1 is read without such a check.
            SOLLAZO_Config_Model cm2 = c_Bll.GetKeyModel(2);
            SOLLAZO_Config_Model cm3 = c_Bll.GetKeyModel(3);
            SOLLAZO_Config_Model cm4 = c_Bll.GetKeyModel(4);
            SOLLAZO_Config_Model cm5 = c_Bll.GetKeyModel(5);

            if (cm5 != null)
                this.txt_dept.Text = cm5.c_value;

            if (cm2 != null)
                txt_time1.Text = cm2.c_value;
            if (cm3 != null)
                txt_time2.Text = cm3.c_value;
            if (cm4 != null)
                txt_time3.Text = cm4.c_value;
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        SOLLAZO_Config_BLL c_Bll = new SOLLAZO_Config_BLL();

        // Key 1 is only updated, never inserted, and it is the only save whose result is reported
        // to the user; the name passes through PageValidate.InputText with a limit of 255.
        if (!c_Bll.UpdateValue(1, PageValidate.InputText(txtt_name.Text, 255)))
            MessageBox.Show(this, "保存系统名称设置失败！");

        // Keys 2 to 5 share one pattern: isExist looks the key up in the c_key column, and a
        // missing row is created with the box text as its value.
        if (c_Bll.isExist("c_key", 2))
            c_Bll.UpdateValue(2, txt_time1.Text);
        else
        {
            SOLLAZO_Config_Model model2 = new SOLLAZO_Config_Model();
            model2.c_id = Guid.NewGuid();
            model2.c_key = 2;
            model2.c_value = txt_time1.Text;
            model2.c_cdate = DateTime.Now;
            model2.c_udate = DateTime.Now;

            c_Bll.Add(model2);
        }

        if (c_Bll.isExist("c_key", 3))
            c_Bll.UpdateValue(3, txt_time2.Text);
        else
        {
            SOLLAZO_Config_Model model3 = new SOLLAZO_Config_Model();
            model3.c_id = Guid.NewGuid();
            model3.c_key = 3;
            model3.c_value = txt_time2.Text;
            model3.c_cdate = DateTime.Now;
            model3.c_udate = DateTime.Now;

            c_Bll.Add(model3);
        }

        if (c_Bll.isExist("c_key", 4))
            c_Bll.UpdateValue(4, txt_time3.Text);
        else
        {
            SOLLAZO_Config_Model model4 = new SOLLAZO_Config_Model();
            model4.c_id = Guid.NewGuid();
            model4.c_key = 4;
            model4.c_value = txt_time3.Text;
            model4.c_cdate = DateTime.Now;
            model4.c_udate = DateTime.Now;

            c_Bll.Add(model4);
        }

        if (c_Bll.isExist("c_key", 5))
            c_Bll.UpdateValue(5, txt_dept.Text);
        else
        {
            SOLLAZO_Config_Model model5 = new SOLLAZO_Config_Model();
            model5.c_id = Guid.NewGuid();
            model5.c_key = 5;
            model5.c_value = txt_dept.Text;
            model5.c_cdate = DateTime.Now;
            model5.c_udate = DateTime.Now;

            c_Bll.Add(model5);
        }
    }
}
