-- Avatar.sql: schema and seed data of Avatar.db.
-- Run once by DBHelper when Avatar.db does not exist yet (SQLite).
-- Amounts are REAL, counters and order numbers INTEGER, everything else TEXT.
-- Booleans are stored as the text 'True' / 'False'.

-- 单据主信息
CREATE TABLE tb_ReceiptMain (
    Id TEXT,
    ReceiptNo TEXT,
    ReceiptDate TEXT,
    Grade TEXT,
    StudentName TEXT,
    StudentPhone TEXT,
    StudentAddress TEXT,
    Term TEXT,
    ChargeBegin TEXT,
    ChargeEnd TEXT,
    AbsencePrice REAL,
    AbsenceDays REAL,
    Paytype TEXT,
    Payee TEXT,
    Creator TEXT,
    CreateDate TEXT,
    Total REAL,
    TotalBig TEXT,
    Total12 TEXT,
    Total11 TEXT,
    Total10 TEXT,
    Total9 TEXT,
    Total8 TEXT,
    Total7 TEXT,
    Total6 TEXT,
    Total5 TEXT,
    Total4 TEXT,
    Total3 TEXT,
    Total2 TEXT,
    Total1 TEXT,
    Total_1 TEXT,
    Total_2 TEXT,
    Total_3 TEXT,
    Prepay REAL,
    PrepayBig TEXT,
    Prepay12 TEXT,
    Prepay11 TEXT,
    Prepay10 TEXT,
    Prepay9 TEXT,
    Prepay8 TEXT,
    Prepay7 TEXT,
    Prepay6 TEXT,
    Prepay5 TEXT,
    Prepay4 TEXT,
    Prepay3 TEXT,
    Prepay2 TEXT,
    Prepay1 TEXT,
    Prepay_1 TEXT,
    Prepay_2 TEXT,
    Prepay_3 TEXT,
    Refund REAL,
    RefundBig TEXT,
    Refund12 TEXT,
    Refund11 TEXT,
    Refund10 TEXT,
    Refund9 TEXT,
    Refund8 TEXT,
    Refund7 TEXT,
    Refund6 TEXT,
    Refund5 TEXT,
    Refund4 TEXT,
    Refund3 TEXT,
    Refund2 TEXT,
    Refund1 TEXT,
    Refund_1 TEXT,
    Refund_2 TEXT,
    Refund_3 TEXT,
    ActualTotal REAL,
    ActualTotalBig TEXT,
    ActualTotal12 TEXT,
    ActualTotal11 TEXT,
    ActualTotal10 TEXT,
    ActualTotal9 TEXT,
    ActualTotal8 TEXT,
    ActualTotal7 TEXT,
    ActualTotal6 TEXT,
    ActualTotal5 TEXT,
    ActualTotal4 TEXT,
    ActualTotal3 TEXT,
    ActualTotal2 TEXT,
    ActualTotal1 TEXT,
    ActualTotal_1 TEXT,
    ActualTotal_2 TEXT,
    ActualTotal_3 TEXT,
    Status TEXT,
    IsDeleted INTEGER DEFAULT 0,
    ForeColor TEXT,
    PrintCount INTEGER DEFAULT 0,
    PrintLastMan TEXT,
    PrintLastTime TEXT,
    StatusEditCount INTEGER DEFAULT 0,
    StatusLastEditor TEXT,
    StatusLastEditTime TEXT,
    DataEditCount INTEGER DEFAULT 0,
    DataLastEditor TEXT,
    DataLastEditTime TEXT
);

-- 单据明细（Id = 所属单据的 Id）
CREATE TABLE tb_ReceiptDetail (
    Id TEXT,
    [Index] INTEGER,
    Item TEXT,
    Unit TEXT,
    Price REAL,
    Num REAL,
    SubTotal REAL,
    SubTotal12 TEXT,
    SubTotal11 TEXT,
    SubTotal10 TEXT,
    SubTotal9 TEXT,
    SubTotal8 TEXT,
    SubTotal7 TEXT,
    SubTotal6 TEXT,
    SubTotal5 TEXT,
    SubTotal4 TEXT,
    SubTotal3 TEXT,
    SubTotal2 TEXT,
    SubTotal1 TEXT,
    SubTotal_1 TEXT,
    SubTotal_2 TEXT,
    SubTotal_3 TEXT
);

-- 学生（NewOld = 收费方案名称）
CREATE TABLE tb_Student (
    Grade TEXT,
    StudentName TEXT,
    StudentPhone TEXT,
    StudentAddress TEXT,
    NewOld TEXT
);

-- 班级
CREATE TABLE tb_Grade (
    Id INTEGER PRIMARY KEY,
    Content TEXT
);

-- 收费学期
CREATE TABLE tb_Term (
    Id INTEGER PRIMARY KEY,
    Content TEXT
);

-- 收款方式
CREATE TABLE tb_Paytype (
    Id INTEGER PRIMARY KEY,
    Content TEXT
);

-- 单据状态
CREATE TABLE tb_Status (
    Id INTEGER PRIMARY KEY,
    Content TEXT
);

