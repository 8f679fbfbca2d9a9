/*
 * Declares the asynchronous data-access contract for master records and field operations:
 * geographic and emergency-service masters, HRMS company and branch lookups, attendance punches,
 * live tracking, panic alerts, checklists, route and visit plans, menus, roles and map dashboard
 * counts. Every member returns a Task, so callers await each call, and the interface fixes no call
 * order and holds no state. Read methods mostly return an IEnumerable of a row model, while submit
 * methods return either the submitted model type or a message type nested inside it. The dashboard
 * methods take an optional state filter that defaults to null.
 */
using ELVABEX.Web.API.Models;
using ELVABEX.Web.API.Models.Model.MasterModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ELVABEX.Web.API.Repository.Contract
{
    /// <summary>
    /// Contains only signatures; each implementing class must supply every member, so adding a
    /// member here stops each implementation from compiling until it adds a matching method.
    /// </summary>
    public interface IMasterRepository
    {
        #region Region Country Master

        /// <summary>
        /// The reads for country, state, district, city, hospital, police station and fire station
        /// each take a single int id and return a sequence, so a caller gets an IEnumerable even
        /// when it asks for one record.
        /// </summary>
        Task<IEnumerable<CountryDetailsModel>> GetCountryDetails(int id);
        /// <summary>
        /// Each master submit takes and returns the same model type, so the result can carry values
        /// set on the way back, but the signature alone does not say which ones.
        /// </summary>
        Task<CountryDetailsModel> SubmitCountryDetails(CountryDetailsModel model);

        #endregion Region Country Master

        #region State Master

        Task<IEnumerable<StateDetailsModel>> GetStateDetails(int id);
        Task<StateDetailsModel> SubmitStateDetails(StateDetailsModel model);

        #endregion State Master

        #region District Master

        Task<IEnumerable<DistrictDetailsModel>> GetDistrictDetails(int id);
        Task<DistrictDetailsModel> SubmitDistrictDetails(DistrictDetailsModel model);

        #endregion District Master

        #region Region City Master

        Task<IEnumerable<CityDetailsModel>> GetCityDetails(int id);
        Task<CityDetailsModel> SubmitCityDetails(CityDetailsModel model);

        #endregion Region City Master

        #region Hospital Master

        Task<IEnumerable<HospitalDetailsModel>> GetHospitalDetails(int id);
        Task<HospitalDetailsModel> SubmitHospitalDetails(HospitalDetailsModel model);

        #endregion Hospital Master

        #region Police Station Master

        Task<IEnumerable<PoliceStationDetailsModel>> GetPoliceStationDetails(int id);
        /// <summary>
        /// The police and fire station submits drop the Details suffix used by the other masters
        /// and by the matching StoredProcedure fields, so a name search has to cover both
        /// spellings.
        /// </summary>
        Task<PoliceStationDetailsModel> SubmitPoliceStation(PoliceStationDetailsModel model);

        #endregion Police Station Master

        #region Fire Station Master

        Task<IEnumerable<FireStationDetailsModel>> GetFireStationDetails(int id);
        Task<FireStationDetailsModel> SubmitFireStation(FireStationDetailsModel model);

        #endregion Fire Station Master

        #region HRMS Cmp Wise Branch Master

        /// <summary>
        /// Takes the company identifier as a string, unlike the int ids of the master reads above.
        /// </summary>
        Task<IEnumerable<BranchMasterModel>> GetCmpWiseHRMS_BranchMaster(string id);

        #endregion HRMS Cmp Wise Branch Master

        #region fill Company

        Task<IEnumerable<CompanyMasterModel>> GetHRMS_CompanyMasterDetails();

        #endregion HRMS Company Master
        #region Designation Description
        /// <summary>
        /// The designation and department reads take their whole model as input rather than a key,
        /// and return a sequence of that same model type.
        /// </summary>
        Task<IEnumerable<DesignationModel>> GetDesignationDetails(DesignationModel model);
        #endregion
        #region Department Description
        Task<IEnumerable<DepartmentModel>> GetDepartmentDetails(DepartmentModel model);
        #endregion
        #region ELVABEX_punchInOut
        Task<ELVABEX_punchInOutModel> Submit_ELVABEX_punchInOut(ELVABEX_punchInOutModel model);
        #endregion

        #region ELVABEX_todayPunchInStatus
        Task<IEnumerable<ELVABEX_todayPunchInModel>> Get_ELVABEX_todayPunchInStatus(string empCode);
        #endregion

        #region ELVABEX_realTimeTracking
        /// <summary>
        /// Returns Task&lt;object&gt;, so the result has no compile-time shape; a caller must cast
        /// it or pass it on, for example to serialization, without knowing its members from this
        /// contract.
        /// </summary>
        Task<object> Submit_ELVABEX_realTimeTracking_tbl(ELVABEX_realTimeTrackingModel model);
        #endregion

        #region ELVABEX_PanicMaster
        Task<IEnumerable<PanicMaster_mtbl>> Get_ELVABEX_PanicMaster(string unitCode);
        #endregion

        #region ELVABEX_PostInMessagePanic
        /// <summary>
        /// The response type ELVABEX_postInMessagePanic is declared inside the request type
        /// ELVABEX_postInPanic.
        /// </summary>
        Task<ELVABEX_postInPanic.ELVABEX_postInMessagePanic> Submit_ELVABEX_postInPanicMaster(ELVABEX_postInPanic model);
        #endregion

        #region ELVABEX_ClientWiseChecklist
        Task<IEnumerable<checkListMasterModel>> GetELVABEX_getClientWiseChecklist(string unitCode);

        #endregion
        #region chek List Submitted or Not
        Task<IEnumerable<CheckListSubmitionitionModel >>CheckListSubmitionition(string empCode, string unitCode);
        #endregion

        #region ELVABEX_GetFillrouteNameInddl
        Task<IEnumerable<FillrouteNameInddlModel>> Get_routeNameInddl(int Type);
        #endregion

        #region ELVABEX_GetFillroutewiseEmpNameInddl
        Task<IEnumerable<FillroutewiseEmpNameInddlModel>> Get_routewiseEmpNameInddl(string routeCode);
        #endregion

        #region ELVABEX_Get_ShowRouteVisitdataIngv
        /// <summary>
        /// ShowRouteVisitdataIngvModel is also the row type of Get_RouteWiseEmpDetailsInddl and
        /// Get_RouteVisitListRouteCandEmpCWiseIngv, so a change to that model changes all three
        /// results.
        /// </summary>
        Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_ShowRouteVisitdataIngv(int Id);
        #endregion

        #region ELVABEX_visitPlan
        /// <summary>
        /// Returns a message type nested in ELVABEX_visitPlanModel and written as Outer.Inner; the
        /// diversion, site-visit and menu submits follow the same nested pattern.
        /// </summary>
        Task<ELVABEX_visitPlanModel.ELVABEX_visitPlanmessageModel> Submit_ELVABEX_visitPlan_tbl(ELVABEX_visitPlanModel model);
        #endregion

        #region ELVABEX_visitPlan_Diversion
        Task<visitPlan_DiversionModel.ELVABEX_visitPlanDiversionmessageModel> ELVABEX_visitPlan_Diversion_tbl(visitPlan_DiversionModel model);
        #endregion

        #region ELVABEX_getVisitDiverseRouteIngv
        /// <summary>
        /// Takes one model type as the query input and returns rows of a different model type.
        /// </summary>
        Task<IEnumerable<getDiverseVisitIngvModel>> ELVABEX_getVisitDiverseRouteIngv(DiverseVisitIngvModel model);
        #endregion

        #region ELVABEX_visitPlan_visitPlanDiversionDetails
        Task<IEnumerable<visitPlanDiversionDetailsModel>> Get_ELVABEX_visitPlanDiversionDetails(string empCode);
        #endregion

        #region Submit_ELVABEX_foSiteVisit_tbl
        Task<ELVABEX_foSiteVisitModel.ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisit_tbl(ELVABEX_foSiteVisitModel model);
        #endregion

        #region Submit_ELVABEX_routePlan_tbl
        Task<ELVABEX_routePlanModel> Submit_ELVABEX_routePlan_tbl(ELVABEX_routePlanModel model);
        #endregion

        #region Get_ELVABEX_routeDetailById
        Task<IEnumerable<Get_ELVABEX_routePlanModel>> Get_ELVABEX_routeDetailById(int id);
        #endregion


        #region ELVABEX_OBTEROBankSiteVisitePoints_tbl
        Task<IEnumerable<ELVABEX_OBTEROBankSiteVisitePointsModel>> Get_ELVABEX_OBTEROBankSiteVisitePoints(string fk_companyId, string clientCode);
        #endregion
        #region Submit_ELVABEX_foSiteVisitLst
        /// <summary>
        /// Takes a list of visits but returns a single message, of the same type as the
        /// single-visit Submit_ELVABEX_foSiteVisit_tbl.
        /// </summary>
        Task<ELVABEX_foSiteVisitModel.ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisitLst(List<ELVABEX_foSiteVisitModel> objRoot);
        #endregion
        #region ELVABEX_FoChecklist_SubOptionModel_Json
        /// <summary>
        /// This and the login-credential batch below both return
        /// ELVABEX_FoChecklist_SubOptionModel_Response, so a change to that type reaches both.
        /// </summary>
        Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_FoChecklist_Json(List<ELVABEX_FoChecklistModel> model);
        #endregion
        #region Submit_ELVABEX_CreateLogInCred_Json
        Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_CreateLogInCred_Json(List<ELVABEX_CreateLoginCredModel> model);
        #endregion
        #region ELVABEX_GetCredDetailsData
        /// <summary>
        /// Takes the user name and the password as two separate string parameters.
        /// </summary>
        Task<IEnumerable<ELVABEX_CredDetailsDataModel>> Get_ELVABEX_CredDetailsData(string userName, string userPass);
        #endregion

        #region GetELVABEX_Menu_tbl
        Task<IEnumerable<GetELVABEX_MenuModel>> GetELVABEX_Menu_tbl();
        #endregion
        #region SubmitIn_ELVABEX_MenuTbl
        Task<SubmitIn_ELVABEX_MenuModel.returnMessageIn_ELVABEX_MenuModel> SubmitIn_ELVABEX_MenuTbl(SubmitIn_ELVABEX_MenuModel model);
        #endregion
        #region GetELVABEX_GenerateChecklistReport
        Task<IEnumerable<GenerateChecklistRptModel>> GetELVABEX_GenerateChecklistReport(ChecklistParameterModel model);

        #endregion
        #region GET_ROLE_TBL
        Task<IEnumerable<ROLE_TBL>> GETROLE();

        #endregion

        #region ELVABEX_Master_AccessTypeTable
        Task<IEnumerable<ACCESS_TBL>> ELVABEX_Master_AccessTypeTable();
        #endregion

        #region GETPANICWISESTATE
        /// <summary>
        /// Defaults on interface parameters are filled in at the call site from the receiver's
        /// static type: a call through IMasterRepository with no argument passes null even if an
        /// implementing class declares another default, while a call through the class uses the
        /// class's default.
        /// </summary>
        Task<IEnumerable<PanicData>> GetPanicDataByStateAsync(string stateId=null);
        #endregion

        #region GetStateWiseCounts
        Task<IEnumerable<Statewisecounts>> Getstatewisecount(string stateId=null);

        #endregion

        #region GetSitesCounts
        Task<IEnumerable<Statewisesitescounts>> Getsitecountbystate(string stateId=null);

        #endregion

        #region GetRPCounts
        Task<IEnumerable<Statewiserpcounts>> Getrpcountbystate(string stateId=null);
        #endregion

        #region GetLATLON
        Task<IEnumerable<getlatlonformap>> GetLAT_LON_MAP(string stateId = null);
        #endregion

        #region rpdetails
        Task<IEnumerable<GetRPDetailsModel>> getrpdetails(string stateId=null);
        #endregion

        #region GetSitesDetails
        Task<IEnumerable<getsitesmodel>> Getsitesdetails(string stateId=null);
        #endregion
         
        #region GetChecklistObservations
        /// <summary>
        /// The date range is passed as two strings, each defaulting to null along with stateId; the
        /// signature fixes no date format, so the caller and the implementation have to agree on
        /// one.
        /// </summary>
        Task<IEnumerable<ChecklistObservationModel>> GetChecklistObservationscount(string stateId = null, string fromdate = null, string todate = null);
        #endregion

        #region userstatuson
        /// <summary>
        /// Only the online query takes a state filter; the offline and low-battery queries below
        /// take no arguments.
        /// </summary>
        Task<IEnumerable<Userstatusonline>> GetUserstatusonline(string stateId=null);
        #endregion

        #region userstatusoff
        Task<IEnumerable<Userstatusoffline>> Getuserstatusoffline();
        #endregion

        #region userstatuslow
        Task<IEnumerable<Userstatuslowbatter>> Getuserstatuslowbattery();

        #endregion     

        #region GetRELTIMEPATH
        /// <summary>
        /// Named arguments bind to the parameter names of the type used at the call, so through
        /// this interface they are empcode here and Empcode on the next method; C# names are
        /// case-sensitive, so empCode would not compile.
        /// </summary>
        Task<IEnumerable<RealTimePathModel>> Getrealtimepathstatusformap(string empcode=null);
        Task<IEnumerable<RouteSequence>> Getrealtimeroutepath(string Empcode = null);
        #endregion
        
        #region GetOnlinestatus
        Task<IEnumerable<RealTimeTrackingModel>> Getstatusonlineformap();

        #endregion

        #region CLIENTUNIT_REGIONWISE
        /// <summary>
        /// regionId is required while branchId is a nullable int defaulting to null, so a call may
        /// give only the region, as in ELVABEX_BRANCHREGIONCLIENT(5), which passes branchId as
        /// null.
        /// </summary>
        Task<IEnumerable<ELVABEX_ClientREGIONBRANCH>> ELVABEX_BRANCHREGIONCLIENT(int regionId, int? branchId=null);
        #endregion

        #region GetVisitPlanForEmpCode
        /// <summary>
        /// GetVisitPlanForEmpCode and GetVisitPlanRPEmpCodeWise both take an employee code string
        /// but return different row models.
        /// </summary>
        Task<IEnumerable<ELVABEX_FoRoutePlanList_Model>> GetVisitPlanForEmpCode(string empCode);

        #endregion

        #region GetVisitPlanRPEmpCodeWise
        Task<IEnumerable<SGMRPEmpCodeWiseModel>> GetVisitPlanRPEmpCodeWise(string empCode);
        #endregion
        #region EMPNAMEINDDL
        Task<IEnumerable<FillEmpNameInddlModel>> Get_EmpNameInddl();

        #endregion
        #region UNITNAMEINDDL
        Task<IEnumerable<FillUnitNameInddlModel>> Get_UnitNameInddl();
        #endregion

        #region GetRouteWiseEmp
        Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteWiseEmpDetailsInddl(string routeCode);
        #endregion

        #region GetRouteVisisSummaryIngv
        Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteVisitListRouteCandEmpCWiseIngv(string routeCode, string empCode);
        #endregion

        #region GetELVABEX_GetAuditReportDetails
        /// <summary>
        /// The using directives do not import Models.Model.ReportsModel, so the return type is
        /// partly qualified; C# resolves the leading Models by searching the enclosing namespaces
        /// outward from ELVABEX.Web.API.Repository.Contract until it reaches
        /// ELVABEX.Web.API.Models.
        /// </summary>
        Task<IEnumerable<Models.Model.ReportsModel.ProjectAuditData>> GetELVABEX_GetAuditReportDetails(string VISITID);
        #endregion
    }

}
