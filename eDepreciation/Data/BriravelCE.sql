-- Schema of the program's database (SQLite, behind the SQL CE stand-in) and what a new database needs: the
-- login user and client 1. The start creates BriravelCE.sdf in the data path from this file when there is none.
-- Keys the database assigns are INTEGER PRIMARY KEY AUTOINCREMENT; only keys are NOT NULL, since new rows are added
-- before they are filled. Where the program numbers the rows itself (mfields.fieldnum, mglcode.mlistid,
-- FilterDetail/FilterLink.FilterHeaderNum) it sets the number after adding the row, so the database's key of those
-- tables is an iid at the end.

-- users of the program; the login checks UserID and Password
CREATE TABLE Users (
	UserPK INTEGER PRIMARY KEY AUTOINCREMENT,
	UserID nvarchar(20),
	Password nvarchar(20),
	FirstName nvarchar(30),
	LastName nvarchar(30),
	LanguageFK int,
	EmailAddress nvarchar(60),
	PhoneNumber nvarchar(20),
	StartPage nvarchar(20),
	DefaultView nvarchar(50),
	DefaultSchedule nvarchar(10),
	DefaultFilter nvarchar(50),
	DefaultColumns nvarchar(50),
	DefaultSort nvarchar(50),
	DefaultDatabase nvarchar(50),
	Other1 nvarchar(50)
);

CREATE TABLE Roles (
	RolePK INTEGER PRIMARY KEY AUTOINCREMENT,
	Description nvarchar(50)
);

CREATE TABLE UserRoles (
	UserRolesPK INTEGER PRIMARY KEY AUTOINCREMENT,
	UserFK int,
	RoleFK int
);

-- secured controls and forms, by their ControlID
CREATE TABLE Security (
	SecurityPK nvarchar(36) NOT NULL PRIMARY KEY,
	Description nvarchar(100)
);

CREATE TABLE RoleSecurity (
	RoleSecurityPK INTEGER PRIMARY KEY AUTOINCREMENT,
	RoleFK int,
	SecurityFK nvarchar(36),
	AccessLevel int
);

CREATE TABLE UserSecurity (
	UserSecurityPK INTEGER PRIMARY KEY AUTOINCREMENT,
	UserFK int,
	SecurityFK nvarchar(36),
	AccessLevel int
);

CREATE TABLE Language (
	LanguagePK INTEGER PRIMARY KEY AUTOINCREMENT,
	Description nvarchar(50),
	Culture nvarchar(10)
);

CREATE TABLE Message (
	MessagePK INTEGER PRIMARY KEY AUTOINCREMENT,
	LanguageFK int,
	MessageKey nvarchar(500),
	MessageText nvarchar(500),
	DialogText bit
);

-- one row per client; the program numbers new clients itself
CREATE TABLE cMaster (
	ClientId int NOT NULL PRIMARY KEY,
	ClientName nvarchar(50),
	FiscalYear datetime,
	PeriodBeg datetime,
	PeriodEnd datetime,
	baseyear int,
	currmethod nchar(1),
	RecoveryPeriods bit,
	FirstShortYear bit,
	RoundDollars bit,
	ServiceWarning bit,
	GlueAsset bit,
	GlueAccum bit,
	GlueExpense bit,
	MultipleExpense bit,
	CoAssetDecimals bit,
	SearchBy bit,
	SearchField int,
	ExcludePriorDisposals bit,
	UserDefinedAMT bit,
	DefaultBonus bit,
	BonusFirst bit,
	depreciate179 bit,
	auditing bit,
	CalendarYear bit,
	StateField int,
	ExpenseField1 int,
	ExpenseField2 int
);

-- the client's four schedules (books), in book number order IRS, BOOK, STATE, AMT
CREATE TABLE cSched (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Clientid int,
	SchedType nvarchar(10),
	SchedName nvarchar(20),
	DeprMethod nvarchar(6),
	FirstYear nvarchar(6),
	SchedInactive bit,
	FourFourFive bit,
	ThirteenPeriod bit,
	LuxuryAuto bit,
	UnitsProduction bit,
	MfgMining bit
);

-- short tax years
CREATE TABLE cYear (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Clientid int,
	ShortYearNum int,
	StartDate datetime,
	EndDate datetime
);

-- G/L segments glued into one account
CREATE TABLE cGlue (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Clientid int,
	SegmentNumber int,
	GLsegment nvarchar(25),
	glfield nvarchar(20),
	GLlength int,
	GLseperator bit,
	GLcharacter nchar(1)
);

