/*
 * Declares the asynchronous operations of the deployment repository: list lookups, saves of a BD
 * person, a deployment plan template, a withdrawal and a field officer's ticket update, and report
 * queries. Lookups take no input or a single string id. Saves return the model type they receive.
 * Reports and filtered lists take a model of the same type as their result rows.
 */
using ELVABEX.Web.API.Models.DeployMentModel.DeployModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ELVABEX.Web.API.Repository.DeploymentContract
{
    public interface IDeploymentMasterRepository
    {
        Task<IEnumerable<DepartmentModels>> GetDepartmentDetails();
        Task<IEnumerable<DutyHoursModel>> GetDutyHoursDetailsInddl();
        Task<IEnumerable<DeployDaysModel>> GetDeploymentDays();
        /// <summary>
        /// Returns the same model type it takes; SaveBDPersonModel holds only a name and a Message,
        /// so no new Id is reported.
        /// </summary>
        Task<SaveBDPersonModel> SaveBDPersonNameIntlb(SaveBDPersonModel model);
        Task<IEnumerable<UnitWiseDeploymentDetailsDataModel>> GetShowUnitWiseDeploymentDetailsData(string id);
        Task<IEnumerable<BDPersonModel>> GetBDPersonNameInddl();
        Task<IEnumerable<BillingTypeModel>> GetBillingTypeInddl();
        Task<IEnumerable<CompanyModel>> GetCompanyNameInddl();
        Task<IEnumerable<BranchModel>> GetBranchNameInddl(string id);
        Task<IEnumerable<DesignationModels>> GetDesignationInddl();
        Task<SaveInDeploymentPlanTemplateModel> SaveInDeploymentPlanTemplate(SaveInDeploymentPlanTemplateModel model);
        Task<IEnumerable<GetDeploymentPlanDataINgvModel>> GetDeploymentPlanTemplateDataINgv();
        Task<WithdrawlDeploymentModel> WithdrawlDeploymentPlanTemplate(WithdrawlDeploymentModel model);
        /// <summary>
        /// One class serves as both filter input (Type, FromDate, ToDate, UnitCode) and result row.
        /// </summary>
        Task<IEnumerable<RptShowDeploymentDataModel>> RptShowDeploymentData(RptShowDeploymentDataModel model);
        Task<IEnumerable<RptDateWiseWithdrawlDeploymentModel>> RptShowDateWiseWithdrawlDeployment(RptDateWiseWithdrawlDeploymentModel model);
        Task<IEnumerable<GetClientUnitnameCompanyBranchWiseModel>> GetClientUnitnameCompanyBranchWise(GetClientUnitnameCompanyBranchWiseModel model);
        Task<IEnumerable<HRMSUnitSelectDataForWithdrowModel>> GetUnitCodeWiseWithDrowData(HRMSUnitSelectDataForWithdrowModel model);
        Task<IEnumerable<GetTicketDetailsOnFoAppModel>> GetTicketDetailsDataOnFieldOfficerApp(GetTicketDetailsOnFoAppModel model);
        Task<FieldOfficerUpdateTicketModel> FieldOfficerUpdateTicket(FieldOfficerUpdateTicketModel model);
    }
}
