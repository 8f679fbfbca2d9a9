/*
 * Calls database stored procedures through Dapper and maps their result rows onto model classes.
 * Each public method packs its inputs with Parameters and passes them to Query for reads or to
 * Submit for saves. Submit adds an @Message output parameter, runs Query, then reads that message
 * back. Query opens a fresh connection per call, chosen by its elvabex flag, and disposes it once
 * the rows are read; on failure it logs the calling method's name and rethrows. Saves put the
 * message on the incoming model and return it, wrap it in a new response object, or return it
 * bare.
 */
using Dapper;
using ELVABEX.Web.API.Models.Model.MasterModel;
using ELVABEX.Web.API.Models.Model.ReportsModel;
using ELVABEX.Web.API.Repository.Constants;
using ELVABEX.Web.API.Repository.Contract;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;

namespace ELVABEX.Web.API.Repository.Implementation
{
    /// <summary>
    /// Declares no fields of its own; the _dbContext and _logger used below are inherited from
    /// BaseRepository.
    /// </summary>
    public class MasterRepository : BaseRepository, IMasterRepository
    {
        public MasterRepository(ELVABEXDbContext dbContext, ILogger<MasterRepository> logger) : base(dbContext, logger)
        {
        }

        private static DynamicParameters Parameters(params (string Name, object Value, DbType Type)[] inputs)
        {
            var parameters = new DynamicParameters();
            foreach (var input in inputs)
                parameters.Add(input.Name, input.Value, input.Type, ParameterDirection.Input);
            return parameters;
        }

        /// <summary>
        /// Runs one procedure on a connection of its own: the field-officer app's calls and the
        /// dashboards on CreateConnection_ELVABEX, the rest on CreateConnection.
        /// </summary>
        private async Task<IEnumerable<T>> Query<T>(string procedureName, DynamicParameters parameters, bool elvabex = false, [CallerMemberName] string method = null)
        {
            // Exceptions from both opening the connection and running the procedure are caught
            // here, so the log entry covers either failure.
            try
            {
                // The using block disposes the connection on success and on failure, so each call
                // gets and releases its own connection.
                using (IDbConnection connection = elvabex ? _dbContext.CreateConnection_ELVABEX() : _dbContext.CreateConnection())
                {
                    // CommandType.StoredProcedure makes procedureName the name of a procedure
                    // rather than SQL text; Dapper maps result columns to T's properties by name.
                    var lst = await connection.QueryAsync<T>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    // The rows are returned as a List, so callers can enumerate them repeatedly
                    // without the disposed connection.
                    return lst.ToList();
                }
            }
            catch (Exception ex)
            {
                // CallerMemberName fills method with the public method's name. Submit forwards its
                // own caller's name, so a failing SubmitCountryDetails logs as "Exception
                // MasterRepository.SubmitCountryDetails" rather than as Submit.
                _logger.LogError(ex, "Exception MasterRepository." + method);
                // throw; rethrows with the original stack trace, so the caller receives the
                // exception and no partial result.
                throw;
            }
        }