-- 4-4-5 / 13 period calendar, one row per tax year; the 4.x conversion writes [0] to [30]
CREATE TABLE period445 (
	tax_year nvarchar(4),
	p1_beg datetime,
	p1_end datetime,
	p2_beg datetime,
	p2_end datetime,
	p3_beg datetime,
	p3_end datetime,
	p4_beg datetime,
	p4_end datetime,
	p5_beg datetime,
	p5_end datetime,
	p6_beg datetime,
	p6_end datetime,
	p7_beg datetime,
	p7_end datetime,
	p8_beg datetime,
	p8_end datetime,
	p9_beg datetime,
	p9_end datetime,
	p10_beg datetime,
	p10_end datetime,
	p11_beg datetime,
	p11_end datetime,
	p12_beg datetime,
	p12_end datetime,
	p13_beg datetime,
	p13_end datetime,
	Client_Id int,
	start_range datetime,
	end_range datetime,
	num_days int,
	iid INTEGER PRIMARY KEY AUTOINCREMENT
);

-- assets, numbered by AssetNo; a deleted asset keeps its row with Client_Id negated. Columns unused47 to
-- unused62 only keep the positions the 4.x conversion writes
CREATE TABLE asset (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	description nvarchar(25),
	user1 nvarchar(25),
	user2 nvarchar(25),
	user3 nvarchar(25),
	user4 nvarchar(25),
	user5 nvarchar(25),
	user6 nvarchar(25),
	user7 nvarchar(25),
	user8 nvarchar(25),
	user9 nvarchar(25),
	user10 nvarchar(25),
	user11 nvarchar(25),
	user12 nvarchar(25),
	user13 nvarchar(25),
	user14 nvarchar(25),
	user15 nvarchar(25),
	user16 nvarchar(25),
	user17 nvarchar(25),
	user18 nvarchar(25),
	user19 nvarchar(25),
	user20 nvarchar(25),
	user21 nvarchar(25),
	user22 nvarchar(25),
	classcode nvarchar(25),
	asset_gl nvarchar(30),
	accum_gl nvarchar(30),
	expense_gl nvarchar(30),
	propertype nchar(1),
	listprop nchar(1),
	acqdate datetime,
	servdate datetime,
	disposdate datetime,
	disposamt money,
	disposmthd nchar(1),
	t_date_in datetime,
	t_date_out datetime,
	transamt money,
	transcode nvarchar(10),
	trans_orig int,
	trans_new int,
	trans_remain int,
	itcoption nchar(1),
	itcamount money,
	itcrecapt money,
	notes ntext,
	image nvarchar(255),
	unused47 nvarchar(25),
	unused48 nvarchar(25),
	unused49 nvarchar(25),
	unused50 nvarchar(25),
	unused51 nvarchar(25),
	purchase_amt money,
	unused53 nvarchar(25),
	unused54 nvarchar(25),
	unused55 nvarchar(25),
	dispos_from int,
	unused57 nvarchar(25),
	unused58 nvarchar(25),
	dispos_to int,
	totunits int,
	unused61 int,
	unused62 int,
	active_status nchar(1),
	Client_Id int,
	AssetNo bigint
);

-- an asset's book per schedule (booknumber 1 IRS .. 4 AMT); prebase, per1..per65, baseyear1..5 and
-- postbase1..3 hold the depreciation the calculation stores
CREATE TABLE bbook (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	assetid float,
	acqvalue money,
	depremetho nvarchar(6),
	depredate datetime,
	estlifeyea int,
	estlifemon int,
	amount179 money,
	salvageval money,
	adjusttoba money,
	percentall money,
	firstyearc nvarchar(6),
	adjustdate datetime,
	adjusttode money,
	bookmemo nvarchar(10),
	prebase money,
	per1 money,
	per2 money,
	per3 money,
	per4 money,
	per5 money,
	per6 money,
	per7 money,
	per8 money,
	per9 money,
	per10 money,
	per11 money,
	per12 money,
	per13 money,
	per14 money,
	per15 money,
	per16 money,
	per17 money,
	per18 money,
	per19 money,
	per20 money,
	per21 money,
	per22 money,
	per23 money,
	per24 money,
	per25 money,
	per26 money,
	per27 money,
	per28 money,
	per29 money,
	per30 money,
	per31 money,
	per32 money,
	per33 money,
	per34 money,
	per35 money,
	per36 money,
	per37 money,
	per38 money,
	per39 money,
	per40 money,
	per41 money,
	per42 money,
	per43 money,
	per44 money,
	per45 money,
	per46 money,
	per47 money,
	per48 money,
	per49 money,
	per50 money,
	per51 money,
	per52 money,
	per53 money,
	per54 money,
	per55 money,
	per56 money,
	per57 money,
	per58 money,
	per59 money,
	per60 money,
	per61 money,
	per62 money,
	per63 money,
	per64 money,
	per65 money,
	baseyear1 money,
	baseyear2 money,
	baseyear3 money,
	baseyear4 money,
	booktype nvarchar(10),
	booknumber int,
	bonusamount money,
	baseyear5 money,
	postbase1 money,
	postbase2 money,
	postbase3 money,
	calcenddate datetime,
	acevalue money,
	acelife int,
	ClientId int
);

