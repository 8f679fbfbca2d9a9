/*
 * Holds the names of SQL Server stored procedures as strings qualified with the dbo schema, one
 * public static field per operation, grouped by feature with two editor regions at the end. Each
 * field is a mutable static string, not a const or readonly field, so any code can reassign one at
 * runtime and every later read in the process sees the new value. Several fields hold the same
 * procedure name, so differently named fields can reach one database routine. Nothing here runs
 * SQL; the strings only name procedures.
 */
namespace ELVABEX.Web.API.Repository.Constants
{
    /// <summary>
    /// Static, so it cannot be instantiated and every member is reached through the type name; the
    /// field initializers have run by the time any field is first read.
    /// </summary>
    public static class StoredProcedure
    {
        /// <summary>
        /// ValidateUser and AuthenticateUsers both hold Proc_CheckCredential, so the two names
        /// reach one procedure; editing only one string makes them point at different routines.
        /// </summary>
        public static string ValidateUser = "[dbo].[Proc_CheckCredential]";
        public static string AuthenticateUsers = "[dbo].[Proc_CheckCredential]";
        /// <summary>
        /// The procedure part is upper-cased PROC_ here; SQL Server matches identifiers by the
        /// database collation, so the case matters only under a case-sensitive collation.
        /// </summary>
        public static string Update_User_AccessToken = "[dbo].[PROC_Update_User_AccessToken]";
        public static string GetUsersDetails = "[dbo].[USP_GET_UserDetails]";
        public static string GetCountryDetails = "[dbo].[proc_GetCountryDetails]";
        public static string SubmitCountryDetails = "[dbo].[Proc_SubmitCountry]";
        public static string GetStateDetails = "[dbo].[proc_GetStateDetails]";
        public static string SubmitStateDetails = "[dbo].[Proc_SubmitState]";
        public static string GetDistrictDetails = "[dbo].[proc_GetDistrictDetails]";
        public static string SubmitDistrictDetails = "[dbo].[Proc_SubmitDistrict]";
        public static string GetCityDetails = "[dbo].[proc_GetCityDetails]";
        public static string SubmitCityDetails = "[dbo].[Proc_SubmitCity]";
        public static string GetHospitalDetails = "[dbo].[proc_GetHospitalDetails]";
        public static string SubmitHospitalDetails = "[dbo].[Proc_SubmitHospital]";
        public static string GetPoliceStationDetails = "[dbo].[proc_GetPoliceStationDetails]";
        public static string SubmitPoliceStationDetails = "[dbo].[Proc_SubmitPoliceStation]";
        public static string GetFireStationDetails = "[dbo].[proc_GetFireStationDetails]";
        public static string SubmitFireStationDetails = "[dbo].[Proc_SubmitFireStation]";
        /// <summary>
        /// Holds the same procedure as GetCmpWiseBranchData in the deployment region,
        /// Proc_GetHRMS_BranchMaster; editing one field leaves the other on the old name.
        /// </summary>
        public static string GetCmpWiseHRMS_BranchMasterDetails = "[dbo].[Proc_GetHRMS_BranchMaster]";
        /// <summary>
        /// GetCompanyNameInddl and GetHRMSCompanyMstData further down name two other procedures, so
        /// the three company fields do not share a routine despite their similar names.
        /// </summary>
        public static string GetHRMS_CompanyMasterDetails = "[dbo].[Proc_GetHRMS_CompanyMaster]";
        public static string GetDesignationDetails = "[dbo].[PROC_M_DESIGNATION]";
        public static string GetDepartmentDetails = "[dbo].[PROC_M_DEPARTMENT]";
        public static string Submit_ELVABEX_punchInOut = "[dbo].[Proc_ELVABEX_punchInOut_tbl]";
        public static string Get_ELVABEX_todayPunchInStatus = "[dbo].[Proc_ELVABEX_getTodayPunchInStatus]";
        public static string Submit_ELVABEX_realTimeTracking_tbl = "[dbo].[Proc_ELVABEX_realTimeTracking_tbl]";
        public static string Get_ELVABEX_PanicMaster = "[dbo].[Proc_ELVABEX_getPanicMaster_tbl]";
        public static string Submit_ELVABEX_postInPanicMaster = "[dbo].[Proc_ELVABEX_postInPanicMaster_tbl]";
        public static string GetELVABEX_getClientWiseChecklist = "[dbo].[Proc_ELVABEX_getAllChecklistData]";
        /// <summary>
        /// The field name and the procedure name use different wording, so search by the procedure
        /// string when tracing where this routine is called.
        /// </summary>
        public static string CheckListSubmitionition = "[dbo].[Proc_CheckListSubmited]";
        public static string Get_ELVABEX_OBTEROBankSiteVisitePoints = "[dbo].[Proc_ELVABEX_OBTEROBankSiteVisitePoints_tbl]";
        /// <summary>
        /// Points at the same option-submission procedure as Submit_ELVABEX_FoChecklist_Option two
        /// lines down, not at a procedure with a Json suffix; both fields follow a rename of it.
        /// </summary>
        public static string Submit_ELVABEX_FoChecklist_Json = "[dbo].[Proc_ELVABEX_Fo_ChecklistOptionSubmission_tbl]";
        /// <summary>
        /// The procedure name has no Proc_ prefix, unlike its option and sub-option neighbours, so
        /// it cannot be inferred from the pattern of the lines around it.
        /// </summary>
        public static string Submit_ELVABEX_FoChecklist = "[dbo].[ELVABEX_Fo_ChecklistSubmission_tbl]";
        public static string Submit_ELVABEX_FoChecklist_Option = "[dbo].[Proc_ELVABEX_Fo_ChecklistOptionSubmission_tbl]";
        public static string Submit_ELVABEX_FoChecklist_SubOption = "[dbo].[Proc_ELVABEX_Fo_ChecklistSubOptionSubmission_tbl]";
        /// <summary>
        /// From here through Get_ELVABEX_CredDetailsData only the schema is bracketed. The bare
        /// procedure names resolve the same way while they stay plain identifiers without spaces or
        /// reserved words.
        /// </summary>
        public static string Submit_ELVABEX_foSiteVisit_tbl = "[dbo].Proc_ELVABEX_foSiteVisit_tbl";
        public static string Submit_ELVABEX_CreateLogInCred_Json = "[dbo].Proc_ELVABEX_CreateLogInCred_TypeTbl";
        public static string Get_ELVABEX_CredDetailsData = "[dbo].Proc_ELVABEX_GetCredDetailsData";
        /// <summary>
        /// Fully bracketed schema and procedure names resume here.
        /// </summary>
        public static string Submit_ELVABEX_routePlan_tbl = "[dbo].[Proc_ELVABEX_routePlan_tbl]";
        /// <summary>
        /// The field and the procedure share the name Get_ELVABEX_routeDetailById, with no Proc_
        /// prefix.
        /// </summary>
        public static string Get_ELVABEX_routeDetailById = "[dbo].[Get_ELVABEX_routeDetailById]";
        public static string Get_routeNameInddl = "[dbo].[Proc_FillrouteNameInddl]";
        public static string Get_EmpNameInddl = "[dbo].[Proc_FillEmpNameInddl]";
        public static string Get_UnitNameInddl = "[dbo].[Proc_FillUnitNameInddl]";
        public static string Get_routewiseEmpNameInddl = "[dbo].[Proc_FillroutewiseEmpNameInddl]";
        public static string Get_ShowRouteVisitdataIngv = "[dbo].[Proc_ShowRouteVisitdataIngv]";
        public static string Submit_ELVABEX_visitPlan_tbl = "[dbo].[Proc_ELVABEX_visitPlan_tbl]";
        public static string ELVABEX_visitPlan_Diversion_tbl = "[dbo].[proc_CreatevisitPlan_Diversion]";
        public static string ELVABEX_getVisitDiverseRouteIngv = "[dbo].[Proc_getDiverseRouteVisitIngv]";
        public static string Get_ELVABEX_visitPlanDiversionDetails = "[dbo].[proc_GetvisitPlanDiversionDetails]";
        public static string GetELVABEX_Menu_tbl = "[dbo].[Proc_GetELVABEX_Menu_tbl]";
        public static string SubmitIn_ELVABEX_MenuTbl = "[dbo].[Proc_SubmitIn_ELVABEX_MenuTbl]";
        public static string GetELVABEX_GenerateChecklistReport = "[dbo].[Proc_ELVABEX_GenerateChecklistReports]";
        /// <summary>
        /// These two fields name two different procedures, each containing
        /// GetNearestUnitForEmpCode, so changing one leaves the other untouched.
        /// </summary>
        public static string GetVisitPlanForEmpCode = "[dbo].[Proc_elvabex_final_GetNearestUnitForEmpCode]";
        public static string GetVisitPlanRPEmpCodeWise = "[dbo].[Proc_GetElvabex_finalNew_GetNearestUnitForEmpCode_sam]";
        public static string GETROLE = "[dbo].[proc_ELVABEX_GETROLE]";
        public static string ELVABEX_Master_AccessTypeTable = "[dbo].[proc_ELVABEX_Master_AccessTypeTable]";
        public static string ELVABEX_BRANCHREGIONCLIENT = "[dbo].[ELVABEX_GetClientsByRegionAndBranch]";
        /// <summary>
        /// From here through Getrealtimeroutepath the procedure names carry no Proc_ prefix and the
        /// field names do not mirror them, e.g. Getsitesdetails holds GetUnitsByState and
        /// getrpdetails holds GetRPCountByState.
        /// </summary>
        public static string Getsitesdetails = "[dbo].[GetUnitsByState]";
        public static string getrpdetails = "[dbo].[GetRPCountByState]";
        public static string Getonlinestatusformap = "[dbo].[GetLatestRealTimeTracking]";
        public static string Getrealtimepathstatusformap = "[dbo].[GetRealTimePathForEmp]";
        public static string Get_offline = "[dbo].[Get_offlineusers]";
        public static string Get_online = "[dbo].[Get_onlineusers]";
        public static string Get_lowbattery = "[dbo].[Get_lowbatterydata]";
        public static string Get_RouteWiseEmpDetailsInddl = "[dbo].[Proc_RouteWiseEmpInddl]";
        public static string Get_RouteVisitListRouteCandEmpCWiseIngv = "[dbo].[Proc_GetRouteVisitListRouteCandEmpCWiseIngv]";
        /// <summary>
        /// ChangePassword and SearchUser match two IUserRepository method names by name only;
        /// nothing in these files links a field to a method.
        /// </summary>
        public static string ChangePassword = "[dbo].[Proc_ChangePassword]";
        public static string SearchUser = "[dbo].[Proc_SearchUser]";
        public static string GetPanicDataByState = "[dbo].[GetPanicDataByState]";
        public static string Getstatewisecount = "[dbo].[GetStateWiseCounts]";
        public static string Getsitecountbystate = "[dbo].[GetStateWiseSiteCount]";
        public static string Getrpcountbystate = "[dbo].[GetStateWiseRPCount]";
        public static string GetLAT_LON_MAP = "[dbo].[GetLatLonForMap]";
        public static string GetChecklistObservationscount = "[dbo].[GetChecklistObservationsCount]";
        public static string Getrealtimeroutepath = "[dbo].[GetRealTimeRoutePath]";

