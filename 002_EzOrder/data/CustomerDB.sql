-- Customer database (INI [SystemSetting] CustomerDatabase): customers, employees, time cards,
-- coupons. 005_TimeCard reads TimeCard here.
-- Types: AutoNumber -> INTEGER PRIMARY KEY AUTOINCREMENT, Long -> INTEGER, Currency/Single -> REAL,
-- Text/Memo -> TEXT, Date/Time -> DATETIME (ISO text yyyy-MM-dd HH:mm:ss), Yes/No -> BOOLEAN.

-- Read by name (FormMainTab.LoginAndGroups.cs bBuildActiveEmployeeFromDB). UserName is the server ID on orders;
-- PassCode is the 4-digit login code; SecurityLevel 0 = plain user, non-zero = may use Setup.
CREATE TABLE Employees (
    EmployeeId INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName TEXT,
    PassCode TEXT,
    FirstName TEXT,
    LastName TEXT,
    SecurityLevel INTEGER DEFAULT 0,
    Status BOOLEAN DEFAULT 1
);

CREATE TABLE TimeCard (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    EmployeeId INTEGER,
    ClockIn DATETIME,
    ClockOut DATETIME,
    Notes TEXT,
    IsDeprecated BOOLEAN DEFAULT 0
);

-- The ID is the last column: bIsCouponIssued (FormMainTab.MembersAndBarcodeCoupons.cs) takes the coupon number
-- from the last column of "select *".
CREATE TABLE Coupon (
    MembershipID TEXT,
    DateIssued DATETIME,
    Used BOOLEAN DEFAULT 0,
    UserName TEXT,
    OrderNum TEXT,
    Amount REAL DEFAULT 0,
    ID INTEGER PRIMARY KEY AUTOINCREMENT
);

-- The customer screens' SQL is not in the code; the columns follow CustInfo, the customer tab and
-- 003's import (UserName, PWD, Address, AptBldgNum, State, Phone, Comment). The address database
-- has the same table.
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