-- adjustments to basis
CREATE TABLE Abasis (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	assetid float,
	booktype nvarchar(10),
	basisdate datetime,
	basisamt money,
	Client_Id int
);

-- suspensions of depreciation
CREATE TABLE asuspend (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	assetid float,
	suspcode int,
	startdate datetime,
	enddate datetime,
	months int,
	Client_Id int
);

-- remaining life changes
CREATE TABLE arlife (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	assetid float,
	rlife int,
	rorigmetho nvarchar(6),
	rdate datetime,
	rlifeyear int,
	rlifemonth int,
	Client_Id int
);

-- allocation of an asset's depreciation to accounts
CREATE TABLE Allocate (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	account nvarchar(25),
	assetid int,
	booknumber int,
	expense_gl nvarchar(25),
	percentage money,
	Client_Id int
);

CREATE TABLE Lease (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	assetid float,
	Client_Id int,
	leasetype nvarchar(20),
	opncldend nvarchar(10),
	lessee nvarchar(30),
	lsdescr nvarchar(50),
	contract datetime,
	expiration datetime,
	optiondate datetime,
	trmmonths int,
	monthlyfee money,
	purchase money,
	cntrctint money,
	maintenanc money,
	frequency nvarchar(20),
	totalcontr money
);

-- changed columns, written when the client audits; keyvalue is the key of the changed row
CREATE TABLE audit (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Client_Id int,
	tablename nvarchar(30),
	keyvalue nvarchar(30),
	fieldname nvarchar(30),
	oldvalue ntext,
	newvalue ntext,
	changedate datetime,
	userid nvarchar(20)
);

-- invoices of construction in progress; the 4.x conversion writes [1] to [23]
CREATE TABLE cip (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	projectno nvarchar(25),
	ponumber nvarchar(25),
	vendor nvarchar(30),
	invoiceno nvarchar(25),
	description nvarchar(50),
	invoicedate datetime,
	invoiceamt money,
	cip01 nvarchar(25),
	cip02 nvarchar(25),
	cip03 nvarchar(25),
	cip04 nvarchar(25),
	cip05 nvarchar(25),
	cip06 nvarchar(25),
	cip07 nvarchar(25),
	cip08 nvarchar(25),
	cip09 nvarchar(25),
	cip10 nvarchar(25),
	assetid float,
	consolidate datetime,
	invnotes ntext,
	invimage nvarchar(255),
	posted int,
	Client_Id int
);

-- budgets of construction projects
CREATE TABLE cbudget (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Client_Id int,
	projectno nvarchar(25),
	bdescription nvarchar(50),
	ndollars money,
	budnotes ntext,
	cip01 nvarchar(25),
	cip02 nvarchar(25),
	cip03 nvarchar(25),
	cip04 nvarchar(25),
	cip05 nvarchar(25),
	cip06 nvarchar(25),
	cip07 nvarchar(25),
	cip08 nvarchar(25),
	cip09 nvarchar(25),
	cip10 nvarchar(25)
);

-- currency rates
CREATE TABLE currConv (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Client_Id int,
	mcurr nvarchar(10),
	depredate datetime,
	nyear int,
	nmonth int,
	nrate numeric(18,6),
	rateType nchar(1)
);

-- field dictionary of the asset, book and cip fields; clients after the first keep their fields under
-- fieldnum + ClientId * 1000. The 4.x conversion writes [0] to [18]
CREATE TABLE mfields (
	fieldnum int,
	fieldname nvarchar(20),
	fieldlabel nvarchar(25),
	default_value nvarchar(25),
	required int,
	master_field int,
	description int,
	allow_edit int,
	allow_new int,
	allow_delete int,
	field_type nvarchar(10),
	field_length int,
	glue_field int,
	column_order int,
	filter_order int,
	gldef_order int,
	tip_text nvarchar(100),
	map_field nvarchar(25),
	Client_Id int,
	is_bookfield int,
	import_required int,
	iid INTEGER PRIMARY KEY AUTOINCREMENT
);

-- master list values by list (field) number; mlistid numbers an entry over all clients
CREATE TABLE mlist (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	fieldnum int,
	mvalue nvarchar(25),
	description nvarchar(50),
	Client_Id int,
	mlistid int
);

