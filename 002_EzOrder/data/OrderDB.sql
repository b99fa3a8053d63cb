-- Order database (INI [SystemSetting] OrderDatabase; also m_AppPath\OrderDB.mdb): menu and orders.
-- Several readers take "SELECT *" columns by position, so the column order below is part of the
-- contract; the position of each column is given where a reader depends on it.
-- Types: AutoNumber -> INTEGER PRIMARY KEY AUTOINCREMENT, Long -> INTEGER, Currency/Single -> REAL,
-- Text/Memo -> TEXT, Date/Time -> DATETIME (ISO text yyyy-MM-dd HH:mm:ss), Yes/No -> BOOLEAN.

CREATE TABLE Groups (
    GroupID INTEGER PRIMARY KEY AUTOINCREMENT,
    GroupName TEXT NOT NULL,
    Description TEXT,
    PictureURL TEXT
);

-- Positions: 0 CategoryID, 1 CategoryName, 3 PictureURL, 6 LoadingLevel, 10 UseCategoryItemPrice
-- (FormMainTab.MenuFromDatabase.cs, FormReportStatistic.cs); 0-9 as listed (003's CSV and Excel round trips).
CREATE TABLE Categories (
    CategoryID INTEGER PRIMARY KEY AUTOINCREMENT,
    CategoryName TEXT NOT NULL,
    Description TEXT,
    PictureURL TEXT,
    GroupName TEXT,
    PositionID INTEGER DEFAULT 0,
    LoadingLevel INTEGER DEFAULT 1,
    LoadingTimeStart INTEGER DEFAULT 0,
    LoadingTimeEnd INTEGER DEFAULT 23,
    LoadingDay INTEGER DEFAULT 1234567,
    UseCategoryItemPrice BOOLEAN
);

-- Positions 0-19 as listed (FormMainTab.MenuFromDatabase.cs, FormMainTab.GridStylesAndItemList.cs, FormReportStatistic.cs).
CREATE TABLE Items (
    ItemID INTEGER PRIMARY KEY AUTOINCREMENT,
    ItemName TEXT NOT NULL,
    ForeignName TEXT,
    CategoryID INTEGER,
    Spicy BOOLEAN DEFAULT 0,
    UnitPrice REAL DEFAULT 0,
    Status BOOLEAN DEFAULT 1,
    Description TEXT,
    ShortName TEXT,
    ImageFile TEXT,
    NonTaxable BOOLEAN DEFAULT 0,
    OrderingNum INTEGER,
    ItemFontColor TEXT,
    ItemBackgroundColor TEXT,
    ItemPrinterID TEXT,
    CombItemIDlist TEXT,
    ItemHasSideOrder BOOLEAN DEFAULT 0,
    SideOrderItemsIDList TEXT,
    IngridentIDList TEXT,
    ItemCode TEXT
);

-- Positions: 0 ID, 1 name, 2 foreign name, 3 section, 6 price, 7 OrderingNum, 8 back colour
-- (FormMainTab.MenuFromDatabase.cs vBuildIngridentHashTblFromDB).
CREATE TABLE Ingrident (
    IngridentID INTEGER PRIMARY KEY AUTOINCREMENT,
    IngridentName TEXT NOT NULL,
    ForeignName TEXT,
    Section TEXT,
    Status BOOLEAN DEFAULT 1,
    Description TEXT,
    Price REAL DEFAULT 0,
    OrderingNum INTEGER,
    BackColor TEXT
);

-- Positions: 0 ID, 1 name, 2 price, 4 CategoryID, 5 ItemID, 7 foreign name, 8 OrderingNum,
-- 9 back colour (FormMainTab.MenuFromDatabase.cs vBuildSideItemHashTblFromDB; 003 reads 0-5).
CREATE TABLE SideItems (
    SideItemID INTEGER PRIMARY KEY AUTOINCREMENT,
    SideItemName TEXT NOT NULL,
    Price REAL DEFAULT 0,
    Status BOOLEAN DEFAULT 1,
    CategoryID INTEGER,
    ItemID INTEGER,
    Description TEXT,
    ForeignName TEXT,
    OrderingNum INTEGER,
    BackColor TEXT
);

-- Positions 0-21 as listed (FormMainTab.OldOrders.cs vBuildOrderInformation: 5 OrderType, 6 PayBy,
-- 10 total, 11 tip, 12 Paid, 14 tax, 15 discount %, 20 amount off). PayBy 4 = unknown.
CREATE TABLE Orders (
    OrderID INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomerID TEXT,
    ServerID TEXT,
    ServiceTable TEXT,
    OrderDateTime DATETIME,
    OrderType INTEGER DEFAULT 0,
    PayBy INTEGER DEFAULT 4,
    CreditCardNo TEXT,
    CardExpireDate TEXT,
    Comment TEXT,
    OrderTotal REAL DEFAULT 0,
    OrderTip REAL DEFAULT 0,
    Paid BOOLEAN DEFAULT 0,
    OrderStatus INTEGER DEFAULT 1,
    OrderTax REAL DEFAULT 0,
    Discount REAL DEFAULT 0,
    SplitCash REAL DEFAULT 0,
    SplitCredit REAL DEFAULT 0,
    SplitCheck REAL DEFAULT 0,
    SplitOther REAL DEFAULT 0,
    AmountOff REAL DEFAULT 0,
    OnlineOrderInfo TEXT
);

-- Read by name. Quantity is REAL: items sold by weight have fractional quantities.
CREATE TABLE OrderDetails (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderID INTEGER,
    ItemID INTEGER,
    ItemName TEXT,
    UnitPrice REAL DEFAULT 0,
    Quantity REAL DEFAULT 1,
    Discount REAL DEFAULT 0,
    SideOrder TEXT,
    Comment TEXT,
    CategoryID INTEGER,
    Status INTEGER DEFAULT 1
);

-- Position 0 is the ID (FormMainTab.AddressesAndReload.cs GetCreditCardSaleID).
CREATE TABLE CreditCard (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderNum INTEGER,
    Settled BOOLEAN DEFAULT 0,
    Total REAL DEFAULT 0,
    Tip REAL DEFAULT 0,
    TransactionID TEXT,
    Time DATETIME,
    CreditCardNum TEXT,
    ExpireDate TEXT,
    CardHolderName TEXT,
    OriginalTotal REAL DEFAULT 0,
    Track1Data TEXT
);
