-- Address database (INI [SystemSetting] AddressDatabase): street list for address completion, and
-- the tables 003 loads customer and menu lists into.
-- Types: AutoNumber -> INTEGER PRIMARY KEY AUTOINCREMENT, Long -> INTEGER, Currency/Single -> REAL,
-- Text/Memo -> TEXT, Date/Time -> DATETIME (ISO text yyyy-MM-dd HH:mm:ss), Yes/No -> BOOLEAN.

-- Read by name (FormMainTab.AddressesAndReload.cs vGetZipCodeAddress; 003 Form1.DatabaseImportExport.cs buttonLoad_Click).
CREATE TABLE Street (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Street TEXT,
    ZipCode TEXT
);

-- Same table as in the customer database (003 Form1.DatabaseImportExport.cs buttonLoadToCustDB_Click).
CREATE TABLE Customers (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName TEXT,
    PWD TEXT,
    FirstName TEXT,
    LastName TEXT,
    Phone TEXT,
    Address TEXT,
    AptBldgNum TEXT,
    City TEXT,
    State TEXT,
    ZipCode TEXT,
    Email TEXT,
    Comment TEXT,
    MemberID TEXT,
    CreditCard TEXT,
    FrequentOrderID INTEGER,
    LastTimeOrderID INTEGER,
    CycleOrderTotal REAL DEFAULT 0,
    HistoryOrderTotal REAL DEFAULT 0
);

-- Exported whole as CSV by 003 (Form1.UploadBackupAndExcel.cs exportAdeloCustomerDB); columns are not read by name.
CREATE TABLE CustomerFiles (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomerName TEXT,
    CustomerPhoneNumber TEXT,
    CustomerDeliveryAddress TEXT,
    City TEXT,
    CustomerZipCode TEXT
);

-- Same table as in the order database (003 Form1.UploadBackupAndExcel.cs buttonExportCustomerData_Click).
CREATE TABLE Items (
    ItemID INTEGER PRIMARY KEY AUTOINCREMENT,
    ItemName TEXT,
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
