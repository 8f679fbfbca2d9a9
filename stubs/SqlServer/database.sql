-- Tables and stored procedures of the SQL Server stand-in, in SQLite SQL. No rows are seeded.
CREATE TABLE department (Id INTEGER PRIMARY KEY, DepartmentName TEXT);
CREATE TABLE designation (Id INTEGER PRIMARY KEY, DesignationName TEXT);
CREATE TABLE dutyhours (Id INTEGER PRIMARY KEY, DutyHours INTEGER);
CREATE TABLE deploydays (Id INTEGER PRIMARY KEY, Days INTEGER);
CREATE TABLE billingtype (Id INTEGER PRIMARY KEY, BillingTypeName TEXT);
CREATE TABLE bdperson (Id INTEGER PRIMARY KEY, BDPersonName TEXT);
CREATE TABLE company (CompanyCode TEXT PRIMARY KEY, CompanyName TEXT);
CREATE TABLE branch (BranchCode TEXT PRIMARY KEY, BranchName TEXT, CompanyCode TEXT);
CREATE TABLE unit (UnitCode TEXT PRIMARY KEY, UnitName TEXT, CompanyCode TEXT, BranchCode TEXT, RegionId INTEGER, ClientCode TEXT, ClientName TEXT, StateId INTEGER, Latitude REAL, Longitude REAL);
CREATE TABLE employee (EmpCode TEXT PRIMARY KEY, EmpName TEXT, StateId INTEGER);
CREATE TABLE deployment (Id INTEGER PRIMARY KEY, Month TEXT, Year TEXT, CompanyCode TEXT, CompanyName TEXT, ClientBranchCode TEXT, ClientBranchName TEXT,
  NatureOfClientName TEXT, Client TEXT, DepartmentName TEXT, GOMApproved TEXT, PosApproved TEXT, BDPersonName TEXT, DeploymentDate TEXT, TotalStrength INTEGER,
  DutyHours INTEGER, MonthlyDeployedInDays INTEGER, RatesApprovedByBilling TEXT, BillingTypeName TEXT, Remark TEXT, DocURL TEXT, DeployedBranch TEXT,
  DeployedDesignation TEXT, DeployedStrength INTEGER, CreatedBy TEXT, WagesStructrual TEXT, IndustryType TEXT, LeadClosedBy TEXT, TakingOverFromAgency TEXT,
  UnitCode TEXT, UnitName TEXT);
CREATE TABLE withdrawal (Id INTEGER PRIMARY KEY, Month TEXT, Year TEXT, CompanyCode TEXT, CompanyName TEXT, BranchCode TEXT, BranchName TEXT, ClientCode TEXT,
  ClientName TEXT, UnitCode TEXT, UnitName TEXT, WithDrawType TEXT, WithDrawDate TEXT, HandlingOverAgency TEXT, ReasonForWithdrawl TEXT, WithdrawlBranch TEXT,
  DesiCode TEXT, WithdrawlDesignation TEXT, Strength INTEGER, Remarks TEXT, CreatedBy TEXT);
CREATE TABLE ticket (TicketNo TEXT PRIMARY KEY, UnitCode TEXT, Description TEXT, TicketStatus TEXT, FoEmpCode TEXT, FoRemark TEXT);

-- PROCEDURE [dbo].[Proc_ShowDepartmentInddl]
SELECT Id, DepartmentName FROM department ORDER BY DepartmentName;
-- PROCEDURE [dbo].[Proc_ShowDutyHoursInddl]
SELECT Id, DutyHours FROM dutyhours ORDER BY DutyHours;
-- PROCEDURE [dbo].[Proc_ShowDeploymentDaysInddl]
SELECT Id, Days FROM deploydays ORDER BY Days;
-- PROCEDURE [dbo].[Proc_ShowBDPersonInddl]
SELECT Id, BDPersonName FROM bdperson ORDER BY BDPersonName;
-- PROCEDURE [dbo].[Proc_ShowBillingTypeInddl]
SELECT Id, BillingTypeName FROM billingtype ORDER BY BillingTypeName;
-- PROCEDURE [dbo].[Proc_GetHrmsCompanyMaster]
SELECT CompanyCode, CompanyName FROM company ORDER BY CompanyName;
-- PROCEDURE [dbo].[Proc_GetHrmsBranchMaster]
SELECT BranchCode, BranchName FROM branch WHERE CompanyCode = @CompanyCode ORDER BY BranchName;
-- PROCEDURE [dbo].[Proc_GetDesignationMaster]
SELECT Id, DesignationName FROM designation ORDER BY DesignationName;

-- PROCEDURE [dbo].[Proc_SaveBdPersonNameIntlb]
INSERT INTO bdperson (BDPersonName) SELECT trim(@BDPersonName)
WHERE trim(coalesce(@BDPersonName, '')) <> '' AND NOT EXISTS (SELECT 1 FROM bdperson WHERE lower(BDPersonName) = lower(trim(@BDPersonName)));
SELECT CASE WHEN changes() = 1 THEN 'Saved' WHEN trim(coalesce(@BDPersonName, '')) = '' THEN 'BD person name is required'
  ELSE 'BD person name already exists' END AS "@Message";

