-- Seed rows for a new customer database: a manager (security level 1) and a plain employee
-- (level 0), both active, with 4-digit pass codes.
INSERT INTO Employees (UserName, PassCode, FirstName, LastName, SecurityLevel, Status)
VALUES ('Manager', '1234', 'Mary', 'Example', 1, 1);
INSERT INTO Employees (UserName, PassCode, FirstName, LastName, SecurityLevel, Status)
VALUES ('Server', '1111', 'Sam', 'Example', 0, 1);
