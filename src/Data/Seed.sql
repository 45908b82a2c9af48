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
-- Items, a default consumption master with its areas, causes and actions, a sales invoice and an AMC.
INSERT INTO ItemMaster (ItemMasterId, ItemCode, ItemName, ProductCode, DesignNo, AlternateItemName, Unit, AlternateUnit, ConversionFactor, StockMaintain, WarrantyMonths) VALUES
 (1, 'WP100', 'Water Purifier WP100', 'P-WP100', 'D1', 'Purifier', 'Nos', 'Box', 1, 0, 12),
 (2, 'AC200', 'Air Conditioner AC200', 'P-AC200', 'D2', 'Split AC', 'Nos', 'Set', 1, 0, 12),
 (3, 'FLT10', 'Filter Cartridge', 'P-FLT10', 'D3', 'Cartridge', 'Nos', 'Box', 1, 1, 0);
INSERT INTO ConsumptionMaster (ConsumptionMasterId, ParentItemMasterId, DefaultConsumption) VALUES (1, 1, 1), (2, 2, 1);
INSERT INTO ConsumptionAreaCauseAction (ConsumptionMasterId, Area, Cause, Action) VALUES
 (1, 'Filter', 'Clogged', 'Replace cartridge'), (1, 'Filter', 'Leak', 'Tighten housing'), (1, 'Pump', 'No pressure', 'Replace pump'),
 (2, 'Cooling', 'Low gas', 'Refill gas'), (2, 'Cooling', 'Dirty coil', 'Clean coil');
INSERT INTO SalesInvoice (SalesInvoiceId, DocumentNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, PartyAccountMasterId, ShippingAddressId, ConsigneeAccountMasterId, TermsAndCondition1, TermsAndCondition2) VALUES
 (1, 'SI0001', '2026-05-10 00:00:00', 1, 1, 3, 1, 0, 'Warranty of twelve months from the invoice date.', 'Service at the shipping address.');
INSERT INTO SalesInvoiceDetails (SalesInvoiceDetailsId, SalesInvoiceId, ItemMasterId, BatchNo, Quantity, PackingNo, PackingDetails, Remarks, DetailDescription) VALUES
 (1, 1, 1, 'B1001', 1, 'PK1', 'Carton', '', 'Purifier with stand');
INSERT INTO AMC (AMCId, DocumentNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, PartyAccountMasterId, TermsAndCondition1, TermsAndCondition2) VALUES
 (1, 'AMC0001', '2026-04-15 00:00:00', 1, 1, 3, 'Two preventive visits a year.', 'Parts charged extra.');
