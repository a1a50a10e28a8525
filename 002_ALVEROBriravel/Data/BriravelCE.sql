-- Schema of the program's database (SQLite, behind the SQL CE stand-in), and what the start needs:
-- the login user "demo" (no password) and one client with its four schedules.
-- The start creates BriravelCE.sdf in the data path from this file when there is none.

-- users of the program; the login checks UserID and Password
CREATE TABLE Users (
	UserPK INTEGER PRIMARY KEY AUTOINCREMENT,
	UserID nvarchar(20) NOT NULL,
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

-- secured controls and forms
CREATE TABLE Security (
	SecurityPK nvarchar(36) PRIMARY KEY,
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
	ClientId int PRIMARY KEY,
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

-- the client's four schedules (books) in order IRS, BOOK, STATE, AMT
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
	fieldlabel nvarchar(25),
	GLlength int,
	GLseperator bit,
	GLcharacter nchar(1)
);

-- 4-4-5 / 13 period calendar, one row per tax year
CREATE TABLE period445 (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Client_Id int,
	tax_year nvarchar(4),
	start_range datetime,
	end_range datetime,
	num_days int,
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
	p13_end datetime
);

-- assets; a deleted asset keeps its row with Client_Id negated
CREATE TABLE asset (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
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
	asset_gl nvarchar(25),
	description nvarchar(30),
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
	purchase_amt money,
	notes ntext,
	dispos_from int,
	dispos_to int,
	assetimage nvarchar(255),
	user33 nvarchar(25),
	user34 nvarchar(25),
	totunits float,
	produnits float,
	user23 nvarchar(25),
	user24 nvarchar(25),
	user25 int,
	user26 nvarchar(25),
	user27 nvarchar(25),
	user28 int,
	user29 int,
	user30 int,
	user31 int,
	user32 nvarchar(25),
	Client_Id int,
	AssetNo float
);

-- an asset's book per schedule (booknumber 1 IRS .. 4 AMT); prebase and per1..per65 hold its depreciation by period
CREATE TABLE bbook (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	assetid float,
	acqvalue money,
	depremetho nvarchar(6),
	depredate datetime,
	estlifeyea int,
	estlifemon int,
	salvageval money,
	amount179 money,
	percentall money,
	adjusttoba money,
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
	booktype nvarchar(5),
	booknumber int,
	baseyear5 money,
	postbase1 money,
	postbase2 money,
	postbase3 money,
	acevalue money,
	acelife money,
	bonusamount money,
	calcenddate datetime,
	ClientId int
);

-- adjustments to basis
CREATE TABLE Abasis (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	assetid float,
	booktype nvarchar(5),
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
	leasetype nchar(1),
	opncldend nchar(1),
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
	frequency nchar(1),
	totalcontr money
);

-- changed columns, written when the client audits
CREATE TABLE audit (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Client_Id int,
	tablename nvarchar(30),
	keyvalue nvarchar(30),
	fieldname nvarchar(30),
	oldvalue nvarchar(255),
	newvalue nvarchar(255),
	changedate datetime,
	userid nvarchar(20)
);

-- invoices of construction in progress
CREATE TABLE cip (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	Client_Id int,
	projectno nvarchar(25),
	ponumber nvarchar(25),
	vendor nvarchar(30),
	invoiceno nvarchar(25),
	invoicedate datetime,
	invoiceamt money,
	description nvarchar(50),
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
	invimage nvarchar(255),
	invnotes ntext,
	assetid float,
	consolidate datetime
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
	mcurr nvarchar(3),
	depredate datetime,
	nyear int,
	nmonth int,
	nrate numeric(18,6),
	rateType nchar(1)
);

-- field dictionary of the asset and cip tables; the conversion writes it by position
CREATE TABLE mfields (
	fieldnum int PRIMARY KEY,
	fieldname nvarchar(20),
	fieldlabel nvarchar(25),
	default_value nvarchar(25),
	required int,
	allow_new int,
	allow_edit int,
	allow_delete int,
	import_required int,
	is_bookfield int,
	field_type nvarchar(9),
	field_length int,
	master_field int,
	description int,
	filter_order int,
	gldef_order int,
	tip_text nvarchar(100),
	map_field nvarchar(25),
	Client_Id int
);

-- master list values by field number; mlistid numbers an entry
CREATE TABLE mlist (
	iid INTEGER PRIMARY KEY AUTOINCREMENT,
	fieldnum int,
	mvalue nvarchar(25),
	description nvarchar(50),
	Client_Id int,
	mlistid int
);

-- G/L and class codes of a master list entry, with default lives
CREATE TABLE mglcode (
	mlistid int PRIMARY KEY,
	classcode nvarchar(30),
	description nvarchar(30),
	asset_gl_code nvarchar(30),
	accum_gl_code nvarchar(30),
	exp_gl_code nvarchar(30),
	state_gl_code nvarchar(30),
	proper_type nchar(1),
	listprop nchar(1),
	irs_years int,
	irs_months int,
	book_years int,
	book_months int,
	state_years int,
	state_months int,
	amt_years int,
	amt_months int
);

CREATE TABLE FilterHeader (
	FilterHeaderNum INTEGER PRIMARY KEY AUTOINCREMENT,
	HeaderName nvarchar(50),
	HeaderResult ntext,
	HeaderDisplay ntext,
	TableType nvarchar(10),
	Client_Id int
);

-- conditions of a filter
CREATE TABLE FilterDetail (
	FilterHeaderNum int PRIMARY KEY,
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
	Client_Id int
);

-- filters joined into a filter
CREATE TABLE FilterLink (
	FilterHeaderNum int PRIMARY KEY,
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
	Link1 nvarchar(3),
	Link2 nvarchar(3),
	Link3 nvarchar(3),
	Link4 nvarchar(3),
	Link5 nvarchar(3),
	Link6 nvarchar(3),
	Link7 nvarchar(3),
	Link8 nvarchar(3),
	Link9 nvarchar(3),
	Link10 nvarchar(3),
	Client_Id int
);

-- column layouts and sort orders
CREATE TABLE ColumnDetail (
	ColumnDetailNum INTEGER PRIMARY KEY AUTOINCREMENT,
	ColumnsDescription nvarchar(50),
	DetailType nvarchar(4),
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

INSERT INTO Users (UserID, Password, FirstName, LastName, StartPage) VALUES ('demo', '', 'Demo', 'User', 'Home');

INSERT INTO cMaster (ClientId, ClientName, FiscalYear, PeriodBeg, PeriodEnd, baseyear, currmethod, RecoveryPeriods,
	FirstShortYear, RoundDollars, ServiceWarning, GlueAsset, GlueAccum, GlueExpense, MultipleExpense, CoAssetDecimals,
	SearchBy, SearchField, ExcludePriorDisposals, UserDefinedAMT, DefaultBonus, BonusFirst, depreciate179, auditing,
	CalendarYear, StateField, ExpenseField1, ExpenseField2)
	VALUES (1, 'Demo Company', '2024-12-31 00:00:00', '2024-01-01 00:00:00', '2024-12-31 00:00:00', 2024, 'D', 0,
	0, 0, 0, 0, 0, 0, 0, 0,
	0, 0, 0, 0, 0, 0, 0, 0,
	0, 0, 0, 0);

INSERT INTO cSched (Clientid, SchedType, SchedName, DeprMethod, FirstYear, SchedInactive, FourFourFive, ThirteenPeriod, LuxuryAuto, UnitsProduction, MfgMining)
	VALUES (1, 'IRS', 'IRS', 'MACRS', 'HALFYR', 0, 0, 0, 0, 0, 0);
INSERT INTO cSched (Clientid, SchedType, SchedName, DeprMethod, FirstYear, SchedInactive, FourFourFive, ThirteenPeriod, LuxuryAuto, UnitsProduction, MfgMining)
	VALUES (1, 'BOOK', 'Book', 'SL', 'HALFYR', 0, 0, 0, 0, 0, 0);
INSERT INTO cSched (Clientid, SchedType, SchedName, DeprMethod, FirstYear, SchedInactive, FourFourFive, ThirteenPeriod, LuxuryAuto, UnitsProduction, MfgMining)
	VALUES (1, 'STATE', 'State', 'MACRS', 'HALFYR', 0, 0, 0, 0, 0, 0);
INSERT INTO cSched (Clientid, SchedType, SchedName, DeprMethod, FirstYear, SchedInactive, FourFourFive, ThirteenPeriod, LuxuryAuto, UnitsProduction, MfgMining)
	VALUES (1, 'AMT', 'AMT', 'AMACRS', 'HALFYR', 0, 0, 0, 0, 0, 0);
