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
CREATE TABLE country (Id INTEGER PRIMARY KEY, CountryName TEXT);
CREATE TABLE state (Id INTEGER PRIMARY KEY, CountryId INTEGER, StateName TEXT);
CREATE TABLE district (Id INTEGER PRIMARY KEY, StateId INTEGER, DistrictName TEXT);
CREATE TABLE city (Id INTEGER PRIMARY KEY, DistrictId INTEGER, CityName TEXT);
CREATE TABLE hospital (Id INTEGER PRIMARY KEY, CityId INTEGER, HospitalName TEXT, ContactNo TEXT);
CREATE TABLE policestation (Id INTEGER PRIMARY KEY, CityId INTEGER, PoliceStationName TEXT, ContactNo TEXT);
CREATE TABLE firestation (Id INTEGER PRIMARY KEY, CityId INTEGER, FireStationName TEXT, ContactNo TEXT);
CREATE TABLE punch (EmpCode TEXT, PunchType TEXT, Latitude REAL, Longitude REAL, PunchTime TEXT);
CREATE TABLE tracking (EmpCode TEXT, Latitude REAL, Longitude REAL, BatteryPercentage INTEGER, TrackedOn TEXT);
CREATE TABLE panic (Id INTEGER PRIMARY KEY, EmpCode TEXT, UnitCode TEXT, Latitude REAL, Longitude REAL, Remark TEXT, CreatedOn TEXT);
CREATE TABLE checklist (ChecklistId INTEGER PRIMARY KEY, ClientCode TEXT, Question TEXT);
CREATE TABLE checklistanswer (EmpCode TEXT, UnitCode TEXT, ChecklistId INTEGER, Answer TEXT, SubmittedOn TEXT);
CREATE TABLE routeplan (Id INTEGER PRIMARY KEY, RouteCode TEXT, RouteName TEXT, RouteType INTEGER, EmpCode TEXT, UnitCode TEXT, SequenceNo INTEGER);
CREATE TABLE sitevisit (VisitId INTEGER PRIMARY KEY, EmpCode TEXT, UnitCode TEXT, Latitude REAL, Longitude REAL, Remark TEXT, VisitedOn TEXT);
-- A route plan's stops with names and the number of site visits made there by its employee.
CREATE VIEW routevisit AS SELECT r.Id, r.RouteCode, r.EmpCode, e.EmpName, r.UnitCode, u.UnitName, r.SequenceNo,
  (SELECT count(*) FROM sitevisit v WHERE v.EmpCode = r.EmpCode AND v.UnitCode = r.UnitCode) AS Visits