-- PROCEDURE [dbo].[Proc_SaveDeploymentPlanTemplate]
INSERT INTO deployment (Month, Year, CompanyCode, CompanyName, ClientBranchCode, ClientBranchName, NatureOfClientName, Client, DepartmentName,
  GOMApproved, PosApproved, BDPersonName, DeploymentDate, TotalStrength, DutyHours, MonthlyDeployedInDays, RatesApprovedByBilling, BillingTypeName,
  Remark, DocURL, DeployedBranch, DeployedDesignation, DeployedStrength, CreatedBy, WagesStructrual, IndustryType, LeadClosedBy, TakingOverFromAgency,
  UnitCode, UnitName)
VALUES (@Month, @Year, @CompanyCode, @CompanyName, @ClientBranchCode, @ClientBranchName, @NatureOfClientName, @Client, @DepartmentName,
  @GOMApproved, @PosApproved, @BDPersonName, @DeploymentDate, @TotalStrength, @DutyHours, @MonthlyDeployedInDays, @RatesApprovedByBilling, @BillingTypeName,
  @Remark, @DocURL, @DeployedBranch, @DeployedDesignation, @DeployedStrength, @CreatedBy, @WagesStructrual, @IndustryType, @LeadClosedBy, @TakingOverFromAgency,
  @UnitCode, @UnitName);
SELECT 'Deployment plan saved' AS "@Message";
-- PROCEDURE [dbo].[Pror_ShowDeploymentPlanTemplateINgv]
SELECT Id, UnitCode, UnitName, Client, DeployedDesignation, DeployedStrength, DeploymentDate FROM deployment ORDER BY Id;

-- PROCEDURE [dbo].[Proc_DeploymentShowCompanyBranchWiseDetails]
SELECT CompanyCode, ClientCode, UnitCode, UnitName FROM unit WHERE CompanyCode = @CompanyCode AND ClientCode = @ClientCode ORDER BY UnitName;
-- PROCEDURE [dbo].[Proc_ShowUnitWiseDeploymentData]
SELECT UnitCode, UnitName, DeployedDesignation, DeployedStrength, DeploymentDate FROM deployment WHERE UnitCode = @UnitCode ORDER BY Id;
-- PROCEDURE [dbo].[Proc_HRMS_DATAForUnitSelectWithdrow]
SELECT d.Month, d.Year, d.UnitCode, d.UnitName, d.DeployedDesignation, sum(d.DeployedStrength) - coalesce((SELECT sum(w.Strength) FROM withdrawal w
  WHERE w.UnitCode = d.UnitCode AND w.WithdrawlDesignation = d.DeployedDesignation), 0) AS Strength
FROM deployment d WHERE d.Month = @Month AND d.Year = @Year AND d.UnitCode = @UnitCode GROUP BY d.DeployedDesignation;

-- PROCEDURE [dbo].[Proc_SaveInWithdrawlDeploymentPlanTemplate]
INSERT INTO withdrawal (Month, Year, CompanyCode, CompanyName, BranchCode, BranchName, ClientCode, ClientName, UnitCode, UnitName, WithDrawType,
  WithDrawDate, HandlingOverAgency, ReasonForWithdrawl, WithdrawlBranch, DesiCode, WithdrawlDesignation, Strength, Remarks, CreatedBy)
VALUES (@Month, @Year, @CompanyCode, @CompanyName, @BranchCode, @BranchName, @ClientCode, @ClientName, @UnitCode, @UnitName, @WithDrawType,
  @WithDrawDate, @HandlingOverAgency, @ReasonForWithdrawl, @WithdrawlBranch, @DesiCode, @WithdrawlDesignation, @Strength, @Remarks, @CreatedBy);
SELECT 'Withdrawn ' || @Strength || ' ' || @WithdrawlDesignation || ' from ' || @UnitCode AS "@Message";

-- PROCEDURE [dbo].[Proc_ShowDeploymentDataInExcel_Updated]
SELECT UnitCode, UnitName, BillingTypeName, DeployedStrength, DeploymentDate FROM deployment
WHERE date(DeploymentDate) BETWEEN @FromDate AND @ToDate AND (@Type = 'All' OR BillingTypeName = @Type) ORDER BY DeploymentDate;
-- PROCEDURE [dbo].[Proc_DateWiseWithdrawlDeploymentPlanTemplate]
SELECT UnitCode, WithDrawType, Strength, WithDrawDate FROM withdrawal
WHERE date(WithDrawDate) BETWEEN @FromDate AND @ToDate AND (@Type = 'All' OR WithDrawType = @Type) ORDER BY WithDrawDate;

-- PROCEDURE [dbo].[Proc_UnitWiseTicketDetails]
SELECT TicketNo, UnitCode, Description, TicketStatus FROM ticket WHERE UnitCode = @Type AND (@RptType = 'All' OR TicketStatus = @RptType) ORDER BY TicketNo;
-- PROCEDURE [dbo].[Proc_TicketClosedByAndroidApplication]
UPDATE ticket SET TicketStatus = @TicketStatus, FoEmpCode = @FoEmpCode, FoRemark = @FoRemark WHERE TicketNo = @TicketNo;
SELECT CASE WHEN changes() = 0 THEN 'Ticket not found' ELSE 'Ticket ' || @TicketNo || ' ' || @TicketStatus END AS "@Message";
