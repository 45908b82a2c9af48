-- Master data: one company, branch, category, division and year, a user with an employee account.
INSERT INTO CompanyMaster (CompanyMasterId, CompanyName) VALUES (1, 'Service Company');
INSERT INTO BranchGodownMaster (BranchGodownMasterId, CompanyMasterId, BranchName) VALUES (1, 1, 'Head Office');
INSERT INTO CategoryMaster (CategoryMasterId, CategoryName) VALUES (1, 'General');
INSERT INTO DivisionMaster (DivisionMasterId, DivisionName) VALUES (1, 'Service');
INSERT INTO YearMaster (YearId, YearName, FromDate, ToDate) VALUES (1, '2026-2027', '2026-04-01 00:00:00', '2027-03-31 00:00:00');
INSERT INTO AccountMaster (AccountMasterId, AccountName, AccountType, Address1, Address2, PinCode) VALUES (1, 'Asha Engineer', 'Employee', 'Service Lane', 'City', '400001');
INSERT INTO AccountMaster (AccountMasterId, AccountName, AccountType, Address1, Address2, PinCode) VALUES (2, 'Ravi Supervisor', 'Employee', 'Service Lane', 'City', '400001');
INSERT INTO AccountMaster (AccountMasterId, AccountName, AccountType, Address1, Address2, PinCode) VALUES (3, 'Acme Traders', 'Party', '12 Market Road', 'Town', '400010');
INSERT INTO ShippingAddress (ShippingAddressId, AccountMasterId, Address1, Address2, Address3) VALUES (1, 3, 'Acme Warehouse', 'Dock 4', 'Town');
INSERT INTO UserMaster (UserMasterId, UserName, AccountMasterId, IsAdminExecutive) VALUES (1, 'admin', 1, 0);