INSERT INTO AMCDetails (AMCDetailsId, AMCId, ItemMasterId, SerialNo, Quantity, FromDate, ToDate) VALUES (1, 1, 2, 'S5001', 1, '2026-04-15 00:00:00', '2027-04-14 00:00:00');
INSERT INTO CodeGeneration (CompanyMasterId, FormId, Prefix, LastNumber, Width) VALUES (1, 101, 'CI', 0, 5), (1, 102, 'CM', 0, 5), (1, 103, 'VR', 0, 5);
-- Grid column setup of the complaint inward (form 101).
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder) VALUES
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ItemName', 'Item Name', 'String', 'Search', 0, 1, '', 'SELECT IM.ItemMasterId, IM.ItemName, IM.ItemCode, IM.ProductCode, IM.DesignNo, IM.AlternateItemName FROM ItemMaster IM WHERE 1 = 1', 1),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ItemCode', 'Item Code', 'String', 'Search', 0, 1, '', 'SELECT IM.ItemMasterId, IM.ItemCode, IM.ItemName, IM.ProductCode, IM.DesignNo, IM.AlternateItemName FROM ItemMaster IM WHERE 1 = 1', 2),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'PartyName', 'Party Name', 'String', 'Search', 0, 1, '', 'SELECT AM.AccountMasterId AS PartyAccountMasterId, AM.AccountName AS PartyName FROM AccountMaster AM WHERE AM.AccountType = ''Party''', 3),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'BatchNo', 'Batch / Serial No', 'String', 'Search', 0, 1, '', 'SELECT R.ItemMasterId, R.BatchNo, R.PartyAccountMasterId FROM (SELECT SID.BatchNo, SID.ItemMasterId, SI.PartyAccountMasterId, SI.SalesInvoiceId AS ReferenceId FROM SalesInvoiceDetails SID INNER JOIN SalesInvoice SI ON SI.SalesInvoiceId = SID.SalesInvoiceId WHERE IFNULL(SID.TableName, '''') = '''' UNION ALL SELECT AD.SerialNo, AD.ItemMasterId, A.PartyAccountMasterId, A.AMCId FROM AMCDetails AD INNER JOIN AMC A ON A.AMCId = AD.AMCId) R WHERE 1 = 1', 4),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'SearchBatchNo', 'Invoice / AMC No', 'String', 'Search', 0, 1, '', 'SELECT R.ItemMasterId, R.SearchBatchNo, R.PartyAccountMasterId, R.BatchNo FROM (SELECT SI.DocumentNo AS SearchBatchNo, SID.BatchNo, SID.ItemMasterId, SI.PartyAccountMasterId, SI.SalesInvoiceId AS ReferenceId FROM SalesInvoiceDetails SID INNER JOIN SalesInvoice SI ON SI.SalesInvoiceId = SID.SalesInvoiceId WHERE IFNULL(SID.TableName, '''') = '''' UNION ALL SELECT A.DocumentNo, AD.SerialNo, AD.ItemMasterId, A.PartyAccountMasterId, A.AMCId FROM AMCDetails AD INNER JOIN AMC A ON A.AMCId = AD.AMCId) R WHERE 1 = 1', 5),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'Quantity', 'Quantity', 'Decimal', 'Text', 0, 1, '', '', 6),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'Unit', 'Unit', 'String', 'Combo', 0, 1, '', '', 7),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ComplainNo', 'Complain No', 'String', 'Text', 0, 1, '', '', 8),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ComplainType', 'Complain Type', 'String', 'Combo', 0, 1, '', '', 9),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'PriorityValue', 'Priority', 'String', 'Combo', 0, 1, '', '', 10),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ExpectedScheduleDate', 'Expected Schedule Date', 'DateTime', 'Date', 0, 1, '', '', 11),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ScheduleToEmployee', 'Schedule To Employee', 'Boolean', 'Check', 0, 1, '', '', 12),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'EmployeeName', 'Employee Name', 'String', 'Search', 0, 1, '', 'SELECT AM.AccountMasterId AS EmployeeAccountMasterId, AM.AccountName AS EmployeeName FROM AccountMaster AM WHERE AM.AccountType = ''Employee''', 13),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ComplainAddress', 'Complain Address', 'String', 'Text', 0, 1, '', '', 14),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'WarrantyStatus', 'Warranty Status', 'String', 'Text', 1, 1, '', '', 15),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 16),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'Status', 'Status', 'String', 'Text', 1, 1, 'Open', '', 17),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ProductCode', 'Product Code', 'String', 'Text', 1, 0, '', '', 20),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'DesignNo', 'Design No', 'String', 'Text', 1, 0, '', '', 21),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'AlternateItemName', 'Alternate Item Name', 'String', 'Text', 1, 0, '', '', 22),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'PackingNo', 'Packing No', 'String', 'Text', 0, 0, '', '', 23),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'PackingDetails', 'Packing Details', 'String', 'Text', 0, 0, '', '', 24),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'DetailDescription', 'Description', 'String', 'Text', 0, 0, '', '', 25),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'TableName', 'Source', 'String', 'Text', 1, 0, '', '', 26),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'TransactionMode', 'Mode', 'String', 'Text', 1, 0, '', '', 27),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'ExtraUnit', 'Unit', 'String', 'Text', 1, 0, '', '', 28),
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'AlternateUnit', 'Alternate Unit', 'String', 'Text', 1, 0, '', '', 29);
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder)
 SELECT 101, 'ComplainInward_Details', 'ComplainInwardDetails', column1, column1, column2, 'Text', 1, 0, column3, '', 30 FROM (VALUES
 ('ComplainInwardDetailsId', 'Decimal', ''), ('ComplainInwardId', 'Decimal', ''), ('ItemMasterId', 'Decimal', ''), ('PartyAccountMasterId', 'Decimal', ''), ('ReferenceId', 'Decimal', ''), ('ReferenceDetailsId', 'Decimal', ''), ('HeaderId', 'Decimal', ''),
 ('ShippingAddressId', 'Decimal', ''), ('ConsigneeAccountMasterId', 'Decimal', ''), ('EmployeeAccountMasterId', 'Decimal', ''), ('ConsumptionMasterId', 'Decimal', ''), ('CompanyMasterId', 'Decimal', ''), ('ConversionFactor', 'Decimal', '1'),
 ('CarryForwardDocumentUDF', 'Boolean', ''), ('CarryForwardDetailUDF', 'Boolean', ''), ('SourceFormId', 'Int16', ''), ('StockMaintain', 'Int16', ''), ('Priority', 'Int32', ''), ('IsUsed', 'Int32', ''), ('Locked', 'Int32', ''), ('MaterialRequisitionType', 'Boolean', ''), ('UniqueId', 'Int32', ''));
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder) VALUES
 (101, 'ComplainInward_MaterialRequestDetails', 'ComplainInwardMaterialRequest', 'ItemName', 'Item Name', 'String', 'Search', 0, 1, '', 'SELECT IM.ItemMasterId, IM.ItemName, IM.Unit AS ExtraUnit, IM.AlternateUnit, IM.Unit FROM ItemMaster IM WHERE 1 = 1', 1),
 (101, 'ComplainInward_MaterialRequestDetails', 'ComplainInwardMaterialRequest', 'Quantity', 'Quantity', 'Decimal', 'Text', 0, 1, '', '', 2),
 (101, 'ComplainInward_MaterialRequestDetails', 'ComplainInwardMaterialRequest', 'Unit', 'Unit', 'String', 'Combo', 0, 1, '', '', 3),
 (101, 'ComplainInward_MaterialRequestDetails', 'ComplainInwardMaterialRequest', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 4);
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder)
 SELECT 101, 'ComplainInward_MaterialRequestDetails', 'ComplainInwardMaterialRequest', column1, column1, column2, 'Text', 1, 0, '', '', 10 FROM (VALUES
 ('ComplainInwardMaterialRequestId', 'Decimal'), ('ComplainInwardDetailsId', 'Decimal'), ('ReferenceUniqueId', 'Decimal'), ('ItemMasterId', 'Decimal'), ('PendingQuantity', 'Decimal'), ('PartyAccountMasterId', 'Decimal'), ('ExtraUnit', 'String'), ('AlternateUnit', 'String'));
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder) VALUES
 (101, 'ComplainInward_HistoryDetails', 'ComplainInwardHistory', 'DocumentNo', 'Document No', 'String', 'Text', 1, 1, '', '', 1),
 (101, 'ComplainInward_HistoryDetails', 'ComplainInwardHistory', 'DocumentDate', 'Date', 'DateTime', 'Date', 1, 1, '', '', 2),
 (101, 'ComplainInward_HistoryDetails', 'ComplainInwardHistory', 'ComplainNo', 'Complain No', 'String', 'Text', 1, 1, '', '', 3),
 (101, 'ComplainInward_HistoryDetails', 'ComplainInwardHistory', 'ItemName', 'Item Name', 'String', 'Text', 1, 1, '', '', 4),
 (101, 'ComplainInward_HistoryDetails', 'ComplainInwardHistory', 'BatchNo', 'Batch No', 'String', 'Text', 1, 1, '', '', 5),
 (101, 'ComplainInward_HistoryDetails', 'ComplainInwardHistory', 'Remarks', 'Remarks', 'String', 'Text', 1, 1, '', '', 6),
 (101, 'ComplainInward_HistoryDetails', 'ComplainInwardHistory', 'Status', 'Status', 'String', 'Text', 1, 1, '', '', 7);
