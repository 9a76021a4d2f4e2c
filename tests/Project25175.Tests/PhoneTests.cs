/*
 * Drives the teachers' phone pages, the admin pages and the password-recovery pages end to end
 * over HTTP, through one shared Browser client per user. Register and Teacher build the common
 * state most tests need: a registered teacher whose login an administrator has allowed, logged in
 * with auto-login. Each test creates its own teachers, so they don't depend on each other's data.
 * The tests reach past HTTP only to read or seed the database through the BLL classes. One test
 * changes the site configuration and restores it before asserting.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using PS_BLL;
using Train_Common;
using Xunit;

namespace Project25175.Tests
{
    /// <summary>
    /// The teachers' phone pages, the SQL Server stand-in under them, and the registration and
    /// password pages under regsiter/.
    /// </summary>
    [Collection("site")]
    public class PhoneTests
    {
        /// <summary>
        /// Counter shared by every Register call in the test run, so each teacher gets a distinct
        /// phone in the fixture's single database.
        /// </summary>
        private static int phones;

        /// <summary>Registers a teacher on phone/Register.aspx and returns its phone.</summary>
        private static string Register(Browser b, string name)
        {
            // The counter is padded to four digits, so the first call gives 13700000001 and the
            // tenth gives 13700000010.
            string phone = "1370000" + (++phones).ToString("0000");
            // The GET comes first because Post sends back the hidden fields of the last page
            // fetched; without it, the form state would be missing from the POST.
            b.Get("/phone/Register.aspx");
            // The button's name and value make the server treat the POST as a click on the submit
            // button.
            b.Post("/phone/Register.aspx", "txtt_name", name, "txtt_phone", phone, "ddlsex", "女", "ddlDept", "语文组", "btnSubmit", "注册");
            Assert.Contains("注册成功", b.Html);
            return phone;
        }

        /// <summary>
        /// Registers a teacher, has an administrator allow its login on Teacher_Edit.aspx and logs it
        /// in; the phone is the user name and password.
        /// </summary>
        private static Browser Teacher(string name, out string phone)
        {
            Browser b = new Browser();
            phone = Register(b, name);
            b.Get("/phone/Login.aspx");
            // A freshly registered teacher is not yet allowed to log in, and this assertion proves
            // that before the administrator grants it.
            Assert.Contains("还未允许登录", b.Post("/phone/Login.aspx", "txtUser", phone, "txtPass", phone, "btnLogin", "登录"));
            Browser admin = new Browser().AsAdmin();
            // Searches the admin list by name and takes the first edit link's id, so the name must
            // be unique among the teachers in the database.
            string id = Regex.Match(admin.Get("/sys/Teacher/Teacher.aspx?name=" + name), "Teacher_Edit.aspx\\?id=([0-9a-f-]+)").Groups[1].Value;
            admin.Get("/sys/Teacher/Teacher_Edit.aspx?id=" + id);
            // The whole edit form is posted again with the same values, so only the login checkbox
            // changes.
            admin.Post("/sys/Teacher/Teacher_Edit.aspx?id=" + id, "txtt_name", name, "txtt_phone", phone, "ddlsex", "女", "ddlDept", "语文组", "chkt_login", "on", "btnSubmit", "保存");
            b.Get("/phone/Login.aspx");
            // Auto-login is checked so that a later GET of the login page redirects straight to
            // ordering, which the login test relies on.
            b.Post("/phone/Login.aspx", "txtUser", phone, "txtPass", phone, "cbAutoLogin", "on", "btnLogin", "登录");
            // Browser does not follow redirects, so a successful login shows up as the Location
            // header.
            Assert.Equal("/phone/OrderMeal/OrderMeal.aspx", b.Location);
            return b;
        }

        [Fact]
        public void RegisteredTeacherIsFoundByTheAdminListAndAPhoneIsTakenOnce()
        {
            Browser b = new Browser();
            string phone = Register(b, "王老师");
            b.Get("/phone/Register.aspx");
            Assert.Contains("手机号已存在", b.Post("/phone/Register.aspx", "txtt_name", "王老师", "txtt_phone", phone, "btnSubmit", "注册"));
            b.Get("/phone/Register.aspx");
            Assert.Contains("请填写姓名", b.Post("/phone/Register.aspx", "txtt_name", "", "txtt_phone", phone, "btnSubmit", "注册"));
            Assert.Contains(phone, new Browser().AsAdmin().Get("/sys/Teacher/Teacher.aspx?name=王老师"));
            // Reads the stored password through the same lookup the login uses; the next assertion
            // shows that the default key cannot decrypt it.
            string stored = new SOLLAZO_Teacher_BLL().LoginModel(phone, SOLLAZO_Teacher_BLL.EncryptPass(phone)).t_pass;
            Assert.Throws<CryptographicException>(() => EncryptString.Decrypt(stored, SOLLAZO_Teacher_BLL.defaultKey));
        }

        [Fact]
        public void LoginChecksPasswordAndPermissionAndAutoLoginSkipsTheForm()
        {
            Browser b = new Browser();
            Assert.Contains("教师订餐系统", b.Get("/phone/Login.aspx"));
            Assert.Contains("用户名或密码错误", b.Post("/phone/Login.aspx", "txtUser", "13799999999", "txtPass", "x", "btnLogin", "登录"));
            Browser admin = new Browser().AsAdmin();
            admin.Get("/sys/Teacher/Teacher_Add.aspx");
            // The teacher is added without the login checkbox, so the next login must be refused
            // even though the password is right.
            admin.Post("/sys/Teacher/Teacher_Add.aspx", "txtt_name", "未允许", "txtt_phone", "13799990000", "btnSubmit", "保存");
            b.Get("/phone/Login.aspx");
            Assert.Contains("还未允许登录", b.Post("/phone/Login.aspx", "txtUser", "13799990000", "txtPass", "13799990000", "btnLogin", "登录"));
            string phone;
            b = Teacher("钱老师", out phone);
            // The auto-login cookie set inside Teacher makes the login page redirect without the
            // form being posted.
            b.Get("/phone/Login.aspx");
            Assert.Equal("/phone/OrderMeal/OrderMeal.aspx", b.Location);
            Assert.Contains("钱老师", b.Follow());
            b.Get("/phone/ValidCode.aspx");
            Assert.StartsWith("image/", b.ContentType, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void OrderMealKeepsTheOrderAheadHoursAndSkipsRepeats()
        {
            string phone;
            Browser b = Teacher("孙老师", out phone);
            // Three days ahead stays clear of the 14-hour breakfast limit that SetBreakfastHours
            // restores, so all three meals can be booked.
            string day = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd");
            string[] single = { "txtSingleStart", day, "cb_single_zc", "on", "cb_single_zwc", "on", "cb_single_wc", "on", "btnSingleSubmit", "预订单日" };
            b.Get("/phone/OrderMeal/OrderMeal.aspx");
            b.Post("/phone/OrderMeal/OrderMeal.aspx", single);
            // The redirect query reports counts: three meals booked, none late, none repeated.
            // Only the part after the last slash is compared, so an absolute or a relative
            // Location both match.
            Assert.Equal("OrderMealComplete.aspx?gq=0&cf=0&cg=3", b.Location.Substring(b.Location.LastIndexOf('/') + 1));
            Assert.Contains("成功预订 3 餐", b.Follow());
            // A tag sent in the query comes back HTML-encoded, which shows the page encodes its
            // query values before writing them out.
            Assert.Contains("成功预订 &lt;i&gt;3&lt;/i&gt; 餐", b.Get("/phone/OrderMeal/OrderMealComplete.aspx?gq=0&cf=0&cg=%3Ci%3E3%3C/i%3E"));
            Browser admin = new Browser().AsAdmin();
            Assert.Contains("孙老师", admin.Get("/sys/Main.aspx?mclass=2&date=" + day));
            admin.Get("/sys/Main.aspx?excel=1&mclass=2&date=" + day);
            // The excel=1 answer is read from the raw Body bytes, not from Html.
            Assert.Contains(phone, AdminTests.Cells(admin.Body));
            b.Get("/phone/OrderMeal/OrderMeal.aspx");
            b.Post("/phone/OrderMeal/OrderMeal.aspx", single);
            // Posting the same single day again books nothing; all three meals are counted as
            // repeats in cf.
            Assert.EndsWith("gq=0&cf=3&cg=0", b.Location);
            string week = DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"), weekEnd = DateTime.Today.AddDays(10).ToString("yyyy-MM-dd");
            // 500 hours is more than the 240 hours between now and the last day of the range
            // (today plus 10 days), so every breakfast in the seven days falls inside the limit.
            SetBreakfastHours("500");
            b.Get("/phone/OrderMeal/OrderMeal.aspx");
            b.Post("/phone/OrderMeal/OrderMeal.aspx", "txtStart", week, "txtEnd", weekEnd, "cbzc", "on", "cbxql", "on", "cbxqt", "on", "btnSubmit", "预订");
            // The hours are restored before the assertion, so a failure here cannot leave later
            // tests with a 500-hour limit.
            SetBreakfastHours("14");
            // The seven days from today plus 4 through today plus 10 all count as late, which
            // gives gq=7 and nothing booked.
            Assert.EndsWith("gq=7&cf=0&cg=0", b.Location);
            b.Get("/phone/OrderMeal/OrderMeal.aspx");
            Assert.Contains("无效的起始日期", b.Post("/phone/OrderMeal/OrderMeal.aspx", "txtStart", "", "txtEnd", weekEnd, "btnSubmit", "预订"));
        }

        private static void SetBreakfastHours(string hours)
        {
            // Config.aspx saves every field together, so all of them are posted; only txt_time1
            // changes between calls.
            Browser admin = new Browser().AsAdmin();
            admin.Get("/sys/Config.aspx");
            admin.Post("/sys/Config.aspx", "txtt_name", "教师订餐系统", "txt_time1", hours, "txt_time2", "3", "txt_time3", "2", "txt_dept", "语文组,数学组,英语组", "btnSubmit", "保存");
        }

        [Fact]
        public void CurrentOrdersArePagedAsJsonAndOnlyTheTeachersOwnAreCancelled()
        {
            string phone, other;
            Browser b = Teacher("周老师", out phone);
            Browser c = Teacher("吴老师", out other);
            string day = DateTime.Today.AddDays(2).ToString("yyyy-MM-dd");
            // Both teachers book lunch and dinner on the same day, so the list must keep each
            // teacher's orders apart.
            foreach (Browser t in new[] { b, c })
            {
                t.Get("/phone/OrderMeal/OrderMeal.aspx");
                t.Post("/phone/OrderMeal/OrderMeal.aspx", "txtSingleStart", day, "cb_single_zwc", "on", "cb_single_wc", "on", "btnSingleSubmit", "预订单日");
            }
            Assert.Contains("中餐", b.Get("/phone/OrderMeal/CurrentOrderMeal.aspx"));
            // Filtering by date and mc=2 returns JSON holding only one meal class.
            string json = b.Get("/phone/OrderMeal/CurrentOrderMeal.aspx?date=" + day + "&mc=2");
            Assert.Contains("\"class\":\"晚餐\"", json);
            Assert.DoesNotContain("中餐", json);
            // The first id in b's filtered JSON is one of b's own orders.
            string id = Regex.Match(json, "\"id\":\"([^\"]+)\"").Groups[1].Value;
            // The other teacher tries first and gets state -1, while the order still exists; then
            // b cancels it with state 1 and it leaves b's list.
            Assert.Contains("\"state\":-1", c.Get("/phone/OrderMeal/CurrentOrderMeal.aspx?dlist=" + id));
            Assert.Contains("\"state\":1", b.Get("/phone/OrderMeal/CurrentOrderMeal.aspx?dlist=" + id));
            Assert.DoesNotContain(id, b.Get("/phone/OrderMeal/CurrentOrderMeal.aspx"));
        }

        [Fact]
        public void NoticesAreListedAndShownToTeachers()
        {
            Browser admin = new Browser().AsAdmin();
            admin.Get("/sys/Notice/NoticeAdd.aspx");
            admin.Post("/sys/Notice/NoticeAdd.aspx", "txtn_title", "体检通知", "txtn_date", "2026-12-10", "txtn_content", "周五体检", "btnSubmit", "保存");
            // Thirty older notices are written through the BLL, so together with the one above the
            // list spans more than two pages.
            for (int i = 0; i < 30; i++)
                new SOLLAZO_Notice_BLL().Add(new SoltaRix.SOLLAZO_Notice_Model { n_id = Guid.NewGuid(), n_title = "旧通知" + i, n_date = new DateTime(2020, 1, 1) });
            string phone;
            Browser b = Teacher("郑老师", out phone);
            string id = Regex.Match(b.Get("/phone/Notice/NoticeList.aspx"), "NoticeDetail.aspx\\?id=([0-9a-f-]+)\">体检通知").Groups[1].Value;
            Assert.Contains("周五体检", b.Get("/phone/Notice/NoticeDetail.aspx?id=" + id));
            string more = b.Get("/phone/Notice/NoticeList.aspx?index=2");
            // Page 2 holds 15 entries and canload 1 says more pages follow. With 31 notices at 15
            // a page, page 3 holds the last one.
            Assert.Equal(15, Regex.Matches(more, "\"id\"").Count);
            Assert.Contains("\"canload\":1", more);
            foreach (Match m in Regex.Matches(b.Get("/phone/Notice/NoticeList.aspx?index=3"), "\"id\":\"([^\"]+)\""))
                Assert.DoesNotContain(m.Groups[1].Value, more);
            // b.Html still holds page 3's answer, the last page, so canload is -1 there.
            Assert.Contains("\"canload\":-1", b.Html);
        }

        [Fact]
        public void UpdatePassChangesThePhoneThatLogsIn()
        {
            string phone;
            Browser b = Teacher("冯老师", out phone);
            Assert.Contains("冯老师", b.Get("/phone/CensorSubmit/SubmitComplete.aspx"));
            b.Get("/phone/UpdatePass.aspx");
            // The form changes the phone, and the following login shows that the new phone works
            // as both user name and password.
            b.Post("/phone/UpdatePass.aspx", "txtNewUser", "冯老师", "txt_Phone", "13798880000", "btnSubmit", "保存");
            Assert.Contains("已保存修改", b.Follow());
            Browser again = new Browser();
            again.Get("/phone/Login.aspx");
            again.Post("/phone/Login.aspx", "txtUser", "13798880000", "txtPass", "13798880000", "btnLogin", "登录");
            Assert.Equal("/phone/OrderMeal/OrderMeal.aspx", again.Location);
        }

        [Fact]
        public void LicenceRegistrationShowsTheRefusalAndKeepsNoAccount()
        {
            Browser b = new Browser();
            // The licence refusal text shows on the GET and again after a full application, and no
            // admin account results.
            Assert.Contains(regsiter.RegisterClient.Refusal, b.Get("/regsiter/Register.aspx"));
            b.Post("/regsiter/Register.aspx", "TxtCustName", "一中", "TxtContacts", "张", "TxtQQ", "1", "TxtTelePhone", "13911110000", "TxtEmail", "a@b.c",
                "txtt_user", "school", "txtt_pass", "pw", "txtt_pass2", "pw", "txtNewQuestion", "q", "txtNewAnswer", "a", "btnSubmit", "申请授权");
            Assert.Contains(regsiter.RegisterClient.Refusal, b.Html);
            Assert.False(new SOLLAZO_SystemAdmin_BLL().isExistUser("school"));
            Assert.Contains("管理员登录", b.Get("/regsiter/RegisterComplete.aspx"));
        }

        [Fact]
        public void AdminPasswordIsRetrievedByPhoneAndSecurityAnswer()
        {
            Browser admin = new Browser().AsAdmin();
            admin.Get("/sys/Admin/AdminAdd.aspx");
            admin.Post("/sys/Admin/AdminAdd.aspx", "txtsa_user", "rp", "txtsa_pass", "old", "txtsa_name", "找回", "txt_phone", "13900000002", "txtsa_question", "母校", "txtsa_answer", "一中", "btnSubmit", "保存");
            Browser b = new Browser();
            // An unknown id still gives a page with the phone field.
            Assert.Contains("txtPhone", b.Get("/regsiter/RPReply.aspx?id=x"));
            b.Get("/regsiter/RPUser.aspx");
            Assert.Contains("没有对应的账号", b.Post("/regsiter/RPUser.aspx", "txtPhone", "13900009999", "btnSubmit", "下一步"));
            Assert.Contains("母校", b.Post("/regsiter/RPUser.aspx", "txtPhone", "13900000002", "btnSubmit", "下一步"));
            // The question page's form action points at the next step's URL, so the test posts
            // there and not to a fixed path.
            string reply = Regex.Match(b.Html, "action=\"([^\"]+)\"").Groups[1].Value;
            Assert.Contains("密码提问失败", b.Post(reply, "txtOldAnswer", "二中", "btnSubmit", "下一步"));
            // This POST reuses the hidden fields of the failed-answer page, which is the last page
            // Browser fetched.
            b.Post(reply, "txtOldAnswer", "一中", "btnSubmit", "下一步");
            string retrieve = Regex.Match(b.Html, "action=\"([^\"]+)\"").Groups[1].Value;
            Assert.StartsWith("/regsiter/RetrievePass.aspx", retrieve);
            Assert.Contains("已设置新的用户名和密码", b.Post(retrieve, "txtt_user", "rp2", "txtt_pass", "new", "txtt_pass2", "new", "btnUpdate", "保存"));
            // Logging in with the new user and password succeeds, which shows the retrieval
            // replaced both.
            Assert.NotNull(new SOLLAZO_SystemAdmin_BLL().LoginModel("rp2", SOLLAZO_SystemAdmin_BLL.EncryptPass("new")));
        }
    }
}