FROM routeplan r LEFT JOIN employee e ON e.EmpCode = r.EmpCode LEFT JOIN unit u ON u.UnitCode = r.UnitCode;
CREATE TABLE visitplan (Id INTEGER PRIMARY KEY, EmpCode TEXT, UnitCode TEXT, VisitDate TEXT);
CREATE TABLE diversion (Id INTEGER PRIMARY KEY, VisitPlanId INTEGER, UnitCode TEXT, Reason TEXT);
CREATE TABLE credential (UserName TEXT, UserPass TEXT, EmpCode TEXT);
CREATE TABLE menu (MenuId INTEGER PRIMARY KEY, MenuName TEXT, Url TEXT);
CREATE TABLE role (RoleId INTEGER PRIMARY KEY, RoleName TEXT);
CREATE TABLE accesstype (AccessTypeId INTEGER PRIMARY KEY, AccessTypeName TEXT);
CREATE TABLE users (UserId INTEGER PRIMARY KEY, UserName TEXT, Password TEXT, FullName TEXT, RoleId INTEGER, RefreshToken TEXT);
-- Each employee's latest tracking point; online when it is under 15 minutes old.
CREATE VIEW latest AS SELECT t.*, e.EmpName, e.StateId, t.TrackedOn >= datetime('now', '-15 minutes') AS Online FROM tracking t
LEFT JOIN employee e ON e.EmpCode = t.EmpCode WHERE t.rowid = (SELECT rowid FROM tracking WHERE EmpCode = t.EmpCode ORDER BY TrackedOn DESC, rowid DESC LIMIT 1);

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
INSERT INTO deployment VALUES (NULL, @Month, @Year, @CompanyCode, @CompanyName, @ClientBranchCode, @ClientBranchName, @NatureOfClientName, @Client, @DepartmentName,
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
INSERT INTO withdrawal VALUES (NULL, @Month, @Year, @CompanyCode, @CompanyName, @BranchCode, @BranchName, @ClientCode, @ClientName, @UnitCode, @UnitName, @WithDrawType,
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

-- PROCEDURE [dbo].[proc_GetCountryDetails]
SELECT Id, CountryName FROM country WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[Proc_SubmitCountry]
INSERT INTO country SELECT NULL, @CountryName WHERE @Id = 0;
UPDATE country SET CountryName = @CountryName WHERE Id = @Id;
SELECT CASE WHEN @Id = 0 THEN 'Saved' WHEN changes() = 0 THEN 'Not found' ELSE 'Updated' END AS "@Message";
-- PROCEDURE [dbo].[proc_GetStateDetails]
SELECT Id, CountryId, StateName FROM state WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[Proc_SubmitState]
INSERT INTO state SELECT NULL, @CountryId, @StateName WHERE @Id = 0;
UPDATE state SET CountryId = @CountryId, StateName = @StateName WHERE Id = @Id;
SELECT CASE WHEN @Id = 0 THEN 'Saved' WHEN changes() = 0 THEN 'Not found' ELSE 'Updated' END AS "@Message";
-- PROCEDURE [dbo].[proc_GetDistrictDetails]
SELECT Id, StateId, DistrictName FROM district WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[Proc_SubmitDistrict]
INSERT INTO district SELECT NULL, @StateId, @DistrictName WHERE @Id = 0;
UPDATE district SET StateId = @StateId, DistrictName = @DistrictName WHERE Id = @Id;
SELECT CASE WHEN @Id = 0 THEN 'Saved' WHEN changes() = 0 THEN 'Not found' ELSE 'Updated' END AS "@Message";
-- PROCEDURE [dbo].[proc_GetCityDetails]
SELECT Id, DistrictId, CityName FROM city WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[Proc_SubmitCity]
INSERT INTO city SELECT NULL, @DistrictId, @CityName WHERE @Id = 0;
UPDATE city SET DistrictId = @DistrictId, CityName = @CityName WHERE Id = @Id;
SELECT CASE WHEN @Id = 0 THEN 'Saved' WHEN changes() = 0 THEN 'Not found' ELSE 'Updated' END AS "@Message";
-- PROCEDURE [dbo].[proc_GetHospitalDetails]
SELECT Id, CityId, HospitalName, ContactNo FROM hospital WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[Proc_SubmitHospital]
INSERT INTO hospital SELECT NULL, @CityId, @HospitalName, @ContactNo WHERE @Id = 0;
UPDATE hospital SET CityId = @CityId, HospitalName = @HospitalName, ContactNo = @ContactNo WHERE Id = @Id;
SELECT CASE WHEN @Id = 0 THEN 'Saved' WHEN changes() = 0 THEN 'Not found' ELSE 'Updated' END AS "@Message";
-- PROCEDURE [dbo].[proc_GetPoliceStationDetails]
SELECT Id, CityId, PoliceStationName, ContactNo FROM policestation WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[Proc_SubmitPoliceStation]
INSERT INTO policestation SELECT NULL, @CityId, @PoliceStationName, @ContactNo WHERE @Id = 0;
UPDATE policestation SET CityId = @CityId, PoliceStationName = @PoliceStationName, ContactNo = @ContactNo WHERE Id = @Id;
SELECT CASE WHEN @Id = 0 THEN 'Saved' WHEN changes() = 0 THEN 'Not found' ELSE 'Updated' END AS "@Message";
-- PROCEDURE [dbo].[proc_GetFireStationDetails]
SELECT Id, CityId, FireStationName, ContactNo FROM firestation WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[Proc_SubmitFireStation]
INSERT INTO firestation SELECT NULL, @CityId, @FireStationName, @ContactNo WHERE @Id = 0;
UPDATE firestation SET CityId = @CityId, FireStationName = @FireStationName, ContactNo = @ContactNo WHERE Id = @Id;
SELECT CASE WHEN @Id = 0 THEN 'Saved' WHEN changes() = 0 THEN 'Not found' ELSE 'Updated' END AS "@Message";

-- PROCEDURE [dbo].[Proc_GetHRMS_CompanyMaster]
SELECT CompanyCode, CompanyName FROM company ORDER BY CompanyName;
-- PROCEDURE [dbo].[Proc_GetHRMS_BranchMaster]
SELECT BranchCode, BranchName FROM branch WHERE CompanyCode = @CompanyCode ORDER BY BranchName;
-- PROCEDURE [dbo].[PROC_M_DESIGNATION]
SELECT Id, DesignationName FROM designation WHERE @Id = 0 OR Id = @Id ORDER BY Id;
-- PROCEDURE [dbo].[PROC_M_DEPARTMENT]
SELECT Id, DepartmentName FROM department WHERE @Id = 0 OR Id = @Id ORDER BY Id;

-- PROCEDURE [dbo].[Proc_ELVABEX_punchInOut_tbl]
INSERT INTO punch VALUES (@EmpCode, @PunchType, @Latitude, @Longitude, datetime('now'));
SELECT 'Punch ' || @PunchType || ' recorded' AS "@Message";
-- PROCEDURE [dbo].[Proc_ELVABEX_getTodayPunchInStatus]
SELECT EmpCode, PunchType, PunchTime FROM punch WHERE EmpCode = @EmpCode AND date(PunchTime) = date('now') ORDER BY rowid;
-- PROCEDURE [dbo].[Proc_ELVABEX_realTimeTracking_tbl]
INSERT INTO tracking VALUES (@EmpCode, @Latitude, @Longitude, @BatteryPercentage, datetime('now'));
SELECT 'Location saved' AS "@Message";

-- PROCEDURE [dbo].[Proc_ELVABEX_getPanicMaster_tbl]
SELECT Id, EmpCode, UnitCode, Remark, CreatedOn FROM panic WHERE UnitCode = @UnitCode ORDER BY Id;
-- PROCEDURE [dbo].[Proc_ELVABEX_postInPanicMaster_tbl]
INSERT INTO panic VALUES (NULL, @EmpCode, @UnitCode, @Latitude, @Longitude, @Remark, datetime('now'));
SELECT 'Panic alert raised' AS "@Message";

-- PROCEDURE [dbo].[Proc_ELVABEX_getAllChecklistData]
SELECT c.ChecklistId, c.Question FROM checklist c JOIN unit u ON u.ClientCode = c.ClientCode WHERE u.UnitCode = @UnitCode ORDER BY c.ChecklistId;
-- PROCEDURE [dbo].[Proc_CheckListSubmited]
SELECT EXISTS (SELECT 1 FROM checklistanswer WHERE EmpCode = @EmpCode AND UnitCode = @UnitCode AND date(SubmittedOn) = date('now')) AS IsSubmitted;
-- PROCEDURE [dbo].[Proc_ELVABEX_Fo_ChecklistOptionSubmission_tbl]
INSERT INTO checklistanswer SELECT value ->> 'EmpCode', value ->> 'UnitCode', value ->> 'ChecklistId', value ->> 'Answer', datetime('now') FROM json_each(@Json);
SELECT changes() || ' answers saved' AS "@Message";
-- PROCEDURE [dbo].[Proc_ELVABEX_GenerateChecklistReports]
SELECT a.EmpCode, c.Question, a.Answer, a.SubmittedOn FROM checklistanswer a JOIN checklist c ON c.ChecklistId = a.ChecklistId
WHERE a.UnitCode = @UnitCode AND date(a.SubmittedOn) BETWEEN @FromDate AND @ToDate ORDER BY a.rowid;

-- PROCEDURE [dbo].[Proc_ELVABEX_routePlan_tbl]
INSERT INTO routeplan VALUES (NULL, @RouteCode, @RouteName, @RouteType, @EmpCode, @UnitCode, @SequenceNo);
SELECT 'Route plan saved with Id ' || last_insert_rowid() AS "@Message";
-- PROCEDURE [dbo].[Get_ELVABEX_routeDetailById]
SELECT Id, RouteCode, RouteName, EmpCode, UnitCode, SequenceNo FROM routeplan WHERE Id = @Id;
-- PROCEDURE [dbo].[Proc_FillrouteNameInddl]
SELECT DISTINCT RouteCode, RouteName FROM routeplan WHERE RouteType = @Type ORDER BY RouteCode;
-- PROCEDURE [dbo].[Proc_FillroutewiseEmpNameInddl]
SELECT DISTINCT EmpCode, EmpName FROM routevisit WHERE RouteCode = @RouteCode ORDER BY EmpCode;
-- PROCEDURE [dbo].[Proc_ShowRouteVisitdataIngv]
SELECT * FROM routevisit WHERE @Id = 0 OR Id = @Id ORDER BY RouteCode, SequenceNo;
-- PROCEDURE [dbo].[Proc_RouteWiseEmpInddl]
SELECT * FROM routevisit WHERE RouteCode = @RouteCode ORDER BY EmpCode, SequenceNo;
-- PROCEDURE [dbo].[Proc_GetRouteVisitListRouteCandEmpCWiseIngv]
SELECT * FROM routevisit WHERE RouteCode = @RouteCode AND EmpCode = @EmpCode ORDER BY SequenceNo;

-- PROCEDURE [dbo].[Proc_ELVABEX_visitPlan_tbl]
INSERT INTO visitplan VALUES (NULL, @EmpCode, @UnitCode, @VisitDate);
SELECT 'Visit plan saved with Id ' || last_insert_rowid() AS "@Message";
-- PROCEDURE [dbo].[proc_CreatevisitPlan_Diversion]
INSERT INTO diversion (VisitPlanId, UnitCode, Reason) SELECT Id, @UnitCode, @Reason FROM visitplan WHERE Id = @VisitPlanId;
SELECT CASE WHEN changes() = 0 THEN 'Visit plan not found' ELSE 'Diversion saved' END AS "@Message";
-- PROCEDURE [dbo].[Proc_getDiverseRouteVisitIngv]
SELECT p.VisitDate, p.UnitCode AS PlannedUnitCode, d.UnitCode, d.Reason FROM diversion d JOIN visitplan p ON p.Id = d.VisitPlanId
WHERE p.EmpCode = @EmpCode AND p.VisitDate BETWEEN @FromDate AND @ToDate ORDER BY p.VisitDate;
-- PROCEDURE [dbo].[proc_GetvisitPlanDiversionDetails]
SELECT d.VisitPlanId, d.UnitCode, d.Reason FROM diversion d JOIN visitplan p ON p.Id = d.VisitPlanId WHERE p.EmpCode = @EmpCode ORDER BY d.Id;
-- PROCEDURE [dbo].[Proc_elvabex_final_GetNearestUnitForEmpCode]
SELECT u.UnitCode, u.UnitName FROM visitplan p JOIN unit u ON u.UnitCode = p.UnitCode JOIN latest t ON t.EmpCode = p.EmpCode
WHERE p.EmpCode = @EmpCode ORDER BY (u.Latitude - t.Latitude) * (u.Latitude - t.Latitude) + (u.Longitude - t.Longitude) * (u.Longitude - t.Longitude);
-- PROCEDURE [dbo].[Proc_GetElvabex_finalNew_GetNearestUnitForEmpCode_sam]
SELECT r.RouteCode, u.UnitCode, u.UnitName FROM routeplan r JOIN unit u ON u.UnitCode = r.UnitCode JOIN latest t ON t.EmpCode = r.EmpCode
WHERE r.EmpCode = @EmpCode ORDER BY (u.Latitude - t.Latitude) * (u.Latitude - t.Latitude) + (u.Longitude - t.Longitude) * (u.Longitude - t.Longitude);

-- PROCEDURE [dbo].Proc_ELVABEX_foSiteVisit_tbl
INSERT INTO sitevisit VALUES (NULL, @EmpCode, @UnitCode, @Latitude, @Longitude, @Remark, datetime('now'));
SELECT 'Site visit ' || last_insert_rowid() || ' saved' AS "@Message";
-- PROCEDURE [dbo].[Proc_ELVABEX_OBTEROBankSiteVisitePoints_tbl]
SELECT UnitCode, UnitName, Latitude, Longitude FROM unit WHERE CompanyCode = @CompanyCode AND ClientCode = @ClientCode ORDER BY UnitCode;
-- PROCEDURE [dbo].[Audit_Report_alex]
SELECT v.VisitId, e.EmpName, u.UnitName, v.Remark, v.VisitedOn FROM sitevisit v LEFT JOIN employee e ON e.EmpCode = v.EmpCode
LEFT JOIN unit u ON u.UnitCode = v.UnitCode WHERE v.VisitId = @VisitId;

-- PROCEDURE [dbo].Proc_ELVABEX_CreateLogInCred_TypeTbl
INSERT INTO credential SELECT value ->> 'UserName', value ->> 'UserPass', value ->> 'EmpCode' FROM json_each(@Json);
SELECT changes() || ' log-ins created' AS "@Message";
-- PROCEDURE [dbo].Proc_ELVABEX_GetCredDetailsData
SELECT c.UserName, c.EmpCode, e.EmpName FROM credential c LEFT JOIN employee e ON e.EmpCode = c.EmpCode WHERE c.UserName = @UserName AND c.UserPass = @UserPass;

-- PROCEDURE [dbo].[Proc_GetELVABEX_Menu_tbl]
SELECT MenuId, MenuName, Url FROM menu ORDER BY MenuId;
-- PROCEDURE [dbo].[Proc_SubmitIn_ELVABEX_MenuTbl]
INSERT INTO menu VALUES (NULL, @MenuName, @Url);
SELECT 'Menu saved' AS "@Message";
-- PROCEDURE [dbo].[proc_ELVABEX_GETROLE]
SELECT RoleId, RoleName FROM role ORDER BY RoleId;
-- PROCEDURE [dbo].[proc_ELVABEX_Master_AccessTypeTable]
SELECT AccessTypeId, AccessTypeName FROM accesstype ORDER BY AccessTypeId;

-- PROCEDURE [dbo].[GetPanicDataByState]
SELECT p.UnitCode, p.EmpCode, p.Remark, p.CreatedOn FROM panic p JOIN unit u ON u.UnitCode = p.UnitCode WHERE @StateId IS NULL OR u.StateId = @StateId ORDER BY p.Id;
-- PROCEDURE [dbo].[GetStateWiseCounts]
SELECT s.Id AS StateId, s.StateName, (SELECT count(*) FROM unit u WHERE u.StateId = s.Id) AS SiteCount,
  (SELECT count(*) FROM panic p JOIN unit u ON u.UnitCode = p.UnitCode WHERE u.StateId = s.Id) AS PanicCount
FROM state s WHERE @StateId IS NULL OR s.Id = @StateId ORDER BY s.Id;
-- PROCEDURE [dbo].[GetStateWiseSiteCount]
SELECT s.StateName, count(u.UnitCode) AS SiteCount FROM state s LEFT JOIN unit u ON u.StateId = s.Id
WHERE @StateId IS NULL OR s.Id = @StateId GROUP BY s.Id ORDER BY s.Id;
-- PROCEDURE [dbo].[GetStateWiseRPCount]
SELECT s.StateName, count(DISTINCT r.RouteCode) AS RPCount FROM state s LEFT JOIN unit u ON u.StateId = s.Id LEFT JOIN routeplan r ON r.UnitCode = u.UnitCode
WHERE @StateId IS NULL OR s.Id = @StateId GROUP BY s.Id ORDER BY s.Id;
-- PROCEDURE [dbo].[GetRPCountByState]
SELECT r.RouteCode, r.RouteName, r.EmpCode, r.UnitCode FROM routeplan r JOIN unit u ON u.UnitCode = r.UnitCode
WHERE @StateId IS NULL OR u.StateId = @StateId ORDER BY r.RouteCode, r.SequenceNo;
-- PROCEDURE [dbo].[GetUnitsByState]
SELECT UnitCode, UnitName, Latitude, Longitude FROM unit WHERE @StateId IS NULL OR StateId = @StateId ORDER BY UnitCode;
-- PROCEDURE [dbo].[GetChecklistObservationsCount]
SELECT a.Answer, count(*) AS ObservationCount FROM checklistanswer a JOIN unit u ON u.UnitCode = a.UnitCode WHERE (@StateId IS NULL OR u.StateId = @StateId)
AND date(a.SubmittedOn) BETWEEN coalesce(@FromDate, '0000') AND coalesce(@ToDate, '9999') GROUP BY a.Answer ORDER BY a.Answer;

-- PROCEDURE [dbo].[GetLatLonForMap]
SELECT EmpCode, Latitude, Longitude FROM latest WHERE @StateId IS NULL OR StateId = @StateId ORDER BY EmpCode;
-- PROCEDURE [dbo].[Get_onlineusers]
SELECT EmpCode, EmpName, Latitude, Longitude FROM latest WHERE Online AND (@StateId IS NULL OR StateId = @StateId) ORDER BY EmpCode;
-- PROCEDURE [dbo].[Get_offlineusers]
SELECT EmpCode, EmpName, TrackedOn FROM latest WHERE NOT Online ORDER BY EmpCode;
-- PROCEDURE [dbo].[Get_lowbatterydata]
SELECT EmpCode, EmpName, BatteryPercentage FROM latest WHERE BatteryPercentage < 20 ORDER BY EmpCode;
-- PROCEDURE [dbo].[GetRealTimePathForEmp]
SELECT Latitude, Longitude, TrackedOn FROM tracking WHERE EmpCode = @EmpCode AND date(TrackedOn) = date('now') ORDER BY TrackedOn, rowid;
-- PROCEDURE [dbo].[GetRealTimeRoutePath]
SELECT r.SequenceNo, r.UnitCode, u.Latitude, u.Longitude FROM routeplan r JOIN unit u ON u.UnitCode = r.UnitCode WHERE r.EmpCode = @EmpCode ORDER BY r.SequenceNo;
-- PROCEDURE [dbo].[GetLatestRealTimeTracking]
SELECT EmpCode, Latitude, Longitude, BatteryPercentage, TrackedOn FROM latest WHERE Online ORDER BY EmpCode;

-- PROCEDURE [dbo].[ELVABEX_GetClientsByRegionAndBranch]
SELECT ClientCode, ClientName, UnitCode, UnitName FROM unit WHERE RegionId = @RegionId AND (@BranchId IS NULL OR BranchCode = @BranchId) ORDER BY UnitCode;
-- PROCEDURE [dbo].[Proc_FillEmpNameInddl]
SELECT EmpCode, EmpName FROM employee ORDER BY EmpName;
-- PROCEDURE [dbo].[Proc_FillUnitNameInddl]
SELECT UnitCode, UnitName FROM unit ORDER BY UnitName;

-- PROCEDURE [dbo].[Proc_CheckCredential]
SELECT UserId, UserName, FullName, RoleId FROM users WHERE UserName = @UserName AND Password = @Password;
-- PROCEDURE [dbo].[Proc_ChangePassword]
UPDATE users SET Password = @NewPassword WHERE UserName = @UserName AND Password = @OldPassword;
SELECT CASE WHEN changes() = 0 THEN 'Old password does not match' ELSE 'Password changed' END AS "@Message";
-- PROCEDURE [dbo].[PROC_Update_User_AccessToken]
UPDATE users SET RefreshToken = @RefreshToken WHERE UserId = @UserId;
SELECT CASE WHEN changes() = 0 THEN 'User not found' ELSE 'Refresh token updated' END AS "@Message";
-- PROCEDURE [dbo].[USP_GET_UserDetails]
SELECT UserId, UserName, FullName, RoleId, RefreshToken FROM users WHERE @UserId = 0 OR UserId = @UserId ORDER BY UserId;
-- PROCEDURE [dbo].[Proc_SearchUser]
SELECT UserId, UserName, FullName, RoleId, RefreshToken FROM users
WHERE UserName LIKE '%' || coalesce(@UserName, '') || '%' AND (@RoleId = 0 OR RoleId = @RoleId) ORDER BY UserId;