-- G/L and class codes of a master list entry (of the entry's client), with default lives; the 4.x conversion writes
-- [0] to [16]
CREATE TABLE mglcode (
	mlistid int,
	asset_gl_code nvarchar(30),
	accum_gl_code nvarchar(30),
	exp_gl_code nvarchar(30),
	gain_gl_code nvarchar(30),
	loss_gl_code nvarchar(30),
	proceeds_gl_code nvarchar(30),
	proper_type nchar(1),
	listprop nchar(1),
	irs_years int,
	irs_months int,
	book_years int,
	book_months int,
	state_years int,
	state_months int,
	amt_years int,
	amt_months int,
	iid INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE FilterHeader (
	FilterHeaderNum INTEGER PRIMARY KEY AUTOINCREMENT,
	HeaderName nvarchar(50),
	HeaderResult ntext,
	HeaderDisplay ntext,
	TableType nvarchar(10),
	Client_Id int
);

-- conditions of a filter, one row per filter header
CREATE TABLE FilterDetail (
	FilterHeaderNum int,
	DetailCount int,
	cField1 nvarchar(25),
	cOper1 nvarchar(25),
	cValue1 nvarchar(255),
	cConn1 nvarchar(25),
	cField2 nvarchar(25),
	cOper2 nvarchar(25),
	cValue2 nvarchar(255),
	cConn2 nvarchar(25),
	cField3 nvarchar(25),
	cOper3 nvarchar(25),
	cValue3 nvarchar(255),
	cConn3 nvarchar(25),
	cField4 nvarchar(25),
	cOper4 nvarchar(25),
	cValue4 nvarchar(255),
	cConn4 nvarchar(25),
	cField5 nvarchar(25),
	cOper5 nvarchar(25),
	cValue5 nvarchar(255),
	cConn5 nvarchar(25),
	cField6 nvarchar(25),
	cOper6 nvarchar(25),
	cValue6 nvarchar(255),
	cConn6 nvarchar(25),
	cField7 nvarchar(25),
	cOper7 nvarchar(25),
	cValue7 nvarchar(255),
	cConn7 nvarchar(25),
	cField8 nvarchar(25),
	cOper8 nvarchar(25),
	cValue8 nvarchar(255),
	cConn8 nvarchar(25),
	cField9 nvarchar(25),
	cOper9 nvarchar(25),
	cValue9 nvarchar(255),
	cConn9 nvarchar(25),
	cField10 nvarchar(25),
	cOper10 nvarchar(25),
	cValue10 nvarchar(255),
	cConn10 nvarchar(25),
	Client_Id int,
	iid INTEGER PRIMARY KEY AUTOINCREMENT
);

-- filters joined into a filter, one row per filter header
CREATE TABLE FilterLink (
	FilterHeaderNum int,
	LinkCount int,
	HeaderNum1 int,
	HeaderNum2 int,
	HeaderNum3 int,
	HeaderNum4 int,
	HeaderNum5 int,
	HeaderNum6 int,
	HeaderNum7 int,
	HeaderNum8 int,
	HeaderNum9 int,
	HeaderNum10 int,
	Link1 nvarchar(5),
	Link2 nvarchar(5),
	Link3 nvarchar(5),
	Link4 nvarchar(5),
	Link5 nvarchar(5),
	Link6 nvarchar(5),
	Link7 nvarchar(5),
	Link8 nvarchar(5),
	Link9 nvarchar(5),
	Link10 nvarchar(5),
	Client_Id int,
	iid INTEGER PRIMARY KEY AUTOINCREMENT
);

-- column layouts and sort orders
CREATE TABLE ColumnDetail (
	ColumnDetailNum INTEGER PRIMARY KEY AUTOINCREMENT,
	ColumnsDescription nvarchar(50),
	DetailType nvarchar(10),
	TableType nvarchar(10),
	HeaderFields ntext,
	HeaderResult ntext,
	AscendingDescending int,
	SummaryDetail int,
	GroupLevel int,
	PlusDefault int,
	Col1 int,
	Col2 int,
	Col3 int,
	Col4 int,
	Col5 int,
	Col6 int,
	Col7 int,
	Col8 int,
	Col9 int,
	Col10 int,
	Col11 int,
	Col12 int,
	Col13 int,
	Col14 int,
	Col15 int,
	Col16 int,
	Col17 int,
	Col18 int,
	Col19 int,
	Col20 int,
	Col21 int,
	Col22 int,
	Col23 int,
	Col24 int,
	Col25 int,
	Col26 int,
	Col27 int,
	Col28 int,
	Col29 int,
	Col30 int,
	Col31 int,
	Col32 int,
	Col33 int,
	Col34 int,
	Col35 int,
	Col36 int,
	Col37 int,
	Col38 int,
	Col39 int,
	Col40 int,
	Col41 int,
	Col42 int,
	Col43 int,
	Col44 int,
	Col45 int,
	Col46 int,
	Col47 int,
	Col48 int,
	Col49 int,
	Col50 int,
	Col51 int,
	Col52 int,
	Col53 int,
	Col54 int,
	Col55 int,
	Col56 int,
	Col57 int,
	Col58 int,
	Col59 int,
	Col60 int,
	Client_Id int
);

-- G/L export definitions
CREATE TABLE exports (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	ExportName nvarchar(30)
);

-- fields of a G/L export
CREATE TABLE gldef (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	ExportName nvarchar(30),
	cFieldName nvarchar(60),
	cFieldDesc nvarchar(30),
	cDefault nvarchar(30),
	nLength int,
	nDecimals int
);

-- saved import maps
CREATE TABLE mapheader (
	mapNumber INTEGER PRIMARY KEY AUTOINCREMENT,
	MapName nvarchar(50),
	MapFor nvarchar(10),
	Client_Id int
);

CREATE TABLE mapdetail (
	detailnumber INTEGER PRIMARY KEY AUTOINCREMENT,
	mapNumber int,
	GridColumn int,
	MapField nvarchar(25)
);

CREATE TABLE mapfields (
	iis INTEGER PRIMARY KEY AUTOINCREMENT,
	fieldname nvarchar(25)
);

-- the 4.x I1 report, for comparison
CREATE TABLE Report4xI1 (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	AssetNo int,
	acquisition_val float,
	negpurchase float,
	subpurchase float,
	amount179 float,
	neg179 float,
	sub179 float,
	salvageval float,
	negitc float,
	subitc float,
	nbonus float,
	negbonus float,
	subbonus float,
	acqvalue float,
	negacq float,
	subacq float,
	priordepre float,
	negpri float,
	subpri float,
	currentdepre float,
	negcur float,
	subcur float,
	totaldepre float,
	negtot float,
	subtot float,
	netbook float,
	negnet float,
	subnet float,
	Client_Id int
);

-- the login user "demo", no password
INSERT INTO Users (UserID, Password, FirstName, LastName, StartPage, DefaultView) VALUES
	('demo', '', 'Demo', 'User', 'Home', 'AllAssets');

-- client 1
INSERT INTO cMaster (ClientId, ClientName, FiscalYear, PeriodBeg, PeriodEnd, baseyear, currmethod, RecoveryPeriods, FirstShortYear, RoundDollars, ServiceWarning, GlueAsset, GlueAccum, GlueExpense, MultipleExpense, CoAssetDecimals, SearchBy, SearchField, ExcludePriorDisposals, UserDefinedAMT, DefaultBonus, BonusFirst, depreciate179, auditing, CalendarYear, StateField, ExpenseField1, ExpenseField2) VALUES
	(1, 'Demo Company', '2024-12-31 00:00:00', '2024-01-01 00:00:00', '2024-12-31 00:00:00', 2024, 'D', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 11, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO cSched (Clientid, SchedType, SchedName, DeprMethod, FirstYear, SchedInactive, FourFourFive, ThirteenPeriod, LuxuryAuto, UnitsProduction, MfgMining) VALUES
	(1, 'IRS', 'IRS', 'MACRS', 'HALFYR', 0, 0, 0, 0, 0, 0),
	(1, 'BOOK', 'Book', 'SL', 'HALFYR', 0, 0, 0, 0, 0, 0),
	(1, 'STATE', 'State', 'MACRS', 'HALFYR', 0, 0, 0, 0, 0, 0),
	(1, 'AMT', 'AMT', 'AMACRS', 'HALFYR', 0, 0, 0, 0, 0, 0);

-- client 1's field dictionary (ClientSettings copies it to new clients)
INSERT INTO mfields (fieldnum, fieldname, fieldlabel, default_value, required, master_field, description, allow_edit, allow_new, allow_delete, field_type, field_length, glue_field, column_order, filter_order, gldef_order, tip_text, map_field, Client_Id, is_bookfield, import_required) VALUES
	(1, 'user1', 'User 1', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 4, 4, 1, '', '', 1, 0, 0),
	(2, 'user2', 'User 2', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 5, 5, 1, '', '', 1, 0, 0),
	(3, 'user3', 'User 3', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 6, 6, 1, '', '', 1, 0, 0),
	(4, 'user4', 'User 4', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 7, 7, 1, '', '', 1, 0, 0),
	(5, 'user5', 'User 5', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 8, 8, 1, '', '', 1, 0, 0),
	(6, 'user6', 'User 6', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 9, 9, 1, '', '', 1, 0, 0),
	(7, 'user7', 'User 7', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 10, 10, 1, '', '', 1, 0, 0),
	(8, 'user8', 'User 8', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 11, 11, 1, '', '', 1, 0, 0),
	(9, 'user9', 'User 9', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 12, 12, 1, '', '', 1, 0, 0),
	(10, 'user10', 'User 10', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 13, 13, 1, '', '', 1, 0, 0),
	(11, 'user11', 'User 11', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 14, 14, 1, '', '', 1, 0, 0),
	(12, 'user12', 'User 12', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 15, 15, 1, '', '', 1, 0, 0),
	(13, 'user13', 'User 13', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 16, 16, 1, '', '', 1, 0, 0),
	(14, 'user14', 'User 14', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 17, 17, 1, '', '', 1, 0, 0),
	(15, 'user15', 'User 15', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 18, 18, 1, '', '', 1, 0, 0),
	(16, 'user16', 'User 16', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 19, 19, 1, '', '', 1, 0, 0),
	(17, 'user17', 'User 17', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 20, 20, 1, '', '', 1, 0, 0),
	(18, 'user18', 'User 18', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 21, 21, 1, '', '', 1, 0, 0),
	(19, 'user19', 'User 19', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 22, 22, 1, '', '', 1, 0, 0),
	(20, 'user20', 'User 20', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 23, 23, 1, '', '', 1, 0, 0),
	(21, 'user21', 'User 21', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 24, 24, 1, '', '', 1, 0, 0),
	(22, 'user22', 'User 22', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 1, 25, 25, 1, '', '', 1, 0, 0),
	(41, 'classcode', 'Class Code', '', 0, 1, 0, 1, 1, 1, 'Character', 25, 1, 26, 26, 1, '', '', 1, 0, 0),
	(42, 'ASSET_GL', 'Asset G/L', '', 0, 1, 0, 1, 1, 1, 'Character', 25, 1, 27, 27, 0, '', '', 1, 0, 0),
	(43, 'accum_gl', 'Accum G/L', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 28, 28, 0, '', '', 1, 0, 0),
	(44, 'expense_gl', 'Expense G/L', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 29, 29, 0, '', '', 1, 0, 0),
	(45, 'propertype', 'Property Type', 'P', 0, 1, 0, 1, 1, 1, 'Character', 1, 0, 30, 30, 1, '', '', 1, 0, 0),
	(46, 'listprop', 'Listed Property', 'N', 0, 1, 0, 1, 1, 1, 'Character', 1, 0, 31, 31, 0, '', '', 1, 0, 0),
	(47, 'itcoption', 'ITC Option', '', 0, 0, 0, 0, 0, 0, 'Character', 1, 0, 32, 32, 0, '', '', 1, 0, 0),
	(48, 'itcamount', 'ITC Amount', '', 0, 0, 0, 0, 0, 0, 'Numeric', 12, 0, 0, 0, 0, '', '', 1, 0, 0),
	(49, 'itcrecapt', 'ITC Recapture', '', 0, 0, 0, 0, 0, 0, 'Numeric', 12, 0, 0, 0, 0, '', '', 1, 0, 0),
	(50, 'acqdate', 'Acquisition Date', '', 0, 0, 0, 0, 0, 0, 'Date', 10, 0, 33, 33, 1, '', '', 1, 0, 0),
	(51, 'servdate', 'In Service Date', '', 0, 0, 0, 0, 0, 0, 'Date', 10, 0, 34, 34, 0, '', '', 1, 0, 0),
	(52, 'description', 'Description', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 3, 3, 0, '', '', 1, 0, 0),
	(61, 'disposmthd', 'Disposal Method', '', 0, 1, 0, 1, 1, 1, 'Character', 1, 0, 72, 72, 0, '', '', 1, 0, 0),
	(62, 'depremetho', 'Method', '', 0, 1, 0, 1, 1, 1, 'Character', 6, 0, 51, 51, 0, '', '', 1, 1, 0),
	(63, 'firstyearc', 'Convention', '', 0, 1, 0, 1, 1, 1, 'Character', 6, 0, 59, 59, 0, '', '', 1, 1, 0),
	(64, 'booktype', 'Schedule', '', 0, 1, 0, 1, 1, 1, 'Character', 5, 0, 0, 0, 0, '', '', 1, 1, 0),
	(72, 'AssetNo', 'System Number', '', 0, 0, 0, 0, 0, 0, 'Numeric', 10, 0, 2, 2, 0, '', '', 1, 0, 0),
	(80, 'projectno', 'Project', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 103, 103, 0, '', '', 1, 0, 0),
	(81, 'cip01', 'CIP 1', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 104, 104, 0, '', '', 1, 0, 0),
	(82, 'cip02', 'CIP 2', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 105, 105, 0, '', '', 1, 0, 0),
	(83, 'cip03', 'CIP 3', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 106, 106, 0, '', '', 1, 0, 0),
	(84, 'cip04', 'CIP 4', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 107, 107, 0, '', '', 1, 0, 0),
	(85, 'cip05', 'CIP 5', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 108, 108, 0, '', '', 1, 0, 0),
	(86, 'cip06', 'CIP 6', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 109, 109, 0, '', '', 1, 0, 0),
	(87, 'cip07', 'CIP 7', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 110, 110, 0, '', '', 1, 0, 0),
	(88, 'cip08', 'CIP 8', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 111, 111, 0, '', '', 1, 0, 0),
	(89, 'cip09', 'CIP 9', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 112, 112, 0, '', '', 1, 0, 0),
	(90, 'cip10', 'CIP 10', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 113, 113, 0, '', '', 1, 0, 0),
	(91, 'ponumber', 'PO Number', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 114, 114, 0, '', '', 1, 0, 0),
	(92, 'vendor', 'Vendor', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 115, 115, 0, '', '', 1, 0, 0),
	(93, 'invoiceno', 'Invoice Number', '', 0, 0, 0, 0, 0, 0, 'Character', 25, 0, 116, 116, 0, '', '', 1, 0, 0),
	(99, 'NONE', 'None', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 1, 1, 0, '', '', 1, 0, 0),
	(101, 'acqvalue', 'Purchase Price', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 50, 50, 0, '', '', 1, 1, 0),
	(102, 'depredate', 'Depreciation Date', '', 0, 0, 0, 0, 0, 0, 'Date', 0, 0, 52, 52, 0, '', '', 1, 1, 0),
	(103, 'estlifeyea', 'Years', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 53, 53, 0, '', '', 1, 1, 0),
	(104, 'estlifemon', 'Months', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 54, 54, 0, '', '', 1, 1, 0),
	(105, 'amount179', 'Section 179', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 55, 55, 0, '', '', 1, 1, 0),
	(106, 'salvageval', 'Salvage', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 56, 56, 0, '', '', 1, 1, 0),
	(107, 'adjusttoba', 'Adj To Basis', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 57, 57, 0, '', '', 1, 1, 0),
	(108, 'percentall', 'Business Use', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 58, 58, 0, '', '', 1, 1, 0),
	(109, 'adjusttode', 'Adj To Depre', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 60, 60, 0, '', '', 1, 1, 0),
	(110, 'adjustdate', 'Adj Date', '', 0, 0, 0, 0, 0, 0, 'Date', 0, 0, 61, 61, 0, '', '', 1, 1, 0),
	(111, 'priordepre', 'Prior Accum', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(112, 'currentdepre', 'Current Depre', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(113, 'totaldepre', 'Total Depre', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(114, 'netbook', 'Net Book', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(115, 'lifetodate', 'Life To Date', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(120, 'transfers', 'Transfers', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(121, 'disposals', 'Disposals', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(130, 'disposdate', 'Disposal Date', '', 0, 0, 0, 0, 0, 0, 'Date', 0, 0, 70, 70, 0, '', '', 1, 0, 0),
	(131, 'disposamt', 'Disposal Amount', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 71, 71, 0, '', '', 1, 0, 0),
	(133, 't_date_in', 'Transfer In Date', '', 0, 0, 0, 0, 0, 0, 'Date', 0, 0, 73, 73, 0, '', '', 1, 0, 0),
	(134, 't_date_out', 'Transfer Out Date', '', 0, 0, 0, 0, 0, 0, 'Date', 0, 0, 74, 74, 0, '', '', 1, 0, 0),
	(135, 'transamt', 'Transfer Amount', '', 0, 0, 0, 0, 0, 0, 'Numeric', 0, 0, 75, 75, 0, '', '', 1, 0, 0),
	(136, 'transcode', 'Transfer Code', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 76, 76, 0, '', '', 1, 0, 0),
	(151, 'cipnumber', 'CIP Number', '', 0, 0, 0, 0, 0, 0, 'Integer', 4, 0, 101, 101, 0, '', '', 1, 0, 0),
	(152, 'cdescription', 'Description', '', 0, 0, 0, 0, 0, 0, 'Character', 50, 0, 102, 102, 0, '', '', 1, 0, 0),
	(201, 'CONNECTORS', 'Connectors', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(202, 'OPERATORS', 'Operators', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 0, '', '', 1, 0, 0),
	(211, 'GLCODE', 'G/L Code', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(212, 'DEBIT', 'Debit', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(213, 'CREDIT', 'Credit', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(214, 'PROCESS_MONTH', 'Process Month', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(215, 'PROCESS_YEAR', 'Process Year', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(216, 'PROCESS_DATE', 'Process Date', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(217, 'TRANS_TYPE', 'Transaction Type', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(218, 'DEFAULT_VALUE', 'Default', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0),
	(219, 'DEFAULT_FORMULA', 'Default_Formula', '', 0, 0, 0, 0, 0, 0, 'Character', 0, 0, 0, 0, 1, '', '', 1, 0, 0);

-- client 1's pick lists of methods (62), conventions (63), schedule types (64) and data types (203), as
-- mlist.newClient makes them, and of property types (45: personal, real) and listed property (46); the filter lists
-- 201 and 202 are added by the filter form
INSERT INTO mlist (fieldnum, mvalue, description, Client_Id, mlistid) VALUES
	(62, 'MACRS', 'MACRS', 1, 1),
	(62, 'ACRS', 'ACRS', 1, 2),
	(62, 'AMACRS', 'AMACRS', 1, 3),
	(62, 'AACRS', 'AACRS', 1, 4),
	(62, 'SL', 'SL', 1, 5),
	(62, 'SUMY', 'SUMY', 1, 6),
	(62, 'D150SL', 'D150SL', 1, 7),
	(62, 'D200SL', 'D200SL', 1, 8),
	(62, 'AMORT', 'AMORT', 1, 9),
	(62, 'RLIFE', 'RLIFE', 1, 10),
	(62, 'LAND', 'LAND', 1, 11),
	(62, 'NONE', 'NONE', 1, 12),
	(63, 'HALFYR', 'HALFYR', 1, 13),
	(63, 'MIDQ', 'MIDQ', 1, 14),
	(63, 'MIDM', 'MIDM', 1, 15),
	(63, 'FULLYR', 'FULLYR', 1, 16),
	(63, 'FULLMO', 'FULLMO', 1, 17),
	(64, 'IRS', 'IRS', 1, 18),
	(64, 'BOOK', 'BOOK', 1, 19),
	(64, 'STATE', 'STATE', 1, 20),
	(64, 'AMT', 'AMT', 1, 21),
	(203, 'Character', 'Character', 1, 22),
	(203, 'Numeric', 'Numeric', 1, 23),
	(203, 'Integer', 'Integer', 1, 24),
	(203, 'Date', 'Date', 1, 25),
	(45, 'P', 'P', 1, 26),
	(45, 'R', 'R', 1, 27),
	(46, 'Y', 'Y', 1, 28),
	(46, 'N', 'N', 1, 29);

-- the blank filter and column and sort layouts ClientSettings gives a new client
INSERT INTO FilterHeader (HeaderName, HeaderResult, HeaderDisplay, TableType, Client_Id) VALUES
	(' ', ' ', ' ', 'asset', 1);
INSERT INTO FilterLink (FilterHeaderNum, LinkCount, HeaderNum1, HeaderNum2, HeaderNum3, HeaderNum4, HeaderNum5, HeaderNum6, HeaderNum7, HeaderNum8, HeaderNum9, HeaderNum10, Link1, Link2, Link3, Link4, Link5, Link6, Link7, Link8, Link9, Link10, Client_Id) VALUES
	(1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', '', '', '', '', '', '', '', '', 1);
INSERT INTO FilterDetail (FilterHeaderNum, DetailCount, cField1, cOper1, cValue1, cConn1, cField2, cOper2, cValue2, cConn2, cField3, cOper3, cValue3, cConn3, cField4, cOper4, cValue4, cConn4, cField5, cOper5, cValue5, cConn5, cField6, cOper6, cValue6, cConn6, cField7, cOper7, cValue7, cConn7, cField8, cOper8, cValue8, cConn8, cField9, cOper9, cValue9, cConn9, cField10, cOper10, cValue10, cConn10, Client_Id) VALUES
	(1, 0, '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', 1);
INSERT INTO ColumnDetail (ColumnsDescription, DetailType, TableType, HeaderFields, HeaderResult, AscendingDescending, SummaryDetail, GroupLevel, PlusDefault, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13, Col14, Col15, Col16, Col17, Col18, Col19, Col20, Col21, Col22, Col23, Col24, Col25, Col26, Col27, Col28, Col29, Col30, Col31, Col32, Col33, Col34, Col35, Col36, Col37, Col38, Col39, Col40, Col41, Col42, Col43, Col44, Col45, Col46, Col47, Col48, Col49, Col50, Col51, Col52, Col53, Col54, Col55, Col56, Col57, Col58, Col59, Col60, Client_Id) VALUES
	(' ', 'Columns', 'Asset', '', '', 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1),
	(' ', 'Sort', 'Asset', '', '', 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);

-- the G/L interface's export definition: the fields defined on its Properties tab belong to it
INSERT INTO exports (ExportName) VALUES
	('GL Export');