        /// <summary>
        /// Runs a saving procedure and returns what it reports through @Message.
        /// </summary>
        private async Task<string> Submit(string procedureName, DynamicParameters parameters, bool elvabex = false, [CallerMemberName] string method = null)
        {
            // The output parameter is added to the caller's own set, so callers leave @Message out
            // of their inputs; its size of 100 bounds the message text.
            parameters.Add("@Message", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
            // Any rows the procedure returns are discarded; only the output value is used.
            await Query<object>(procedureName, parameters, elvabex, method);
            // Output values are populated only after the command finishes, so this read must
            // follow the awaited Query.
            return parameters.Get<string>("@Message");
        }

        public Task<IEnumerable<CountryDetailsModel>> GetCountryDetails(int id) => Query<CountryDetailsModel>(StoredProcedure.GetCountryDetails, Parameters(("@Id", id, DbType.Int32)));

        public async Task<CountryDetailsModel> SubmitCountryDetails(CountryDetailsModel model)
        {
            // The procedure's message is written onto the incoming model, which is then returned;
            // the state, district, city, hospital, police station and fire station saves below
            // follow the same pattern.
            model.Message = await Submit(StoredProcedure.SubmitCountryDetails, Parameters(("@Id", model.Id, DbType.Int32), ("@CountryName", model.CountryName, DbType.String)));
            return model;
        }

        public Task<IEnumerable<StateDetailsModel>> GetStateDetails(int id) => Query<StateDetailsModel>(StoredProcedure.GetStateDetails, Parameters(("@Id", id, DbType.Int32)));

        public async Task<StateDetailsModel> SubmitStateDetails(StateDetailsModel model)
        {
            // Each level sends its parent key: a state sends CountryId, a district StateId, a city
            // DistrictId, and hospitals, police stations and fire stations CityId.
            model.Message = await Submit(StoredProcedure.SubmitStateDetails, Parameters(("@Id", model.Id, DbType.Int32), ("@CountryId", model.CountryId, DbType.Int32), ("@StateName", model.StateName, DbType.String)));
            return model;
        }

        public Task<IEnumerable<DistrictDetailsModel>> GetDistrictDetails(int id) => Query<DistrictDetailsModel>(StoredProcedure.GetDistrictDetails, Parameters(("@Id", id, DbType.Int32)));

        public async Task<DistrictDetailsModel> SubmitDistrictDetails(DistrictDetailsModel model)
        {
            model.Message = await Submit(StoredProcedure.SubmitDistrictDetails, Parameters(("@Id", model.Id, DbType.Int32), ("@StateId", model.StateId, DbType.Int32), ("@DistrictName", model.DistrictName, DbType.String)));
            return model;
        }

        public Task<IEnumerable<CityDetailsModel>> GetCityDetails(int id) => Query<CityDetailsModel>(StoredProcedure.GetCityDetails, Parameters(("@Id", id, DbType.Int32)));

        public async Task<CityDetailsModel> SubmitCityDetails(CityDetailsModel model)
        {
            model.Message = await Submit(StoredProcedure.SubmitCityDetails, Parameters(("@Id", model.Id, DbType.Int32), ("@DistrictId", model.DistrictId, DbType.Int32), ("@CityName", model.CityName, DbType.String)));
            return model;
        }

        public Task<IEnumerable<HospitalDetailsModel>> GetHospitalDetails(int id) => Query<HospitalDetailsModel>(StoredProcedure.GetHospitalDetails, Parameters(("@Id", id, DbType.Int32)));

        public async Task<HospitalDetailsModel> SubmitHospitalDetails(HospitalDetailsModel model)
        {
            // Hospital, police station and fire station saves each add a ContactNo string next to
            // the CityId parent key.
            model.Message = await Submit(StoredProcedure.SubmitHospitalDetails, Parameters(("@Id", model.Id, DbType.Int32), ("@CityId", model.CityId, DbType.Int32), ("@HospitalName", model.HospitalName, DbType.String), ("@ContactNo", model.ContactNo, DbType.String)));
            return model;
        }

        public Task<IEnumerable<PoliceStationDetailsModel>> GetPoliceStationDetails(int id) => Query<PoliceStationDetailsModel>(StoredProcedure.GetPoliceStationDetails, Parameters(("@Id", id, DbType.Int32)));

        public async Task<PoliceStationDetailsModel> SubmitPoliceStation(PoliceStationDetailsModel model)
        {
            model.Message = await Submit(StoredProcedure.SubmitPoliceStationDetails, Parameters(("@Id", model.Id, DbType.Int32), ("@CityId", model.CityId, DbType.Int32), ("@PoliceStationName", model.PoliceStationName, DbType.String), ("@ContactNo", model.ContactNo, DbType.String)));
            return model;
        }

        public Task<IEnumerable<FireStationDetailsModel>> GetFireStationDetails(int id) => Query<FireStationDetailsModel>(StoredProcedure.GetFireStationDetails, Parameters(("@Id", id, DbType.Int32)));

        public async Task<FireStationDetailsModel> SubmitFireStation(FireStationDetailsModel model)
        {
            model.Message = await Submit(StoredProcedure.SubmitFireStationDetails, Parameters(("@Id", model.Id, DbType.Int32), ("@CityId", model.CityId, DbType.Int32), ("@FireStationName", model.FireStationName, DbType.String), ("@ContactNo", model.ContactNo, DbType.String)));
            return model;
        }

        public Task<IEnumerable<BranchMasterModel>> GetCmpWiseHRMS_BranchMaster(string id) => Query<BranchMasterModel>(StoredProcedure.GetCmpWiseHRMS_BranchMasterDetails, Parameters(("@CompanyCode", id, DbType.String)));

        public Task<IEnumerable<CompanyMasterModel>> GetHRMS_CompanyMasterDetails() => Query<CompanyMasterModel>(StoredProcedure.GetHRMS_CompanyMasterDetails, Parameters());

        /// <summary>
        /// Only the model's Id is sent, here and in GetDepartmentDetails; the other fields of the
        /// passed model are not used.
        /// </summary>
        public Task<IEnumerable<DesignationModel>> GetDesignationDetails(DesignationModel model) => Query<DesignationModel>(StoredProcedure.GetDesignationDetails, Parameters(("@Id", model.Id, DbType.Int32)));

        public Task<IEnumerable<DepartmentModel>> GetDepartmentDetails(DepartmentModel model) => Query<DepartmentModel>(StoredProcedure.GetDepartmentDetails, Parameters(("@Id", model.Id, DbType.Int32)));

        public async Task<ELVABEX_punchInOutModel> Submit_ELVABEX_punchInOut(ELVABEX_punchInOutModel model)
        {
            // Passing true routes this save to CreateConnection_ELVABEX; the coordinates go as
            // Double, and the message is stored on the model.
            model.Message = await Submit(StoredProcedure.Submit_ELVABEX_punchInOut, Parameters(("@EmpCode", model.EmpCode, DbType.String), ("@PunchType", model.PunchType, DbType.String), ("@Latitude", model.Latitude, DbType.Double), ("@Longitude", model.Longitude, DbType.Double)), true);
            return model;
        }

        public Task<IEnumerable<ELVABEX_todayPunchInModel>> Get_ELVABEX_todayPunchInStatus(string empCode) => Query<ELVABEX_todayPunchInModel>(StoredProcedure.Get_ELVABEX_todayPunchInStatus, Parameters(("@EmpCode", empCode, DbType.String)), true);

        /// <summary>
        /// Unlike the other saves, this one returns the message string directly, typed as object,
        /// with no model around it.
        /// </summary>
        public async Task<object> Submit_ELVABEX_realTimeTracking_tbl(ELVABEX_realTimeTrackingModel model) => await Submit(StoredProcedure.Submit_ELVABEX_realTimeTracking_tbl, Parameters(("@EmpCode", model.EmpCode, DbType.String), ("@Latitude", model.Latitude, DbType.Double), ("@Longitude", model.Longitude, DbType.Double), ("@BatteryPercentage", model.BatteryPercentage, DbType.Int32)), true);

        public Task<IEnumerable<PanicMaster_mtbl>> Get_ELVABEX_PanicMaster(string unitCode) => Query<PanicMaster_mtbl>(StoredProcedure.Get_ELVABEX_PanicMaster, Parameters(("@UnitCode", unitCode, DbType.String)), true);

        /// <summary>
        /// Builds a new response object that holds only the message; the panic model passed in is
        /// not modified.
        /// </summary>
        public async Task<ELVABEX_postInPanic.ELVABEX_postInMessagePanic> Submit_ELVABEX_postInPanicMaster(ELVABEX_postInPanic model) => new ELVABEX_postInPanic.ELVABEX_postInMessagePanic { Message = await Submit(StoredProcedure.Submit_ELVABEX_postInPanicMaster, Parameters(("@EmpCode", model.EmpCode, DbType.String), ("@UnitCode", model.UnitCode, DbType.String), ("@Latitude", model.Latitude, DbType.Double), ("@Longitude", model.Longitude, DbType.Double), ("@Remark", model.Remark, DbType.String)), true) };

        public Task<IEnumerable<checkListMasterModel>> GetELVABEX_getClientWiseChecklist(string unitCode) => Query<checkListMasterModel>(StoredProcedure.GetELVABEX_getClientWiseChecklist, Parameters(("@UnitCode", unitCode, DbType.String)), true);

        /// <summary>
        /// Runs on the default connection, although the checklist read just above uses the ELVABEX
        /// connection.
        /// </summary>
        public Task<IEnumerable<CheckListSubmitionitionModel>> CheckListSubmitionition(string empCode, string unitCode) => Query<CheckListSubmitionitionModel>(StoredProcedure.CheckListSubmitionition, Parameters(("@EmpCode", empCode, DbType.String), ("@UnitCode", unitCode, DbType.String)));

        public Task<IEnumerable<FillrouteNameInddlModel>> Get_routeNameInddl(int Type) => Query<FillrouteNameInddlModel>(StoredProcedure.Get_routeNameInddl, Parameters(("@Type", Type, DbType.Int32)));

        public Task<IEnumerable<FillroutewiseEmpNameInddlModel>> Get_routewiseEmpNameInddl(string routeCode) => Query<FillroutewiseEmpNameInddlModel>(StoredProcedure.Get_routewiseEmpNameInddl, Parameters(("@RouteCode", routeCode, DbType.String)));

        public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_ShowRouteVisitdataIngv(int Id) => Query<ShowRouteVisitdataIngvModel>(StoredProcedure.Get_ShowRouteVisitdataIngv, Parameters(("@Id", Id, DbType.Int32)));

        /// <summary>
        /// VisitDate is declared to the database as a string parameter.
        /// </summary>
        public async Task<ELVABEX_visitPlanModel.ELVABEX_visitPlanmessageModel> Submit_ELVABEX_visitPlan_tbl(ELVABEX_visitPlanModel model) => new ELVABEX_visitPlanModel.ELVABEX_visitPlanmessageModel { Message = await Submit(StoredProcedure.Submit_ELVABEX_visitPlan_tbl, Parameters(("@EmpCode", model.EmpCode, DbType.String), ("@UnitCode", model.UnitCode, DbType.String), ("@VisitDate", model.VisitDate, DbType.String)), true) };

        /// <summary>
        /// Keys the diversion on the integer VisitPlanId and sends UnitCode and Reason with it.
        /// </summary>
        public async Task<visitPlan_DiversionModel.ELVABEX_visitPlanDiversionmessageModel> ELVABEX_visitPlan_Diversion_tbl(visitPlan_DiversionModel model) => new visitPlan_DiversionModel.ELVABEX_visitPlanDiversionmessageModel { Message = await Submit(StoredProcedure.ELVABEX_visitPlan_Diversion_tbl, Parameters(("@VisitPlanId", model.VisitPlanId, DbType.Int32), ("@UnitCode", model.UnitCode, DbType.String), ("@Reason", model.Reason, DbType.String)), true) };

        /// <summary>
        /// FromDate and ToDate are declared as string parameters, like VisitDate above, so the
        /// procedure receives them as text.
        /// </summary>
        public Task<IEnumerable<getDiverseVisitIngvModel>> ELVABEX_getVisitDiverseRouteIngv(DiverseVisitIngvModel model) => Query<getDiverseVisitIngvModel>(StoredProcedure.ELVABEX_getVisitDiverseRouteIngv, Parameters(("@EmpCode", model.EmpCode, DbType.String), ("@FromDate", model.FromDate, DbType.String), ("@ToDate", model.ToDate, DbType.String)), true);

        public Task<IEnumerable<visitPlanDiversionDetailsModel>> Get_ELVABEX_visitPlanDiversionDetails(string empCode) => Query<visitPlanDiversionDetailsModel>(StoredProcedure.Get_ELVABEX_visitPlanDiversionDetails, Parameters(("@EmpCode", empCode, DbType.String)), true);

        /// <summary>
        /// Saves one site visit per call; Submit_ELVABEX_foSiteVisitLst below calls this method for
        /// each entry in its list.
        /// </summary>
        public async Task<ELVABEX_foSiteVisitModel.ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisit_tbl(ELVABEX_foSiteVisitModel model) => new ELVABEX_foSiteVisitModel.ELVABEX_foSiteVisitMessageModel { Message = await Submit(StoredProcedure.Submit_ELVABEX_foSiteVisit_tbl, Parameters(("@EmpCode", model.EmpCode, DbType.String), ("@UnitCode", model.UnitCode, DbType.String), ("@Latitude", model.Latitude, DbType.Double), ("@Longitude", model.Longitude, DbType.Double), ("@Remark", model.Remark, DbType.String)), true) };

        public async Task<ELVABEX_routePlanModel> Submit_ELVABEX_routePlan_tbl(ELVABEX_routePlanModel model)
        {
            // RouteType and SequenceNo go as Int32, and the message is stored on the route model
            // that is returned.
            model.Message = await Submit(StoredProcedure.Submit_ELVABEX_routePlan_tbl, Parameters(("@RouteCode", model.RouteCode, DbType.String), ("@RouteName", model.RouteName, DbType.String), ("@RouteType", model.RouteType, DbType.Int32), ("@EmpCode", model.EmpCode, DbType.String), ("@UnitCode", model.UnitCode, DbType.String), ("@SequenceNo", model.SequenceNo, DbType.Int32)), true);
            return model;
        }

        public Task<IEnumerable<Get_ELVABEX_routePlanModel>> Get_ELVABEX_routeDetailById(int id) => Query<Get_ELVABEX_routePlanModel>(StoredProcedure.Get_ELVABEX_routeDetailById, Parameters(("@Id", id, DbType.Int32)), true);

        public Task<IEnumerable<ELVABEX_OBTEROBankSiteVisitePointsModel>> Get_ELVABEX_OBTEROBankSiteVisitePoints(string fk_companyId, string clientCode) => Query<ELVABEX_OBTEROBankSiteVisitePointsModel>(StoredProcedure.Get_ELVABEX_OBTEROBankSiteVisitePoints, Parameters(("@CompanyCode", fk_companyId, DbType.String), ("@ClientCode", clientCode, DbType.String)), true);

        public async Task<ELVABEX_foSiteVisitModel.ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisitLst(List<ELVABEX_foSiteVisitModel> objRoot)
        {
            // Stays null when the list is empty, so an empty list returns null rather than a
            // response object.
            ELVABEX_foSiteVisitModel.ELVABEX_foSiteVisitMessageModel result = null;
            // Visits are saved one at a time, each awaited on its own connection. If one throws,
            // the earlier calls have already run and the later ones are not attempted.
            foreach (var visit in objRoot)
                result = await Submit_ELVABEX_foSiteVisit_tbl(visit);
            // Only the last visit's message is returned: for three visits, three procedure calls
            // run and the result carries the third message.
            return result;
        }

        public async Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_FoChecklist_Json(List<ELVABEX_FoChecklistModel> model) => new ELVABEX_FoChecklist_SubOptionModel_Response { Message = await Submit(StoredProcedure.Submit_ELVABEX_FoChecklist_Json, Parameters(("@Json", JsonSerializer.Serialize(model), DbType.String)), true) };

        /// <summary>
        /// Uses the same single-call JSON shape as the checklist save, and reuses that save's
        /// response type for the message.
        /// </summary>
        public async Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_CreateLogInCred_Json(List<ELVABEX_CreateLoginCredModel> model) => new ELVABEX_FoChecklist_SubOptionModel_Response { Message = await Submit(StoredProcedure.Submit_ELVABEX_CreateLogInCred_Json, Parameters(("@Json", JsonSerializer.Serialize(model), DbType.String)), true) };

        /// <summary>
        /// Both values go as string inputs; whatever rows the procedure returns come back as a
        /// list, which may be empty.
        /// </summary>
        public Task<IEnumerable<ELVABEX_CredDetailsDataModel>> Get_ELVABEX_CredDetailsData(string userName, string userPass) => Query<ELVABEX_CredDetailsDataModel>(StoredProcedure.Get_ELVABEX_CredDetailsData, Parameters(("@UserName", userName, DbType.String), ("@UserPass", userPass, DbType.String)), true);

        /// <summary>
        /// Parameters() supplies an empty set because the menu read takes no inputs.
        /// </summary>
        public Task<IEnumerable<GetELVABEX_MenuModel>> GetELVABEX_Menu_tbl() => Query<GetELVABEX_MenuModel>(StoredProcedure.GetELVABEX_Menu_tbl, Parameters(), true);

        /// <summary>
        /// MenuName and Url are the only fields sent, and the result is a new message wrapper.
        /// </summary>
        public async Task<SubmitIn_ELVABEX_MenuModel.returnMessageIn_ELVABEX_MenuModel> SubmitIn_ELVABEX_MenuTbl(SubmitIn_ELVABEX_MenuModel model) => new SubmitIn_ELVABEX_MenuModel.returnMessageIn_ELVABEX_MenuModel { Message = await Submit(StoredProcedure.SubmitIn_ELVABEX_MenuTbl, Parameters(("@MenuName", model.MenuName, DbType.String), ("@Url", model.Url, DbType.String)), true) };

        /// <summary>
        /// Filters by unit and by a date range, with both dates sent as string parameters.
        /// </summary>
        public Task<IEnumerable<GenerateChecklistRptModel>> GetELVABEX_GenerateChecklistReport(ChecklistParameterModel model) => Query<GenerateChecklistRptModel>(StoredProcedure.GetELVABEX_GenerateChecklistReport, Parameters(("@UnitCode", model.UnitCode, DbType.String), ("@FromDate", model.FromDate, DbType.String), ("@ToDate", model.ToDate, DbType.String)), true);

        /// <summary>
        /// Roles come from the default connection, whereas the access-type table on the next line
        /// is read from the ELVABEX connection.
        /// </summary>
        public Task<IEnumerable<ROLE_TBL>> GETROLE() => Query<ROLE_TBL>(StoredProcedure.GETROLE, Parameters());

        public Task<IEnumerable<ACCESS_TBL>> ELVABEX_Master_AccessTypeTable() => Query<ACCESS_TBL>(StoredProcedure.ELVABEX_Master_AccessTypeTable, Parameters(), true);

        public Task<IEnumerable<PanicData>> GetPanicDataByStateAsync(string stateId = null) => Query<PanicData>(StoredProcedure.GetPanicDataByState, Parameters(("@StateId", stateId, DbType.String)), true);

        public Task<IEnumerable<Statewisecounts>> Getstatewisecount(string stateId = null) => Query<Statewisecounts>(StoredProcedure.Getstatewisecount, Parameters(("@StateId", stateId, DbType.String)), true);

        public Task<IEnumerable<Statewisesitescounts>> Getsitecountbystate(string stateId = null) => Query<Statewisesitescounts>(StoredProcedure.Getsitecountbystate, Parameters(("@StateId", stateId, DbType.String)), true);

        public Task<IEnumerable<Statewiserpcounts>> Getrpcountbystate(string stateId = null) => Query<Statewiserpcounts>(StoredProcedure.Getrpcountbystate, Parameters(("@StateId", stateId, DbType.String)), true);

        public Task<IEnumerable<getlatlonformap>> GetLAT_LON_MAP(string stateId = null) => Query<getlatlonformap>(StoredProcedure.GetLAT_LON_MAP, Parameters(("@StateId", stateId, DbType.String)), true);

        public Task<IEnumerable<GetRPDetailsModel>> getrpdetails(string stateId = null) => Query<GetRPDetailsModel>(StoredProcedure.getrpdetails, Parameters(("@StateId", stateId, DbType.String)), true);

        public Task<IEnumerable<getsitesmodel>> Getsitesdetails(string stateId = null) => Query<getsitesmodel>(StoredProcedure.Getsitesdetails, Parameters(("@StateId", stateId, DbType.String)), true);

        /// <summary>
        /// All three filters are optional, and any filter left null reaches the procedure as NULL.
        /// </summary>
        public Task<IEnumerable<ChecklistObservationModel>> GetChecklistObservationscount(string stateId = null, string fromdate = null, string todate = null) => Query<ChecklistObservationModel>(StoredProcedure.GetChecklistObservationscount, Parameters(("@StateId", stateId, DbType.String), ("@FromDate", fromdate, DbType.String), ("@ToDate", todate, DbType.String)), true);

        /// <summary>
        /// Calls StoredProcedure.Get_online; the offline and low-battery reads that follow take no
        /// filter at all.
        /// </summary>
        public Task<IEnumerable<Userstatusonline>> GetUserstatusonline(string stateId = null) => Query<Userstatusonline>(StoredProcedure.Get_online, Parameters(("@StateId", stateId, DbType.String)), true);

        public Task<IEnumerable<Userstatusoffline>> Getuserstatusoffline() => Query<Userstatusoffline>(StoredProcedure.Get_offline, Parameters(), true);

        public Task<IEnumerable<Userstatuslowbatter>> Getuserstatuslowbattery() => Query<Userstatuslowbatter>(StoredProcedure.Get_lowbattery, Parameters(), true);

        public Task<IEnumerable<RealTimePathModel>> Getrealtimepathstatusformap(string empcode = null) => Query<RealTimePathModel>(StoredProcedure.Getrealtimepathstatusformap, Parameters(("@EmpCode", empcode, DbType.String)), true);

        public Task<IEnumerable<RouteSequence>> Getrealtimeroutepath(string Empcode = null) => Query<RouteSequence>(StoredProcedure.Getrealtimeroutepath, Parameters(("@EmpCode", Empcode, DbType.String)), true);

        public Task<IEnumerable<RealTimeTrackingModel>> Getstatusonlineformap() => Query<RealTimeTrackingModel>(StoredProcedure.Getonlinestatusformap, Parameters(), true);

        public Task<IEnumerable<ELVABEX_ClientREGIONBRANCH>> ELVABEX_BRANCHREGIONCLIENT(int regionId, int? branchId = null) => Query<ELVABEX_ClientREGIONBRANCH>(StoredProcedure.ELVABEX_BRANCHREGIONCLIENT, Parameters(("@RegionId", regionId, DbType.Int32), ("@BranchId", branchId, DbType.Int32)), true);

        /// <summary>
        /// From here through the route-visit list, every read uses the default connection, not the
        /// ELVABEX one.
        /// </summary>
        public Task<IEnumerable<ELVABEX_FoRoutePlanList_Model>> GetVisitPlanForEmpCode(string empCode) => Query<ELVABEX_FoRoutePlanList_Model>(StoredProcedure.GetVisitPlanForEmpCode, Parameters(("@EmpCode", empCode, DbType.String)));

        public Task<IEnumerable<SGMRPEmpCodeWiseModel>> GetVisitPlanRPEmpCodeWise(string empCode) => Query<SGMRPEmpCodeWiseModel>(StoredProcedure.GetVisitPlanRPEmpCodeWise, Parameters(("@EmpCode", empCode, DbType.String)));

        public Task<IEnumerable<FillEmpNameInddlModel>> Get_EmpNameInddl() => Query<FillEmpNameInddlModel>(StoredProcedure.Get_EmpNameInddl, Parameters());

        public Task<IEnumerable<FillUnitNameInddlModel>> Get_UnitNameInddl() => Query<FillUnitNameInddlModel>(StoredProcedure.Get_UnitNameInddl, Parameters());

        /// <summary>
        /// Returns the same row model as Get_ShowRouteVisitdataIngv but filters by route code; the
        /// next read also takes EmpCode.
        /// </summary>
        public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteWiseEmpDetailsInddl(string routeCode) => Query<ShowRouteVisitdataIngvModel>(StoredProcedure.Get_RouteWiseEmpDetailsInddl, Parameters(("@RouteCode", routeCode, DbType.String)));

        public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteVisitListRouteCandEmpCWiseIngv(string routeCode, string empCode) => Query<ShowRouteVisitdataIngvModel>(StoredProcedure.Get_RouteVisitListRouteCandEmpCWiseIngv, Parameters(("@RouteCode", routeCode, DbType.String), ("@EmpCode", empCode, DbType.String)));

        public Task<IEnumerable<ProjectAuditData>> GetELVABEX_GetAuditReportDetails(string VISITID) => Query<ProjectAuditData>(StoredProcedure.Get_AuditDetails_Reports, Parameters(("@VisitId", VISITID, DbType.String)), true);
    }
}
