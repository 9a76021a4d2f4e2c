-- Tables of the meal-ordering site (SQL Server). Columns as the data classes read and write them.
CREATE TABLE SOLLAZO_Config (
    c_id uniqueidentifier NOT NULL PRIMARY KEY,
    c_index int IDENTITY(1,1) NOT NULL,
    c_key int NOT NULL,
    c_value nvarchar(max) NULL,
    c_cdate datetime NULL,
    c_udate datetime NULL
);
CREATE TABLE SOLLAZO_SystemAdmin (
    sa_id uniqueidentifier NOT NULL PRIMARY KEY,
    sa_index int IDENTITY(1,1) NOT NULL,
    sa_main int NULL,
    sa_user nvarchar(50) NOT NULL,
    sa_pass nvarchar(255) NOT NULL,
    sa_name nvarchar(50) NULL,
    sa_note nvarchar(255) NULL,
    sa_question nvarchar(100) NULL,
    sa_answer nvarchar(100) NULL,
    sa_phone nvarchar(50) NULL,
    sa_cdate datetime NULL,
    sa_udate datetime NULL
);
CREATE TABLE SOLLAZO_Teacher (
    t_id uniqueidentifier NOT NULL PRIMARY KEY,
    t_index int IDENTITY(1,1) NOT NULL,
    t_name nvarchar(50) NULL,
    t_sex nvarchar(10) NULL,
    t_jobNumber nvarchar(50) NULL,
    t_phone nvarchar(50) NULL,
    t_dept nvarchar(50) NULL,
    t_user nvarchar(50) NOT NULL UNIQUE,
    t_pass nvarchar(255) NULL,
    t_note nvarchar(255) NULL,
    t_login bit NULL,
    t_need bit NULL,
    t_cdate datetime NULL,
    t_udate datetime NULL
);
CREATE TABLE SOLLAZO_Meal (
    m_id uniqueidentifier NOT NULL PRIMARY KEY,
    m_name nvarchar(50) NOT NULL,
    m_type nvarchar(50) NULL,
    m_state int NULL,
    m_index int IDENTITY(1,1) NOT NULL,
    m_cdate datetime NULL,
    m_udate datetime NULL
);
CREATE TABLE SOLLAZO_Notice (
    n_id uniqueidentifier NOT NULL PRIMARY KEY,
    n_title nvarchar(50) NOT NULL,
    n_introd nvarchar(255) NULL,
    n_content ntext NULL,
    n_date datetime NULL,
    n_index int IDENTITY(1,1) NOT NULL,
    n_cdate datetime NULL,
    n_udate datetime NULL
);
-- Column order as the site's bulk copy of new orders sends them.
CREATE TABLE SOLLAZO_OrderMeal (
    om_id uniqueidentifier NOT NULL PRIMARY KEY,
    om_index int IDENTITY(1,1) NOT NULL,
    om_tid uniqueidentifier NOT NULL REFERENCES SOLLAZO_Teacher (t_id),
    om_mclass int NOT NULL,
    om_remark nvarchar(255) NULL,
    om_mdate datetime NOT NULL,
    om_cdate datetime NULL,
    om_udate datetime NULL
);
GO
-- Settings the site reads: 1 name, 2/3/4 hours before breakfast, lunch and dinner that ordering
-- closes, 5 departments.
INSERT INTO SOLLAZO_Config (c_id, c_key, c_value, c_cdate, c_udate) VALUES (newid(), 1, N'教师订餐系统', getdate(), getdate());
INSERT INTO SOLLAZO_Config (c_id, c_key, c_value, c_cdate, c_udate) VALUES (newid(), 2, N'14', getdate(), getdate());
INSERT INTO SOLLAZO_Config (c_id, c_key, c_value, c_cdate, c_udate) VALUES (newid(), 3, N'3', getdate(), getdate());
INSERT INTO SOLLAZO_Config (c_id, c_key, c_value, c_cdate, c_udate) VALUES (newid(), 4, N'2', getdate(), getdate());
INSERT INTO SOLLAZO_Config (c_id, c_key, c_value, c_cdate, c_udate) VALUES (newid(), 5, N'语文组,数学组,英语组', getdate(), getdate());
-- The main administrator: user admin, password admin (hashed as the site hashes it).
INSERT INTO SOLLAZO_SystemAdmin (sa_id, sa_main, sa_user, sa_pass, sa_name, sa_note, sa_question, sa_answer, sa_phone, sa_cdate, sa_udate)
    VALUES (newid(), 1, N'admin', N'RCwZbl6yjToBplpvK5jtsV7dOj9/BroH', N'管理员', N'', N'', N'', N'', getdate(), getdate());