-- 用户（Power：管理员、出纳、操作员、查询员）
CREATE TABLE tb_User (
    Username TEXT,
    Power TEXT
);

-- 收费方案
CREATE TABLE tb_ItemMain (
    Id TEXT,
    Content TEXT
);

-- 收费项目（Id = 所属方案的 Id）
CREATE TABLE tb_ItemDetail (
    Id TEXT,
    [Index] INTEGER,
    Item TEXT,
    Unit TEXT,
    Price REAL
);

-- 打印模板（IsDefault：'True'/'False'）
CREATE TABLE tb_Template (
    Id TEXT,
    Title TEXT,
    IsDefault TEXT,
    Content TEXT
);

-- 表格列定义及保存的样式（DgvHelper）
CREATE TABLE tb_GridColumn (
    FormName TEXT,
    GridName TEXT,
    ColumnName TEXT,
    HeaderText TEXT,
    Width INTEGER,
    DisplayIndex INTEGER,
    Visible TEXT
);

-- 界面翻译（ReceiptHelper.InitTranslate）
CREATE TABLE tb_Translate (
    Source TEXT PRIMARY KEY,
    Target TEXT
);

-- 单据编号规则（一行）
CREATE TABLE tb_ReceiptNo (
    Prefix TEXT,
    NumLong INTEGER,
    OverAgain TEXT,
    CurrNum INTEGER,
    CurrDay INTEGER
);

-- ===== 初始数据 =====
INSERT INTO tb_User (Username, Power) VALUES ('admin', '管理员'), ('cashier', '出纳'), ('operator', '操作员'), ('viewer', '查询员');
INSERT INTO tb_Grade (Id, Content) VALUES (1, '一年级一班'), (2, '一年级二班'), (3, '二年级一班'), (4, '三年级一班');
INSERT INTO tb_Term (Id, Content) VALUES (1, '2026年春季学期'), (2, '2026年秋季学期'), (3, '2027年春季学期');
INSERT INTO tb_Paytype (Id, Content) VALUES (1, '现金'), (2, '微信'), (3, '支付宝'), (4, '银行转账');
INSERT INTO tb_Status (Id, Content) VALUES (1, '已收费'), (2, '未收费'), (3, '已退费');
INSERT INTO tb_ItemMain (Id, Content) VALUES ('8b0f2c1e-5a3d-4f6b-9c7e-1d2a3b4c5d6e', '新生收费方案'), ('3e7a9d40-2b6c-4e8f-a1d3-7c5b9e0f2a41', '老生收费方案');
INSERT INTO tb_ItemDetail (Id, [Index], Item, Unit, Price) VALUES
    ('8b0f2c1e-5a3d-4f6b-9c7e-1d2a3b4c5d6e', 1, '学费', '学期', 1200),
    ('8b0f2c1e-5a3d-4f6b-9c7e-1d2a3b4c5d6e', 2, '餐费', '月', 300),
    ('8b0f2c1e-5a3d-4f6b-9c7e-1d2a3b4c5d6e', 3, '书本费', '套', 150),
    ('3e7a9d40-2b6c-4e8f-a1d3-7c5b9e0f2a41', 1, '学费', '学期', 1000),
    ('3e7a9d40-2b6c-4e8f-a1d3-7c5b9e0f2a41', 2, '餐费', '月', 300),
    ('3e7a9d40-2b6c-4e8f-a1d3-7c5b9e0f2a41', 3, '书本费', '套', 120);
INSERT INTO tb_Student (Grade, StudentName, StudentPhone, StudentAddress, NewOld) VALUES
    ('一年级一班', '张小明', '13800000001', '幸福路1号', '新生收费方案'),
    ('一年级一班', '李小红', '13800000002', '幸福路2号', '新生收费方案'),
    ('一年级二班', '王小刚', '13800000003', '光明街3号', '新生收费方案'),
    ('二年级一班', '赵小丽', '13800000004', '光明街4号', '老生收费方案'),
    ('三年级一班', '孙小军', '13800000005', '和平巷5号', '老生收费方案');
