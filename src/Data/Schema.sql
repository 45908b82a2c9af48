-- Schema of the service-management database. Ids are whole numbers; amounts and quantities DECIMAL.
CREATE TABLE UserMaster (UserMasterId INTEGER PRIMARY KEY, UserName NVARCHAR(50), AccountMasterId DECIMAL(18,0), IsAdminExecutive BIT DEFAULT 0);
CREATE TABLE CompanyMaster (CompanyMasterId INTEGER PRIMARY KEY, CompanyName NVARCHAR(100));
CREATE TABLE BranchGodownMaster (BranchGodownMasterId INTEGER PRIMARY KEY, CompanyMasterId DECIMAL(18,0), BranchName NVARCHAR(100));
CREATE TABLE CategoryMaster (CategoryMasterId INTEGER PRIMARY KEY, CategoryName NVARCHAR(100));
CREATE TABLE DivisionMaster (DivisionMasterId INTEGER PRIMARY KEY, DivisionName NVARCHAR(100));
CREATE TABLE YearMaster (YearId INTEGER PRIMARY KEY, YearName NVARCHAR(20), FromDate DATETIME, ToDate DATETIME);
CREATE TABLE AccountMaster (AccountMasterId INTEGER PRIMARY KEY, AccountName NVARCHAR(100), AccountType NVARCHAR(20), Address1 NVARCHAR(100), Address2 NVARCHAR(100), PinCode NVARCHAR(10));
CREATE TABLE ShippingAddress (ShippingAddressId INTEGER PRIMARY KEY, AccountMasterId DECIMAL(18,0), Address1 NVARCHAR(100), Address2 NVARCHAR(100), Address3 NVARCHAR(100));
CREATE TABLE ItemMaster (ItemMasterId INTEGER PRIMARY KEY, ItemCode NVARCHAR(30), ItemName NVARCHAR(100), ProductCode NVARCHAR(30), DesignNo NVARCHAR(30), AlternateItemName NVARCHAR(100), Unit NVARCHAR(20), AlternateUnit NVARCHAR(20), ConversionFactor DECIMAL(18,4) DEFAULT 1, StockMaintain INT DEFAULT 0);
CREATE TABLE ConsumptionMaster (ConsumptionMasterId INTEGER PRIMARY KEY, ParentItemMasterId DECIMAL(18,0), DefaultConsumption BIT DEFAULT 0);
CREATE TABLE SalesInvoice (SalesInvoiceId INTEGER PRIMARY KEY, DocumentNo NVARCHAR(30), DocumentDate DATETIME, CompanyMasterId DECIMAL(18,0), BranchGodownMasterId DECIMAL(18,0), PartyAccountMasterId DECIMAL(18,0), ShippingAddressId DECIMAL(18,0), ConsigneeAccountMasterId DECIMAL(18,0), TermsAndCondition1 NTEXT, TermsAndCondition2 NTEXT);
CREATE TABLE SalesInvoiceDetails (SalesInvoiceDetailsId INTEGER PRIMARY KEY, SalesInvoiceId DECIMAL(18,0), ItemMasterId DECIMAL(18,0), BatchNo NVARCHAR(30), Quantity DECIMAL(18,4), TableName NVARCHAR(50), ReferenceId DECIMAL(18,0), IsMaterialOrCallReportBase BIT DEFAULT 0);
CREATE TABLE ComplainInward (ComplainInwardId INTEGER PRIMARY KEY, DocumentNo NVARCHAR(30), SerialNo NVARCHAR(30), DocumentDate DATETIME, CompanyMasterId DECIMAL(18,0), BranchGodownMasterId DECIMAL(18,0), CategoryMasterId DECIMAL(18,0), DivisionMasterId DECIMAL(18,0), YearId DECIMAL(18,0), TermsAndCondition1 NTEXT, TermsAndCondition2 NTEXT, EntryUserMasterId DECIMAL(18,0), LoginDetailsTransactionId NVARCHAR(50));
CREATE TABLE ComplainInwardDetails (ComplainInwardDetailsId INTEGER PRIMARY KEY, ComplainInwardId DECIMAL(18,0), ComplainNo NVARCHAR(30), ItemMasterId DECIMAL(18,0), PartyAccountMasterId DECIMAL(18,0), ComplainAddress NVARCHAR(300), Quantity DECIMAL(18,4), IsUsed INT DEFAULT 0, LoginDetailsTransactionId NVARCHAR(50));
CREATE TABLE ComplainManagementDetails (ComplainManagementDetailsId INTEGER PRIMARY KEY, ComplainManagementId DECIMAL(18,0), ComplainInwardDetailsId DECIMAL(18,0));
CREATE TABLE VisitReportDetails (VisitReportDetailsId INTEGER PRIMARY KEY, VisitReportId DECIMAL(18,0), ComplainManagementDetailsId DECIMAL(18,0), ComplainInwardDetailsId DECIMAL(18,0), ComplainNo NVARCHAR(30), Status INT);