        #region Deployment Master Module
        /// <summary>
        /// Everything from here to the end of the class sits inside the Deployment Master Module
        /// region, including the nested Audit Report region; regions only fold code in the editor
        /// and do not change the compiled class.
        /// </summary>
        public static string GetDepartmentDetailsInddl = "[dbo].[Proc_ShowDepartmentInddl]";
        public static string GetDutyHoursDetailsInddl = "[dbo].[Proc_ShowDutyHoursInddl]";
        public static string GetDeploymentDays = "[dbo].[Proc_ShowDeploymentDaysInddl]";
        public static string GetBDPersonNameInddl = "[dbo].[Proc_ShowBDPersonInddl]";
        public static string GetBillingTypeInddl = "[dbo].[Proc_ShowBillingTypeInddl]";
        /// <summary>
        /// These three lookups name the Hrms company, branch and designation procedures, which are
        /// separate from the company, branch and designation procedures named near the top of the
        /// class.
        /// </summary>
        public static string GetCompanyNameInddl = "[dbo].[Proc_GetHrmsCompanyMaster]";
        public static string GetBranchNameInddl = "[dbo].[Proc_GetHrmsBranchMaster]";
        public static string GetDesignationInddl = "[dbo].[Proc_GetDesignationMaster]";
        public static string SaveInDeploymentPlanTemplate = "[dbo].[Proc_SaveDeploymentPlanTemplate]";
        public static string GetDeploymentPlanTemplateDataINgv = "[dbo].[Pror_ShowDeploymentPlanTemplateINgv]";
        public static string RptShowDeploymentData = "[dbo].[Proc_ShowDeploymentDataInExcel_Updated]";
        public static string GetClientUnitnameCompanyBranchWise = "[dbo].[Proc_DeploymentShowCompanyBranchWiseDetails]";
        public static string GetShowUnitWiseDeploymentDetailsData = "[dbo].[Proc_ShowUnitWiseDeploymentData]";
        public static string GetUnitCodeWiseWithDrowData = "[dbo].[Proc_HRMS_DATAForUnitSelectWithdrow]";
        public static string WithdrawlDeploymentPlanTemplate = "[dbo].[Proc_SaveInWithdrawlDeploymentPlanTemplate]";
        public static string RptShowDateWiseWithdrawlDeployment = "[dbo].[Proc_DateWiseWithdrawlDeploymentPlanTemplate]";
        public static string GetTicketDetailsDataOnFieldOfficerApp = "[dbo].[Proc_UnitWiseTicketDetails]";
        public static string FieldOfficerUpdateTicket = "[dbo].[Proc_TicketClosedByAndroidApplication]";
        public static string GetHRMSCompanyMstData = "[dbo].[Proc_GetHRMSCompanyMasterData]";
        public static string GetCurrentStatusMastData = "[dbo].[Proc_GetCurrentStatusMasterData]";
        public static string GetServiceMstData = "[dbo].[Proc_GetServiceMasterData]";
        public static string GetRegionMstData = "[dbo].[Proc_GetRegionMasterData]";
        public static string GetPriceStatusMstData = "[dbo].[Proc_GetPriceStatusMasterData]";
        public static string SaveBDPersonNameIntlb = "[dbo].[Proc_SaveBdPersonNameIntlb]";
        public static string GetBDPersonMstData = "[dbo].[Proc_GetBDPersonMasterData]";
        public static string GetBillingTypeMstData = "[dbo].[Proc_GetBillingTypeMasterData]";
        public static string GetStateMstData = "[dbo].[Proc_GetStateMasterData]";
        public static string GetWageTypeMstData = "[dbo].[Proc_GetWageTypeMasterData]";
        public static string GetHRMSBranchMstData = "[dbo].[Proc_GetHRMSBranchMasterData]";
        public static string GetCommentMasterData = "[dbo].[Proc_GetCommentMasterData]";
        /// <summary>
        /// The client-unit fields name three separate procedures: this one,
        /// Proc_DeploymentShowCompanyBranchWiseDetails for GetClientUnitnameCompanyBranchWise, and
        /// the _Client variant for GetCmpBranchWiseClientData.
        /// </summary>
        public static string ShowCompanyBranchWiseClientUnitDetails = "[dbo].[Proc_DeploymentShowCompanyBranchWiseClientUnitDetails]";
        public static string ShowPriceRevisionMasterDataingv = "[dbo].[Show_PriceRevisionMasterDataingv]";
        public static string SaveInPriceRevisionMastertlb = "[dbo].[Proc_SaveInPriceRevisionMastertlb]";
        public static string GetCmpBranchWiseClientData = "[dbo].[Proc_DeploymentShowCompanyBranchWiseClientUnitDetails_Client]";
        /// <summary>
        /// Same procedure as GetCmpWiseHRMS_BranchMasterDetails near the top of the class.
        /// </summary>
        public static string GetCmpWiseBranchData = "[dbo].[Proc_GetHRMS_BranchMaster]";
        public static string GetReviesedDeginationData = "[dbo].[Proc_SAL_Reviesed_Degination_Mst]";
        public static string GetBaseMasterData = "[dbo].[Proc_GetClientRateBaseMstList]";        
        public static string SaveClientRateDataIntlb = "[dbo].[Proc_SaveClientRateMastertlb]";
        public static string ShowClientRateMasterDataIngv = "[dbo].[Proc_ShowClientRateMasterDataIngv]";

        #region Audit Report
        /// <summary>
        /// Audit Report is nested in Deployment Master Module, so the two #endregion lines below
        /// close the inner region first and the outer one second.
        /// </summary>
        public static string Get_AuditDetails_Reports = "[dbo].[Audit_Report_alex]";
        #endregion
        #endregion
    }

}
