/*
 * Wraps a set of stored procedures on the deployment database behind async methods that all follow
 * one Dapper pattern. Each method reads a procedure name from the StoredProcedure constants, fills
 * a DynamicParameters bag from its arguments or model properties, opens a connection from the
 * shared db context, runs the procedure, and closes the connection when its using block ends.
 * Lookup and report methods return the mapped rows as a list. Save, withdraw and ticket-update
 * methods discard any returned rows and copy an output parameter named @Message back onto the
 * model they were given, then return that model. Every method logs a failure through the inherited
 * logger and rethrows it, so callers still receive the original exception.
 */
using Dapper;
using Microsoft.Extensions.Logging;
using ELVABEX.Web.API.Repository.Constants;
using ELVABEX.Web.API.Repository.Implementation;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELVABEX.Web.API.Models.DeployMentModel.DeployModel;
using ELVABEX.Web.API.Repository.DeploymentContract;


namespace ELVABEX.Web.API.Repository.DeploymentImplementation
{
    /// <summary>
    /// Repository over the deployment connection; the methods keep no state of their own between
    /// calls, so one instance can serve calls in any order.
    /// </summary>
    public class DeploymentMAsterRepository : BaseRepository, IDeploymentMasterRepository
    {
        /// <summary>
        /// Hands the context and logger to the base class, which exposes them as the _dbContext and
        /// _logger members every method below relies on.
        /// </summary>
        public DeploymentMAsterRepository(ELVABEXDbContext dbContext, ILogger<MasterRepository> logger) : base(dbContext, logger)
        {
        }

