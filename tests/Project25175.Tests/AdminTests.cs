/*
 * Drives the admin pages under /sys with Browser requests and checks the HTML, headers and bodies
 * that come back; some tests also read the stored records back through the BLL classes. Each test
 * makes its own Browser, most of them signed in with AsAdmin. Each form page is fetched before it
 * is posted, record ids are taken from edit links in list pages, and a delete is sent as a did
 * query that must answer with JSON holding "state":1. The class is in the xUnit collection "site",
 * so its tests run one at a time against the same site and data. Records a test adds or changes
 * stay for the other tests unless that test removes or restores them.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using PS_BLL;
using Train_Common;
using Xunit;

namespace Project25175.Tests
{
    /// <summary>
    /// The admin pages under sys/, behind the licence check (the admin cookies come from the
    /// project's own login, see Browser.AsAdmin).
    /// </summary>
    [Collection("site")]
    public class AdminTests
    {
        /// <summary>
        /// A login posted as admin/admin still ends on the login page with the licence refusal and
        /// no redirect. Main.aspx, asked for afterwards, answers with a script that sends the top
        /// frame back to Login.aspx. ValidCode.aspx is checked only for an image content type.
        /// </summary>
        [Fact]
        public void LoginShowsTheLicenceRefusalAndAdminPagesSendBackToIt()
        {
            Browser b = new Browser();
            Assert.Contains("教师订餐系统", b.Get("/sys/Login.aspx"));
            b.Post("/sys/Login.aspx", "txtUser", "admin", "txtPass", "admin", "btnLogin", "登录");
            Assert.Contains(regsiter.RegisterClient.Refusal, b.Html);
            Assert.Null(b.Location);
            Assert.Contains("top.location.href='/sys/Login.aspx'", b.Get("/sys/Main.aspx"));
            b.Get("/sys/ValidCode.aspx");
            Assert.StartsWith("image/", b.ContentType);
        }

        [Fact]
        public void MainShowsHeaderAndExportsNotOrderedTeachersToExcel()
        {
            Browser b = new Browser().AsAdmin();
            string phone = AddTeacher(b, "导出教师");
            Assert.Contains("教师管理", b.Get("/sys/Main.aspx?mclass=2"));
            Assert.Contains("教师订餐管理", b.Html);
            // With excel=1 the same page answers with an xls body instead of HTML; the teacher
            // added above has placed no order, and the test expects its phone among the sheet's
            // cells.
            b.Get("/sys/Main.aspx?excel=1&wdc=1&mclass=2&date=" + DateTime.Today.ToString("yyyy-MM-dd"));
            Assert.Equal("application/vnd.ms-excel", b.ContentType);
            Assert.Contains(phone, Cells(b.Body));
        }

        /// <summary>
        /// Opens the xls bytes with NPOI's HSSF reader and joins the string value of every cell on
        /// the first sheet, row by row, each followed by "|"; a row with cells A and B gives
        /// "A|B|". Callers only use Contains on the result.
        /// </summary>
        internal static string Cells(byte[] xls)
        {
            string all = "";
            foreach (NPOI.SS.UserModel.IRow row in new HSSFWorkbook(new MemoryStream(xls)).GetSheetAt(0))
                foreach (NPOI.SS.UserModel.ICell cell in row) all += cell.StringCellValue + "|";
            return all;
        }

        [Fact]
        public void AdminAddRefusesADuplicatePhoneAndTheMainAdminDeletes()
        {
            Browser b = new Browser().AsAdmin();
            string[] form = { "txtsa_user", "admin2", "txtsa_pass", "pw", "txtsa_name", "副管理员", "txt_phone", "13900000001", "txtsa_question", "q", "txtsa_answer", "a", "btnSubmit", "保存" };
            b.Get("/sys/Admin/AdminAdd.aspx");
            Assert.Contains("window.parent.reload();", b.Post("/sys/Admin/AdminAdd.aspx", form));
            // The same form is posted twice: the first post must answer with the parent reload
            // script, and the second must be refused because the phone is already taken.
            Assert.Contains("手机号已存在", b.Post("/sys/Admin/AdminAdd.aspx", form));
            Assert.Contains("副管理员", b.Get("/sys/Admin/Admin.aspx"));
            // A second Browser signed in as the new admin gets the main-admin-only message instead
            // of the list.
            Assert.Contains("总管理员才能设置", new Browser().AsAdmin("admin2", "pw").Get("/sys/Admin/Admin.aspx"));
            SoltaRix.SOLLAZO_SystemAdmin_Model added = new SOLLAZO_SystemAdmin_BLL().GetPhoneModel("13900000001");
            // The test requires that decrypting the stored sa_pass with EncryptString and
            // defaultKey throws CryptographicException.
            Assert.Throws<CryptographicException>(() => EncryptString.Decrypt(added.sa_pass, SOLLAZO_SystemAdmin_BLL.defaultKey));
            Guid id = added.sa_id;
            // After the delete, the lookup by phone must give null and the list must drop the
            // name. That removal also lets the fixed phone pass the duplicate check on a later
            // run.
            Assert.Contains("\"state\":1", b.Get("/sys/Admin/Admin.aspx?did=" + id));
            Assert.Null(new SOLLAZO_SystemAdmin_BLL().GetPhoneModel("13900000001"));
            Assert.DoesNotContain("副管理员", b.Get("/sys/Admin/Admin.aspx"));
        }

        /// <summary>
        /// Shared by every AddTeacher call in the process and incremented before use, so phones run
        /// 13800000001, 13800000002 and so on, four digits wide up to 9999.
        /// </summary>
        private static int phones;

        /// <summary>Adds a teacher on Teacher_Add.aspx and returns its phone.</summary>
        private static string AddTeacher(Browser b, string name)
        {
            string phone = "1380000" + (++phones).ToString("0000");
            b.Get("/sys/Teacher/Teacher_Add.aspx");
            b.Post("/sys/Teacher/Teacher_Add.aspx", "txtt_name", name, "txtt_phone", phone, "ddlsex", "男", "ddlDept", "数学组", "chkt_login", "on", "btnSubmit", "保存");
            Assert.Contains("window.parent.reload();", b.Html);
            return phone;
        }

        [Fact]
        public void TeacherIsAddedEditedAndDeleted()
        {
            Browser b = new Browser().AsAdmin();
            string phone = AddTeacher(b, "张老师");
            b.Get("/sys/Teacher/Teacher_Add.aspx");
            Assert.Contains("手机号已存在", b.Post("/sys/Teacher/Teacher_Add.aspx", "txtt_name", "重复", "txtt_phone", phone, "btnSubmit", "保存"));
            // Searching by name narrows the list, and the regex takes the first edit link's id as
            // lower-case hex and dashes, the way a Guid prints.
            string id = Regex.Match(b.Get("/sys/Teacher/Teacher.aspx?name=张老师"), "Teacher_Edit.aspx\\?id=([0-9a-f-]+)").Groups[1].Value;
            Assert.Contains(phone, b.Html);
            // The edit page must show the saved department selected; the edit then moves it to
            // 英语组, which the list searched by the new name must show.
            Assert.Contains("selected=\"selected\" value=\"数学组\"", b.Get("/sys/Teacher/Teacher_Edit.aspx?id=" + id));
            b.Post("/sys/Teacher/Teacher_Edit.aspx?id=" + id, "txtt_name", "张老师改", "txtt_phone", phone, "ddlsex", "女", "ddlDept", "英语组", "btnSubmit", "保存");
            Assert.Contains("window.parent.reload();", b.Html);
            Assert.Contains("英语组", b.Get("/sys/Teacher/Teacher.aspx?name=张老师改"));
            Assert.Contains("\"state\":1", b.Get("/sys/Teacher/Teacher.aspx?did=" + id));
            Assert.DoesNotContain(phone, b.Get("/sys/Teacher/Teacher.aspx"));
        }

        [Fact]
        public void MealIsAddedEditedListedByClassAndDeleted()
        {
            Browser b = new Browser().AsAdmin();
            b.Get("/sys/Meal/Meal_Add.aspx");
            Assert.Contains("请填写菜品名", b.Post("/sys/Meal/Meal_Add.aspx", "txtt_name", "", "rbt_state", "1", "btnSubmit", "保存"));
            b.Get("/sys/Meal/Meal_Add.aspx");
            // The dish is added as lunch through checkbox index 1 and later edited to breakfast
            // through index 0. The asserts expect the list's type query to be that index plus one:
            // the dish shows under type=2 and not type=1, then under type=1 after the edit, marked
            // 停止提供 for rbt_state 0.
            b.Post("/sys/Meal/Meal_Add.aspx", "txtt_name", "红烧肉", "chk_type$1", "午餐", "rbt_state", "1", "btnSubmit", "保存");
            Assert.Contains("window.parent.reload();", b.Html);
            Assert.Contains("红烧肉", b.Get("/sys/Meal/Meal.aspx?type=2"));
            string id = Regex.Match(b.Html, "Meal_Edit.aspx\\?id=([0-9a-f-]+)").Groups[1].Value;
            Assert.DoesNotContain("红烧肉", b.Get("/sys/Meal/Meal.aspx?type=1"));
            Assert.Contains("checked", b.Get("/sys/Meal/Meal_Edit.aspx?id=" + id));
            b.Post("/sys/Meal/Meal_Edit.aspx?id=" + id, "txtt_name", "红烧鱼", "chk_type$0", "早餐", "rbt_state", "0", "btnSubmit", "保存");
            Assert.Contains("红烧鱼", b.Get("/sys/Meal/Meal.aspx?type=1"));
            Assert.Contains("停止提供", b.Html);
            Assert.Contains("\"state\":1", b.Get("/sys/Meal/Meal.aspx?did=" + id));
            Assert.DoesNotContain("红烧鱼", b.Get("/sys/Meal/Meal.aspx"));
        }

        [Fact]
        public void ConfigSavesNameHoursAndDepartments()
        {
            Browser b = new Browser().AsAdmin();
            b.Get("/sys/Config.aspx");
            // The first hour must come back as value="10", and 体育组 must then appear on
            // Teacher_Add, whose department choices follow this saved list.
            b.Post("/sys/Config.aspx", "txtt_name", "教师订餐系统", "txt_time1", "10", "txt_time2", "3", "txt_time3", "4", "txt_dept", "语文组,数学组,英语组,体育组", "btnSubmit", "保存");
            Assert.Contains("value=\"10\"", b.Get("/sys/Config.aspx"));
            Assert.Contains("体育组", b.Get("/sys/Teacher/Teacher_Add.aspx"));
        }

        [Fact]
        public void NoticeIsAddedEditedAndDeleted()
        {
            Browser b = new Browser().AsAdmin();
            b.Get("/sys/Notice/NoticeAdd.aspx");
            // An empty title and an empty date are each refused on add, and an empty date is
            // refused again on edit.
            Assert.Contains("请填写标题", b.Post("/sys/Notice/NoticeAdd.aspx", "txtn_title", "", "txtn_date", "2026-12-01", "btnSubmit", "保存"));
            b.Get("/sys/Notice/NoticeAdd.aspx");
            Assert.Contains("无效的日期", b.Post("/sys/Notice/NoticeAdd.aspx", "txtn_title", "无日期", "txtn_date", "", "btnSubmit", "保存"));
            b.Get("/sys/Notice/NoticeAdd.aspx");
            b.Post("/sys/Notice/NoticeAdd.aspx", "txtn_title", "放假通知", "txtn_date", "2026-12-01", "txtn_content", "元旦放假", "btnSubmit", "保存");
            Assert.Contains("window.parent.reload();", b.Html);
            string id = Regex.Match(b.Get("/sys/Notice/NoticeList.aspx?name=放假"), "NoticeEdit.aspx\\?id=([0-9a-f-]+)").Groups[1].Value;
            Assert.Contains("元旦放假", b.Get("/sys/Notice/NoticeEdit.aspx?id=" + id));
            Assert.Contains("无效的日期", b.Post("/sys/Notice/NoticeEdit.aspx?id=" + id, "txtn_title", "开学通知", "txtn_date", "", "btnSubmit", "保存"));
            b.Post("/sys/Notice/NoticeEdit.aspx?id=" + id, "txtn_title", "开学通知", "txtn_date", "2026-12-02", "txtn_content", "开学", "btnSubmit", "保存");
            Assert.Contains("2026-12-02", b.Get("/sys/Notice/NoticeList.aspx?name=开学"));
            Assert.Contains("\"state\":1", b.Get("/sys/Notice/NoticeList.aspx?did=" + id));
            Assert.DoesNotContain("开学通知", b.Get("/sys/Notice/NoticeList.aspx"));
        }

        [Fact]
        public void UpdatePassChecksTheOldPasswordAndSavesTheNewOne()
        {
            Browser b = new Browser().AsAdmin();
            b.Get("/sys/UpdatePass.aspx");
            Assert.Contains("原用户名或密码不正确", b.Post("/sys/UpdatePass.aspx", "txtsa_user", "admin", "txtsa_pass", "wrong", "txtNewUser", "admin", "txtNewPass", "new", "txtNewPass2", "new", "btnSubmit", "保存"));
            b.Get("/sys/UpdatePass.aspx");
            Assert.Contains("已保存修改密码！", b.Post("/sys/UpdatePass.aspx", "txtsa_user", "admin", "txtsa_pass", "admin", "txtNewUser", "admin", "txtNewPass", "new", "txtNewPass2", "new", "btnSubmit", "保存"));
            // LoginModel must find the admin under EncryptPass of the new password. The last post
            // puts the password back to admin, the value the login test posts, and its answer is
            // not checked.
            Assert.NotNull(new SOLLAZO_SystemAdmin_BLL().LoginModel("admin", SOLLAZO_SystemAdmin_BLL.EncryptPass("new")));
            b.Get("/sys/UpdatePass.aspx");
            b.Post("/sys/UpdatePass.aspx", "txtsa_user", "admin", "txtsa_pass", "new", "txtNewUser", "admin", "txtNewPass", "admin", "txtNewPass2", "admin", "btnSubmit", "保存");
        }

        [Fact]
        public void SecurityQuestionChangesOnlyWithTheOldAnswer()
        {
            Browser b = new Browser().AsAdmin();
            b.Get("/sys/index_Question.aspx");
            // A wrong old answer is refused first; the post with an empty old answer is then
            // expected to succeed, and the new question must show on the page.
            Assert.Contains("旧提问回答错误", b.Post("/sys/index_Question.aspx", "txtOldAnswer", "wrong", "txt_phone", "13800000000", "txtNewQuestion", "宠物名", "txtNewAnswer", "旺财", "btnSubmit", "保存"));
            b.Get("/sys/index_Question.aspx");
            b.Post("/sys/index_Question.aspx", "txtOldAnswer", "", "txt_phone", "13800000000", "txtNewQuestion", "宠物名", "txtNewAnswer", "旺财", "btnSubmit", "保存");
            Assert.Contains("已成功修改", b.Html);
            Assert.Contains("宠物名", b.Get("/sys/index_Question.aspx"));
        }
    }
}