INSERT INTO tb_Template (Id, Title, IsDefault, Content) VALUES
    ('c1d2e3f4-0a1b-4c2d-8e3f-5a6b7c8d9e01', '标准收据', 'True', '                         收 费 收 据
单据编号：{ReceiptNo}                    开单日期：{ReceiptDate}
班级：{Grade}    学生：{StudentName}    联系电话：{StudentPhone}
收费学期：{Term}    收费期间：{ChargeBegin} 至 {ChargeEnd}
序号  收费项目        单位    单价      数量    金额
{Index}    {Item}        {Unit}    {Price}    {Num}    {SubTotal}
合计金额（大写）：{TotalBig}
合计金额（小写）：[{Total6}][{Total5}][{Total4}][{Total3}][{Total2}][{Total1}].[{Total_1}][{Total_2}]
订金：{Prepay}    退费：{Refund}    实收：{ActualTotal}（{ActualTotalBig}）
收款方式：{Paytype}    收款人：{Payee}    开单人：{Creator}'),
    ('c1d2e3f4-0a1b-4c2d-8e3f-5a6b7c8d9e02', '简易收据', 'False', '收费收据（简易）
编号：{ReceiptNo}  日期：{ReceiptDate}
学生：{Grade} {StudentName}
{Index}. {Item} {Price} × {Num} = {SubTotal}
合计：{Total}（{TotalBig}）  实收：{ActualTotal}
收款人：{Payee}');
INSERT INTO tb_ReceiptNo (Prefix, NumLong, OverAgain, CurrNum, CurrDay) VALUES ('SF', 4, 'True', 0, 0);
INSERT INTO tb_GridColumn (FormName, GridName, ColumnName, HeaderText, Width, DisplayIndex, Visible) VALUES
    ('FrmBatchCreate', 'dgvMain', 'Grade', '班级信息', 110, 0, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'StudentName', '学生姓名', 90, 1, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'StudentPhone', '联系方式', 110, 2, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'StudentAddress', '通讯地址', 140, 3, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'Term', '收费学期', 120, 4, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'ChargeBegin', '收费起始', 100, 5, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'ChargeEnd', '收费结束', 100, 6, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'Paytype', '收款方式', 90, 7, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'Payee', '收款人员', 90, 8, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'Total', '合计金额', 90, 9, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'Prepay', '订金金额', 90, 10, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'Refund', '退费金额', 90, 11, 'True'),
    ('FrmBatchCreate', 'dgvMain', 'ActualTotal', '实收金额', 90, 12, 'True'),
    ('FrmBatchCreate', 'dgvStudent', 'Grade', '班级信息', 100, 0, 'True'),
    ('FrmBatchCreate', 'dgvStudent', 'StudentName', '学生姓名', 90, 1, 'True'),
    ('FrmBatchCreate', 'dgvStudent', 'StudentPhone', '联系方式', 110, 2, 'True'),
    ('FrmBatchCreate', 'dgvStudent', 'StudentAddress', '通讯地址', 140, 3, 'True'),
    ('FrmBatchCreate', 'dgvTerm', 'Term', '收费学期', 200, 0, 'True'),
    ('FrmBatchCreate', 'dgvDetail', 'Item', '收费项目', 160, 0, 'True'),
    ('FrmBatchCreate', 'dgvDetail', 'Unit', '单位', 80, 1, 'True'),
    ('FrmBatchCreate', 'dgvDetail', 'Price', '单价', 100, 2, 'True'),
    ('FrmBatchCreate', 'dgvDetail', 'Num', '数量', 80, 3, 'True'),
    ('FrmBatchCreate', 'dgvDetail', 'SubTotal', '金额', 100, 4, 'True'),
    ('FrmEdit', 'dgvDetail', 'Item', '收费项目', 200, 0, 'True'),
    ('FrmEdit', 'dgvDetail', 'Unit', '单位', 100, 1, 'True'),
    ('FrmEdit', 'dgvDetail', 'Price', '单价', 120, 2, 'True'),
    ('FrmEdit', 'dgvDetail', 'Num', '数量', 100, 3, 'True'),
    ('FrmEdit', 'dgvDetail', 'SubTotal', '金额', 120, 4, 'True'),
    ('FrmItem', 'dgvItemDetail', 'Index', '序号', 60, 0, 'True'),
    ('FrmItem', 'dgvItemDetail', 'Item', '收费项目', 200, 1, 'True'),
    ('FrmItem', 'dgvItemDetail', 'Unit', '单位', 100, 2, 'True'),
    ('FrmItem', 'dgvItemDetail', 'Price', '单价', 120, 3, 'True'),
    ('FrmList', 'dgvList', 'Id', 'Id', 80, 0, 'False'),
    ('FrmList', 'dgvList', 'ReceiptNo', '单据编号', 110, 1, 'True'),
    ('FrmList', 'dgvList', 'ReceiptDate', '开单日期', 150, 2, 'True'),
    ('FrmList', 'dgvList', 'Grade', '班级信息', 110, 3, 'True'),
    ('FrmList', 'dgvList', 'StudentName', '学生姓名', 90, 4, 'True'),
    ('FrmList', 'dgvList', 'Total', '合计金额', 90, 5, 'True'),
    ('FrmList', 'dgvList', 'ActualTotal', '实收金额', 90, 6, 'True'),
    ('FrmList', 'dgvList', 'Status', '单据状态', 90, 7, 'True'),
    ('FrmList', 'dgvList', 'Creator', '创建人', 90, 8, 'True'),
    ('FrmList', 'dgvList', 'PrintCount', '打印次数', 80, 9, 'True'),
    ('FrmStudent', 'dgvStudent', 'Grade', '班级信息', 110, 0, 'True'),
    ('FrmStudent', 'dgvStudent', 'StudentName', '学生姓名', 90, 1, 'True'),
    ('FrmStudent', 'dgvStudent', 'StudentPhone', '联系方式', 110, 2, 'True'),
    ('FrmStudent', 'dgvStudent', 'StudentAddress', '通讯地址', 160, 3, 'True');