        /// <summary>
        /// Returns all department rows from the lookup procedure; no filter is sent, and an empty
        /// result set comes back as an empty list rather than null.
        /// </summary>
        public async Task<IEnumerable<DepartmentModels>> GetDepartmentDetails()
        {
            try
            {
                string procedureName = StoredProcedure.GetDepartmentDetailsInddl;
                // An empty parameter bag is still passed so the call has the same shape as the
                // methods that do send inputs.
                var parameters = new DynamicParameters();
                // A fresh connection is created per call and disposed when the block exits,
                // whether the query returns or throws; the await completes inside the block, so
                // the connection outlives the query.
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var Departmentlst = await connection.QueryAsync<DepartmentModels>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    // With Dapper's default buffered query the rows are already read before the
                    // connection closes; ToList hands the caller a concrete list.
                    return Departmentlst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception DeploymentMAsterRepository.GetDepartmentDetails");
                // A bare throw keeps the original stack trace after logging, so the exception
                // reaches the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Same pattern as the department lookup, mapping duty-hour rows with no inputs; the result
        /// is a complete list or an exception, never a partial result.
        /// </summary>
        public async Task<IEnumerable<DutyHoursModel>> GetDutyHoursDetailsInddl()
        {
            try
            {
                string procedureName = StoredProcedure.GetDutyHoursDetailsInddl;
                var parameters = new DynamicParameters();
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var DutyHourslst = await connection.QueryAsync<DutyHoursModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return DutyHourslst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.GetDutyHoursDetailsInddl");
                throw;
            }
        }
        /// <summary>
        /// Returns the deployment-day rows with no inputs, following the same open, query,
        /// materialize and dispose sequence.
        /// </summary>
        public async Task<IEnumerable<DeployDaysModel>> GetDeploymentDays()
        {
            try
            {
                string procedureName = StoredProcedure.GetDeploymentDays;
                var parameters = new DynamicParameters();
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var DeployDayslst = await connection.QueryAsync<DeployDaysModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return DeployDayslst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.GetDeploymentDays");
                throw;
            }
        }

        /// <summary>
        /// Sends a single name to the save procedure and returns the same model instance with
        /// Message filled from the procedure's output; any rows the procedure selects are
        /// discarded.
        /// </summary>
        public async Task<SaveBDPersonModel> SaveBDPersonNameIntlb(SaveBDPersonModel model)
        {

            try
            {
                string procedureName = StoredProcedure.SaveBDPersonNameIntlb;
                var parameters = new DynamicParameters();
                // The name goes in as a string; the model must not be null, since its properties
                // are read before any database work starts.
                parameters.Add("@BDPersonName", model.BDPersonName, DbType.String, ParameterDirection.Input);
                // An output parameter needs an explicit size; 100 characters is the most of the
                // procedure's message that can come back.
                parameters.Add("@Message", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    // The query is used here only to execute the procedure; its mapped rows are
                    // thrown away and only the output parameter matters.
                    await connection.QueryAsync<SaveBDPersonModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    // This read must stay after the awaited call, because Dapper fills output
                    // values only once the command has run; reading earlier throws.
                    model.Message = parameters.Get<string>("@Message");
                    // Returns the caller's own model object, now carrying the message, rather than
                    // a new instance.
                    return await Task.Run(() =>
                    {
                        return model;
                    });
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.SaveInDeploymentPlanTemplate");
                throw;
            }
        }

        /// <summary>
        /// Returns deployment detail rows for one unit, the id argument being sent as the unit code
        /// filter.
        /// </summary>
        public async Task<IEnumerable<UnitWiseDeploymentDetailsDataModel>> GetShowUnitWiseDeploymentDetailsData(string id)
        {
            try
            {
                string procedureName = StoredProcedure.GetShowUnitWiseDeploymentDetailsData;
                var parameters = new DynamicParameters();
                // The id is passed through as a string with no checks, so any filtering or
                // empty-input handling is left to the procedure.
                parameters.Add("@UnitCode", id, DbType.String, ParameterDirection.Input);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var UnitWiseDeploymentlst = await connection.QueryAsync<UnitWiseDeploymentDetailsDataModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return UnitWiseDeploymentlst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.BDPersonNamelst");
                throw;
            }
        }
        /// <summary>
        /// Returns the list of person-name rows for a dropdown, with no filter sent.
        /// </summary>
        public async Task<IEnumerable<BDPersonModel>> GetBDPersonNameInddl()
        {
            try
            {
                string procedureName = StoredProcedure.GetBDPersonNameInddl;
                var parameters = new DynamicParameters();
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var BDPersonNamelst = await connection.QueryAsync<BDPersonModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return BDPersonNamelst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.BDPersonNamelst");
                throw;
            }
        }
        /// <summary>
        /// Returns the billing-type rows with no inputs, using the same connection-per-call
        /// pattern.
        /// </summary>
        public async Task<IEnumerable<BillingTypeModel>> GetBillingTypeInddl()
        {
            try
            {
                string procedureName = StoredProcedure.GetBillingTypeInddl;
                var parameters = new DynamicParameters();
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var BillingTypelst = await connection.QueryAsync<BillingTypeModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return BillingTypelst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.BillingTypelst");
                throw;
            }
        }
        /// <summary>
        /// Returns all company rows; a company code from these rows is what the branch lookup below
        /// expects as its id.
        /// </summary>
        public async Task<IEnumerable<CompanyModel>> GetCompanyNameInddl()
        {
            try
            {
                string procedureName = StoredProcedure.GetCompanyNameInddl;
                var parameters = new DynamicParameters();
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var CompanyMstlst = await connection.QueryAsync<CompanyModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return CompanyMstlst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.CompanyMstlst");
                throw;
            }
        }
        public async Task<IEnumerable<BranchModel>> GetBranchNameInddl(string id)
        {
            try
            {
                string procedureName = StoredProcedure.GetBranchNameInddl;
                var parameters = new DynamicParameters();
                // The company code is sent as a string exactly as received.
                parameters.Add("@CompanyCode", id, DbType.String, ParameterDirection.Input);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var BranchMstlst = await connection.QueryAsync<BranchModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return BranchMstlst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.BranchMstlst");
                throw;
            }
        }
        /// <summary>
        /// Returns designation rows with no inputs.
        /// </summary>
        public async Task<IEnumerable<DesignationModels>> GetDesignationInddl()
        {
            try
            {
                string procedureName = StoredProcedure.GetDesignationInddl;
                var parameters = new DynamicParameters();
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var Desiglst = await connection.QueryAsync<DesignationModels>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return Desiglst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.Desiglst");
                throw;
            }
        }

        /// <summary>
        /// Saves one deployment plan entry by mapping the model's properties onto the procedure's
        /// inputs and returns the same model with the procedure's message attached.
        /// </summary>
        public async Task<SaveInDeploymentPlanTemplateModel> SaveInDeploymentPlanTemplate(SaveInDeploymentPlanTemplateModel model)
        {

            try
            {
                string procedureName = StoredProcedure.SaveInDeploymentPlanTemplate;
                var parameters = new DynamicParameters();
                // Month travels as a string while Year is an Int32; the procedure's parameter
                // types must accept these, so changing a model property type needs a matching
                // change here.
                parameters.Add("@Month", model.Month, DbType.String, ParameterDirection.Input);
                parameters.Add("@Year", model.Year, DbType.Int32, ParameterDirection.Input);
                parameters.Add("@CompanyCode", model.CompanyCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@CompanyName", model.CompanyName, DbType.String, ParameterDirection.Input);
                parameters.Add("@ClientBranchCode", model.ClientBranchCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@ClientBranchName", model.ClientBranchName, DbType.String, ParameterDirection.Input);
                parameters.Add("@NatureOfClientName", model.NatureOfClientName, DbType.String, ParameterDirection.Input);
                parameters.Add("@Client", model.Client, DbType.String, ParameterDirection.Input);
                parameters.Add("@DepartmentName", model.DepartmentName, DbType.String, ParameterDirection.Input);
                parameters.Add("@GOMApproved", model.GOMApproved, DbType.String, ParameterDirection.Input);
                parameters.Add("@PosApproved", model.PosApproved, DbType.String, ParameterDirection.Input);
                parameters.Add("@BDPersonName", model.BDPersonName, DbType.String, ParameterDirection.Input);
                // The deployment date goes as a DateTime, unlike the report methods below, which
                // send their date bounds as strings.
                parameters.Add("@DeploymentDate", model.DeploymentDate, DbType.DateTime, ParameterDirection.Input);
                // TotalStrength, DutyHours, MonthlyDeployedInDays and DeployedStrength are the
                // integer inputs of this procedure; all others go as strings.
                parameters.Add("@TotalStrength", model.TotalStrength, DbType.Int32, ParameterDirection.Input);
                parameters.Add("@DutyHours", model.DutyHours, DbType.Int32, ParameterDirection.Input);
                parameters.Add("@MonthlyDeployedInDays", model.MonthlyDeployedInDays, DbType.Int32, ParameterDirection.Input);
                parameters.Add("@RatesApprovedByBilling", model.RatesApprovedByBilling, DbType.String, ParameterDirection.Input);
                parameters.Add("@BillingTypeName", model.BillingTypeName, DbType.String, ParameterDirection.Input);
                parameters.Add("@Remark", model.Remark, DbType.String, ParameterDirection.Input);
                parameters.Add("@DocURL", model.DocURL, DbType.String, ParameterDirection.Input);
                parameters.Add("@DeployedBranch", model.DocURL, DbType.String, ParameterDirection.Input);
                parameters.Add("@DeployedBranch", model.DeployedBranch, DbType.String, ParameterDirection.Input);
                parameters.Add("@DeployedDesignation", model.DeployedDesignation, DbType.String, ParameterDirection.Input);
                parameters.Add("@DeployedStrength", model.DeployedStrength, DbType.Int32, ParameterDirection.Input);
                parameters.Add("@CreatedBy", model.CreatedBy, DbType.String, ParameterDirection.Input);
                parameters.Add("@WagesStructrual", model.WagesStructrual, DbType.String, ParameterDirection.Input);
                parameters.Add("@IndustryType", model.IndustryType, DbType.String, ParameterDirection.Input);
                parameters.Add("@LeadClosedBy", model.LeadClosedBy, DbType.String, ParameterDirection.Input);
                parameters.Add("@TakingOverFromAgency", model.TakingOverFromAgency, DbType.String, ParameterDirection.Input);
                parameters.Add("@UnitCode", model.UnitCode, DbType.String, ParameterDirection.Input);
                parameters.Add("UnitName", model.UnitName, DbType.String, ParameterDirection.Input);
                // Same 100-character output message as the other save methods; it is read only
                // after the procedure has run.
                parameters.Add("@Message", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    // Executes the save; returned rows are ignored and success or failure text
                    // comes back through @Message.
                    await connection.QueryAsync<SaveInDeploymentPlanTemplateModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    // The message is copied onto the incoming model so the caller gets its own
                    // data back plus the procedure's reply.
                    model.Message = parameters.Get<string>("@Message");
                    return await Task.Run(() =>
                    {
                        return model;
                    });
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.SaveInDeploymentPlanTemplate");
                throw;
            }
        }

        /// <summary>
        /// Returns all deployment plan rows for a grid; no filter is sent, so the procedure decides
        /// which rows are included.
        /// </summary>
        public async Task<IEnumerable<GetDeploymentPlanDataINgvModel>> GetDeploymentPlanTemplateDataINgv()
        {
            try
            {
                string procedureName = StoredProcedure.GetDeploymentPlanTemplateDataINgv;
                var parameters = new DynamicParameters();
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var DeploymentPlanlst = await connection.QueryAsync<GetDeploymentPlanDataINgvModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return DeploymentPlanlst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.GetDeploymentPlanTemplateDataINgv");
                throw;
            }
        }

        /// <summary>
        /// Records a withdrawal by sending twenty model properties as inputs and returns the same
        /// model with the procedure's message in Message.
        /// </summary>
        public async Task<WithdrawlDeploymentModel> WithdrawlDeploymentPlanTemplate(WithdrawlDeploymentModel model)
        {

            try
            {
                string procedureName = StoredProcedure.WithdrawlDeploymentPlanTemplate;
                var parameters = new DynamicParameters();
                // As in the save method, Month is sent as text and Year as an integer.
                parameters.Add("@Month", model.Month, DbType.String, ParameterDirection.Input);
                parameters.Add("@Year", model.Year, DbType.Int32, ParameterDirection.Input);
                parameters.Add("@CompanyCode", model.CompanyCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@CompanyName", model.CompanyName, DbType.String, ParameterDirection.Input);
                parameters.Add("@BranchCode", model.BranchCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@BranchName", model.BranchName, DbType.String, ParameterDirection.Input);
                parameters.Add("@ClientCode", model.ClientCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@ClientName", model.ClientName, DbType.String, ParameterDirection.Input);
                parameters.Add("@UnitCode", model.UnitCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@UnitName", model.UnitName, DbType.String, ParameterDirection.Input);
                parameters.Add("@WithDrawType", model.WithDrawType, DbType.String, ParameterDirection.Input);
                // The withdrawal date is sent as a DateTime, so the model's value reaches the
                // procedure as a date rather than formatted text.
                parameters.Add("@WithDrawDate", model.WithDrawDate, DbType.DateTime, ParameterDirection.Input);
                parameters.Add("@HandlingOverAgency", model.HandlingOverAgency, DbType.String, ParameterDirection.Input);
                parameters.Add("@ReasonForWithdrawl", model.ReasonForWithdrawl, DbType.String, ParameterDirection.Input);
                parameters.Add("@WithdrawlBranch", model.WithdrawlBranch, DbType.String, ParameterDirection.Input);
                parameters.Add("@DesiCode", model.DesiCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@WithdrawlDesignation", model.WithdrawlDesignation, DbType.String, ParameterDirection.Input);
                // Strength is the only integer input besides Year; every other field is sent as a
                // string.
                parameters.Add("@Strength", model.Strength, DbType.Int32, ParameterDirection.Input);
                parameters.Add("@Remarks", model.Remarks, DbType.String, ParameterDirection.Input);
                parameters.Add("@CreatedBy", model.CreatedBy, DbType.String, ParameterDirection.Input);
                // Output message capped at 100 characters, read back after execution.
                parameters.Add("@Message", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    // Executes the withdrawal; any selected rows are discarded.
                    await connection.QueryAsync<WithdrawlDeploymentModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    // The value has to be read after the await, once Dapper has copied output
                    // values back into the parameter bag.
                    model.Message = parameters.Get<string>("@Message");
                    return await Task.Run(() =>
                    {
                        return model;
                    });
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.WithdrawlDeploymentPlanTemplate");
                throw;
            }
        }

        /// <summary>
        /// Report query in which the same model type serves both as filter and as row type; only
        /// Type, FromDate and ToDate are read from the argument.
        /// </summary>
        public async Task<IEnumerable<RptShowDeploymentDataModel>> RptShowDeploymentData(RptShowDeploymentDataModel model)
        {
            try
            {
                string procedureName = StoredProcedure.RptShowDeploymentData;
                var parameters = new DynamicParameters();
                parameters.Add("@Type", model.Type, DbType.String, ParameterDirection.Input);
                // Both date bounds are sent as strings, so their format is whatever the caller
                // supplies and any conversion to dates happens inside the procedure.
                parameters.Add("@FromDate", model.FromDate, DbType.String, ParameterDirection.Input);
                parameters.Add("@ToDate", model.ToDate, DbType.String, ParameterDirection.Input);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    // Each returned row is mapped to a new instance of the filter's model type,
                    // matching columns to properties by name.
                    var ShowDeploymentData = await connection.QueryAsync<RptShowDeploymentDataModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return ShowDeploymentData.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.RptShowDeploymentData");
                throw;
            }
        }

        /// <summary>
        /// Date-range report of withdrawals; like the deployment report, it reads only Type,
        /// FromDate and ToDate from the model and returns rows of the same type.
        /// </summary>
        public async Task<IEnumerable<RptDateWiseWithdrawlDeploymentModel>> RptShowDateWiseWithdrawlDeployment(RptDateWiseWithdrawlDeploymentModel model)
        {
            try
            {
                string procedureName = StoredProcedure.RptShowDateWiseWithdrawlDeployment;
                var parameters = new DynamicParameters();
                parameters.Add("@Type", model.Type, DbType.String, ParameterDirection.Input);
                // Dates again go as strings, so the caller controls their format.
                parameters.Add("@FromDate", model.FromDate, DbType.String, ParameterDirection.Input);
                parameters.Add("@ToDate", model.ToDate, DbType.String, ParameterDirection.Input);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var ShowWithdrawData = await connection.QueryAsync<RptDateWiseWithdrawlDeploymentModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return ShowWithdrawData.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.RptShowDateWiseWithdrawlDeployment");
                throw;
            }
        }
        /// <summary>
        /// Returns client unit rows filtered by both company code and client code, with the model
        /// type reused as filter and row type.
        /// </summary>
        public async Task<IEnumerable<GetClientUnitnameCompanyBranchWiseModel>> GetClientUnitnameCompanyBranchWise(GetClientUnitnameCompanyBranchWiseModel model)
        {
            try
            {
                string procedureName = StoredProcedure.GetClientUnitnameCompanyBranchWise;
                var parameters = new DynamicParameters();
                // Only these two properties of the argument are sent; its other properties are
                // ignored.
                parameters.Add("@CompanyCode", model.CompanyCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@ClientCode", model.ClientCode, DbType.String, ParameterDirection.Input);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var ShowClientUnitDataInddl = await connection.QueryAsync<GetClientUnitnameCompanyBranchWiseModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return ShowClientUnitDataInddl.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.GetClientUnitnameCompanyBranchWise");
                throw;
            }
        }
        /// <summary>
        /// Returns unit rows for one unit in a given month and year, used as input data for a
        /// withdrawal.
        /// </summary>
        public async Task<IEnumerable<HRMSUnitSelectDataForWithdrowModel>> GetUnitCodeWiseWithDrowData(HRMSUnitSelectDataForWithdrowModel model)
        {
            try
            {
                string procedureName = StoredProcedure.GetUnitCodeWiseWithDrowData;
                var parameters = new DynamicParameters();
                parameters.Add("@Month", model.Month, DbType.String, ParameterDirection.Input);
                // Here Year is sent as a string, unlike the Int32 year in the save and withdraw
                // methods, so the two procedures differ in how they take the year.
                parameters.Add("@Year", model.Year, DbType.String, ParameterDirection.Input);
                parameters.Add("@UnitCode", model.UnitCode, DbType.String, ParameterDirection.Input);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var ShowUnitWiseHRMSDataForWithdraw = await connection.QueryAsync<HRMSUnitSelectDataForWithdrowModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return ShowUnitWiseHRMSDataForWithdraw.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.ShowUnitWiseHRMSDataForWithdraw");
                throw;
            }
        }

        /// <summary>
        /// Returns ticket rows for the field officer app, selected by the Type and RptType values
        /// the caller sets on the model.
        /// </summary>
        public async Task<IEnumerable<GetTicketDetailsOnFoAppModel>> GetTicketDetailsDataOnFieldOfficerApp(GetTicketDetailsOnFoAppModel model)
        {
            try
            {
                string procedureName = StoredProcedure.GetTicketDetailsDataOnFieldOfficerApp;
                var parameters = new DynamicParameters();
                // Both selectors are passed as strings; which rows they pick is decided entirely
                // inside the procedure.
                parameters.Add("@Type", model.Type, DbType.String, ParameterDirection.Input);
                parameters.Add("@RptType", model.RptType, DbType.String, ParameterDirection.Input);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    var TicketDataOnFoApp = await connection.QueryAsync<GetTicketDetailsOnFoAppModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return TicketDataOnFoApp.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterRepository.GetTicketDetailsDataOnFieldOfficerApp");
                throw;
            }
        }
        /// <summary>
        /// Updates one ticket with the officer's code, remark and new status, and returns the same
        /// model with the procedure's message in Message.
        /// </summary>
        public async Task<FieldOfficerUpdateTicketModel> FieldOfficerUpdateTicket(FieldOfficerUpdateTicketModel model)
        {
            
            try
            {
                string procedureName = StoredProcedure.FieldOfficerUpdateTicket;
                var parameters = new DynamicParameters();
                // Ticket number, officer code, remark and status are all sent as strings exactly
                // as found on the model.
                parameters.Add("@TicketNo", model.TicketNo, DbType.String, ParameterDirection.Input);
                parameters.Add("@FoEmpCode", model.FoEmpCode, DbType.String, ParameterDirection.Input);
                parameters.Add("@FoRemark", model.FoRemark, DbType.String, ParameterDirection.Input);
                parameters.Add("@TicketStatus", model.TicketStatus, DbType.String, ParameterDirection.Input);
                // Output message of up to 100 characters, filled only after the procedure runs.
                parameters.Add("@Message", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
                using (IDbConnection connection = _dbContext.CreateConnectionDeployment())
                {
                    // Executes the update; any rows the procedure returns are ignored.
                    await connection.QueryAsync<FieldOfficerUpdateTicketModel>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    // The message is read after the awaited call, since Dapper sets output values
                    // only after execution.
                    model.Message = parameters.Get<string>("@Message");
                    return await Task.Run(() =>
                    {
                        return model;
                    });
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the exception and then rethrown, so the caller
                // decides how to report it.
                _logger.LogError(ex, "Exception MasterRepository.FieldOfficerUpdateTicket");
                throw;
            }
        }

    }
}
