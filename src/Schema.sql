-- The stand-in database's tables (SQLite). The V_UF_* tables stand for the finance system's
-- fixed-asset views. Columns are spelled as the forms read them.
create table V_UF_fa_Status (
    sId text primary key,
    sname text
);
create table V_UF_DepartMent (
    c_Code text primary key,
    c_Name text
);
create table V_UF_fa_cards (
    sCardID text primary key,
    sCardNum text,
    sAssetNum text,
    sAssetName text,
    sStatusID text,
    sDeptNum text,
    sDeptNames text,
    sSite text,
    dStartdate datetime,
    dDisposeDate datetime,
    dblValue real,
    dblBV real,
    dblTransInDeprTcard real
);
create table t_pd_main (
    c_Code text primary key,
    BillStatus text,
    c_CreateMan text,
    CreateDate datetime,
    InceptDate datetime
);
create table t_pd_detail (
    c_PCode text,
    c_zccode text,
    c_zcname text,
    c_kpcode text,
    c_depcode text,
    c_depname text,
    c_statuscode text,
    c_statusname text
);