-- User-defined fields: the complaint inward (101) carries the warranty (document) and model (line) of its source sales invoice (201).
INSERT INTO UserDefinedFields (FormId, FieldName, Caption, FieldType, FieldSize, FieldLevel) VALUES (101, 'Warranty', 'Warranty', 'Text', 20, 'Document'), (101, 'Model', 'Model', 'Text', 20, 'Detail'), (201, 'Warranty', 'Warranty', 'Text', 20, 'Document'), (201, 'Model', 'Model', 'Text', 20, 'Detail'), (102, 'Model', 'Model', 'Text', 20, 'Detail');
INSERT INTO SalesInvoiceUDF (SalesInvoiceId, UDF_Warranty_201) VALUES (1, '12 months');
INSERT INTO SalesInvoiceDetailsUDF (SalesInvoiceDetailsId, UDF_Model_201) VALUES (1, 'WP-2026');
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, MaxLength, DisplayOrder) VALUES
 (101, 'ComplainInward_Details', 'ComplainInwardDetails', 'UDF_Model_101', 'Model', 'String', 'Text', 0, 1, '', '', 20, 18);
-- Grid column setup of the complaint management (form 102).
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, MaxLength, DisplayOrder) VALUES
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'Selection', 'Select', 'Boolean', 'Check', 0, 1, '', '', 0, 1),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'AssignStatus', 'Status', 'String', 'Combo', 1, 1, '', '', 0, 2),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'ComplainInwardNo', 'Complain Inward No', 'String', 'Text', 1, 1, '', '', 0, 3),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'ComplainInwardDate', 'Date', 'DateTime', 'Date', 1, 1, '', '', 0, 4),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'ComplainNo', 'Complain No', 'String', 'Text', 1, 1, '', '', 0, 5),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'ItemName', 'Item Name', 'String', 'Text', 1, 1, '', '', 0, 6),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'PartyName', 'Party Name', 'String', 'Text', 1, 1, '', '', 0, 7),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'BatchNo', 'Batch / Serial No', 'String', 'Text', 1, 1, '', '', 0, 8),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'Quantity', 'Quantity', 'Decimal', 'Text', 1, 1, '', '', 0, 9),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'ComplainAddress', 'Complain Address', 'String', 'Text', 1, 1, '', '', 0, 10),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'ExpectedScheduleDate', 'Expected Schedule Date', 'DateTime', 'Date', 1, 1, '', '', 0, 11),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 0, 12),
 (102, 'ComplainManagement', 'ComplainInwardDetails', 'UDF_Model_102', 'Model', 'String', 'Text', 0, 1, '', '', 20, 13),
 (102, 'ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'EmployeeName', 'Employee Name', 'String', 'Search', 0, 1, '', 'SELECT AM.AccountMasterId AS EmployeeAccountMasterId, AM.AccountName AS EmployeeName FROM AccountMaster AM WHERE AM.AccountType = ''Employee''', 0, 1),
 (102, 'ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'Supervisor', 'Supervisor', 'Boolean', 'Check', 0, 1, '', '', 0, 2),
 (102, 'ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'ExpectedScheduleDate', 'Expected Schedule Date', 'DateTime', 'Date', 0, 1, '', '', 0, 3),
 (102, 'ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'StartDateTime', 'Start Date', 'DateTime', 'Date', 0, 1, '', '', 0, 4),
 (102, 'ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'EndDateTime', 'End Date', 'DateTime', 'Date', 0, 1, '', '', 0, 5),
 (102, 'ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 0, 6),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'ItemName', 'Item Name', 'String', 'Search', 0, 1, '', 'SELECT IM.ItemMasterId, IM.ItemName, IM.ItemCode, IM.ProductCode, IM.DesignNo, IM.AlternateItemName, IM.Unit, IM.Unit AS ExtraUnit, IM.AlternateUnit FROM ItemMaster IM WHERE 1 = 1', 0, 1),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'ItemCode', 'Item Code', 'String', 'Text', 1, 1, '', '', 0, 2),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'Quantity', 'Quantity', 'Decimal', 'Text', 0, 1, '', '', 0, 3),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'Unit', 'Unit', 'String', 'Combo', 0, 1, '', '', 0, 4),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'PendingQuantity', 'Pending Quantity', 'Decimal', 'Text', 1, 1, '', '', 0, 5),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'UsedQuantity', 'Used Quantity', 'Decimal', 'Text', 1, 1, '', '', 0, 6),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'BillingRequired', 'Billing Required', 'Boolean', 'Check', 0, 1, '', '', 0, 7),
 (102, 'ComplainManagementProductdetails', 'MaterialRequestDetails', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 0, 8);
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder)
 SELECT 102, column1, column2, column3, column3, column4, column5, 1, 0, '', '', 30 FROM (VALUES
 ('ComplainManagement', 'ComplainInwardDetails', 'ComplainInwardId', 'Decimal', 'Text'), ('ComplainManagement', 'ComplainInwardDetails', 'ComplainInwardDetailsId', 'Decimal', 'Text'),
 ('ComplainManagement', 'ComplainInwardDetails', 'ComplainManagementDetailsId', 'Decimal', 'Text'), ('ComplainManagement', 'ComplainInwardDetails', 'PartyAccountMasterId', 'Decimal', 'Text'),
 ('ComplainManagement', 'ComplainInwardDetails', 'TableName', 'String', 'Text'), ('ComplainManagement', 'ComplainInwardDetails', 'MaterialRequisitionType', 'Boolean', 'Text'),
 ('ComplainManagement', 'ComplainInwardDetails', 'ScheduleToEmployee', 'Boolean', 'Text'), ('ComplainManagement', 'ComplainInwardDetails', 'ComplainRemarks', 'String', 'Text'),
 ('ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'EmployeeAccountMasterId', 'Decimal', 'Text'), ('ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'ReferenceUniqueId', 'Int32', 'Text'),
 ('ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'UniqueDetailsId', 'Int32', 'Counter'), ('ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'ComplainInwardDetailsId', 'Decimal', 'Text'),
 ('ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'ComplainManagementDetailsId', 'Decimal', 'Text'), ('ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'ComplainManagementEmployeeListId', 'Decimal', 'Text'),
 ('ComplainManagmentEmployeeDetials', 'EmployeeListDetails', 'ReturnableIssueId', 'Decimal', 'Text'),
 ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ItemMasterId', 'Decimal', 'Text'), ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ComplainManagementMaterialRequestId', 'Decimal', 'Text'),
 ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ComplainInwardMaterialRequestId', 'Int32', 'Text'), ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ReferenceUniqueId', 'Int32', 'Text'),
 ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'UniqueDetailsId', 'Int32', 'Text'), ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'PartyAccountMasterId', 'Decimal', 'Text'),
 ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ComplainManagementEmployeeListId', 'Decimal', 'Text'), ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ReturnableIssueDetailsId', 'Decimal', 'Text'),
 ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ExtraUnit', 'String', 'Text'), ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'AlternateUnit', 'String', 'Text'),
 ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'ProductCode', 'String', 'Text'), ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'DesignNo', 'String', 'Text'),
 ('ComplainManagementProductdetails', 'MaterialRequestDetails', 'AlternateItemName', 'String', 'Text'));
-- Visit report (form 103): its option, the filter cartridges issued to Asha, Ravi as the branch's admin executive, grid column setup.
INSERT INTO FormWiseOption (FormId, OptionDetails, OptionValue) VALUES (103, 'Visit Report Can Be Fill By Anyone', 0);
INSERT INTO ReturnableIssue (ReturnableIssueId, DocumentNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, PartyAccountMasterId) VALUES (1, 'RI0001', '2026-11-01 00:00:00', 1, 1, 1);
INSERT INTO ReturnableIssueDetails (ReturnableIssueDetailsId, ReturnableIssueId, ItemMasterId, BatchNo, Quantity, PendingQuantity, Unit) VALUES (1, 1, 3, 'F-77', 5, 5, 'Nos');
INSERT INTO AdminExecutiveMaster (BranchGodownMasterId, AdminExecutiveAccountMasterId) VALUES (1, 2);
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder) VALUES
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'Selection', 'Select', 'Boolean', 'Check', 0, 1, '', '', 1),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'AssignStatus', 'Status', 'String', 'Combo', 0, 1, '', '', 2),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'NextVisitDate', 'Next Visit Date', 'DateTime', 'Date', 0, 1, '', '', 3),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainNo', 'Complain No', 'String', 'Text', 1, 1, '', '', 4),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainManagementNo', 'Complain Management No', 'String', 'Text', 1, 1, '', '', 5),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainInwardNo', 'Complain Inward No', 'String', 'Text', 1, 1, '', '', 6),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ItemName', 'Item Name', 'String', 'Text', 1, 1, '', '', 7),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'PartyName', 'Party Name', 'String', 'Text', 1, 1, '', '', 8),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'BatchNo', 'Batch / Serial No', 'String', 'Text', 1, 1, '', '', 9),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainAddress', 'Complain Address', 'String', 'Text', 1, 1, '', '', 10),
 (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 11),
 (103, 'VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'VisitedEmployee', 'Visited', 'Boolean', 'Check', 0, 1, '', '', 1),
 (103, 'VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'EmployeeName', 'Employee Name', 'String', 'Text', 1, 1, '', '', 2),
 (103, 'VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'StartDateTime', 'Start Date', 'DateTime', 'Date', 0, 1, '', '', 3),
 (103, 'VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'EndDateTime', 'End Date', 'DateTime', 'Date', 0, 1, '', '', 4),
 (103, 'VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 5),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ItemName', 'Item Name', 'String', 'Text', 1, 1, '', '', 1),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'IssueNo', 'Issue No', 'String', 'Text', 1, 1, '', '', 2),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'EmployeeName', 'Issued To', 'String', 'Text', 1, 1, '', '', 3),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'BatchNo', 'Batch No', 'String', 'Text', 1, 1, '', '', 4),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'PreviousDocPendingQuantity', 'Pending Quantity', 'Decimal', 'Text', 1, 1, '', '', 5),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'Quantity', 'Used Quantity', 'Decimal', 'Text', 0, 1, '', '', 6),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'FillQuantity', 'Fill Quantity', 'Decimal', 'Text', 0, 1, '', '', 7),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'Replacement', 'Replacement', 'Boolean', 'Check', 0, 1, '', '', 8),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'Unit', 'Unit', 'String', 'Text', 1, 1, '', '', 9),
 (103, 'VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'Remarks', 'Remarks', 'String', 'Text', 0, 1, '', '', 10);
INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, IsReadOnly, IsVisible, DefaultValue, SearchQuery, DisplayOrder)
 SELECT 103, column1, column2, column3, column3, column4, 'Text', 1, 0, '', '', 30 FROM (VALUES
 ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'TableName', 'String'), ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainInwardId', 'Decimal'),
 ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainInwardDetailsId', 'Decimal'), ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainManagementId', 'Decimal'),
 ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ComplainManagementDetailsId', 'Decimal'), ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'VisitReportDetailsId', 'Decimal'),
 ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'VisitReportId', 'Decimal'), ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ScheduleToEmployee', 'Boolean'),
 ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ItemMasterId', 'Decimal'), ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ReferenceId', 'Decimal'),
 ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'ConsumptionMasterId', 'Decimal'), ('ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'CurrentFormId', 'Int16'),
 ('VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'EmployeeAccountMasterId', 'Decimal'), ('VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'AdminExecutiveAccountMasterId', 'Decimal'),
 ('VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'UniqueDetailsId', 'Decimal'), ('VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'VisitReportEmployeeListId', 'Decimal'),
 ('VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'ComplainManagementId', 'Decimal'), ('VisitReport_PersonOfComplainManage_Grid', 'VisitReportEmployeeListDetails', 'ComplainManagementDetailsId', 'Decimal'),
 ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'VisitReportMaterialUsedDetailsId', 'Decimal'), ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'VisitReportDetailsId', 'Decimal'),
 ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ReturnableIssueId', 'Decimal'), ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ReturnableIssueDetailsId', 'Decimal'),
 ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ItemMasterId', 'Decimal'), ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'PartyAccountMasterId', 'Decimal'),
 ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ComplainManagementDetailsId', 'Decimal'), ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ComplainManagementId', 'Decimal'),
 ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'IssuedQuantity', 'Decimal'), ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ReturnableIssueBatchDetailsId', 'Decimal'), ('VisitReport_MaterialUsedDetails_Grid', 'VisitReportMaterialRequestDetails', 'ItemCode', 'String'));
