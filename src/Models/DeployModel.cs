/*
 * Plain data classes for deployment work: small id-and-name pairs, the large deployment-plan
 * record, withdrawal records, report rows and field-officer ticket data. None of them has
 * behavior; every member is an auto-property with a public getter and setter. The save models
 * carry a Message field so the outcome can travel back in the same object.
 */
using System;

namespace ELVABEX.Web.API.Models.DeployMentModel.DeployModel
{
    /// <summary>
    /// These pairs hold an identifier and a display text for each lookup list.
    /// </summary>
    public class DepartmentModels { public int Id { get; set; } public string DepartmentName { get; set; } }
    public class DutyHoursModel { public int Id { get; set; } public int DutyHours { get; set; } }
    public class DeployDaysModel { public int Id { get; set; } public int Days { get; set; } }
    public class BDPersonModel { public int Id { get; set; } public string BDPersonName { get; set; } }
    /// <summary>
    /// Has no Id, only the name to save and a Message; Program.cs sets BDPersonName and prints the
    /// Message of the model returned.
    /// </summary>
    public class SaveBDPersonModel { public string BDPersonName { get; set; } public string Message { get; set; } }
    public class BillingTypeModel { public int Id { get; set; } public string BillingTypeName { get; set; } }
    /// <summary>
    /// Company and Branch are keyed by string codes rather than integer Ids.
    /// </summary>
    public class CompanyModel { public string CompanyCode { get; set; } public string CompanyName { get; set; } }
    public class BranchModel { public string BranchCode { get; set; } public string BranchName { get; set; } }
    public class DesignationModels { public int Id { get; set; } public string DesignationName { get; set; } }

    /// <summary>
    /// Carries every field that a deployment plan template save sends, with Month as text and Year
    /// as a number, plus a Message for the outcome.
    /// </summary>
    public class SaveInDeploymentPlanTemplateModel
    {
        public string Month { get; set; } public int Year { get; set; } public string CompanyCode { get; set; } public string CompanyName { get; set; }
        public string ClientBranchCode { get; set; } public string ClientBranchName { get; set; } public string NatureOfClientName { get; set; } public string Client { get; set; }
        public string DepartmentName { get; set; } public string GOMApproved { get; set; } public string PosApproved { get; set; } public string BDPersonName { get; set; }
        /// <summary>
        /// DeploymentDate is a non-nullable DateTime, so an unset value is DateTime.MinValue; the
        /// three counts default to zero.
        /// </summary>
        public DateTime DeploymentDate { get; set; } public int TotalStrength { get; set; } public int DutyHours { get; set; } public int MonthlyDeployedInDays { get; set; }
        public string RatesApprovedByBilling { get; set; } public string BillingTypeName { get; set; } public string Remark { get; set; } public string DocURL { get; set; }
        public string DeployedBranch { get; set; } public string DeployedDesignation { get; set; } public int DeployedStrength { get; set; } public string CreatedBy { get; set; }
        public string WagesStructrual { get; set; } public string IndustryType { get; set; } public string LeadClosedBy { get; set; } public string TakingOverFromAgency { get; set; }
        public string UnitCode { get; set; } public string UnitName { get; set; } public string Message { get; set; }
    }

    /// <summary>
    /// Row shape returned by GetDeploymentPlanTemplateDataINgv: an Id plus the unit, the client and
    /// the deployed designation and strength.
    /// </summary>
    public class GetDeploymentPlanDataINgvModel
    {
        public int Id { get; set; } public string UnitCode { get; set; } public string UnitName { get; set; } public string Client { get; set; }
        public string DeployedDesignation { get; set; } public int DeployedStrength { get; set; } public DateTime DeploymentDate { get; set; }
    }

    public class UnitWiseDeploymentDetailsDataModel
    {
        public string UnitCode { get; set; } public string UnitName { get; set; } public string DeployedDesignation { get; set; } public int DeployedStrength { get; set; }
        public DateTime DeploymentDate { get; set; }
    }

    /// <summary>
    /// Used both as the input and as the row type of GetClientUnitnameCompanyBranchWise.
    /// </summary>
    public class GetClientUnitnameCompanyBranchWiseModel
    {
        public string CompanyCode { get; set; } public string ClientCode { get; set; } public string UnitCode { get; set; } public string UnitName { get; set; }
    }

    public class HRMSUnitSelectDataForWithdrowModel
    {
        /// <summary>
        /// Year is a string here, while WithdrawlDeploymentModel and
        /// SaveInDeploymentPlanTemplateModel hold it as an int.
        /// </summary>
        public string Month { get; set; } public string Year { get; set; } public string UnitCode { get; set; } public string UnitName { get; set; }
        public string DeployedDesignation { get; set; } public int Strength { get; set; }
    }

    /// <summary>
    /// Input for a withdrawal save; WithDrawDate is a non-nullable DateTime and Strength an int, so
    /// both take their default values when not set.
    /// </summary>
    public class WithdrawlDeploymentModel
    {
        public string Month { get; set; } public int Year { get; set; } public string CompanyCode { get; set; } public string CompanyName { get; set; }
        public string BranchCode { get; set; } public string BranchName { get; set; } public string ClientCode { get; set; } public string ClientName { get; set; }
        public string UnitCode { get; set; } public string UnitName { get; set; } public string WithDrawType { get; set; } public DateTime WithDrawDate { get; set; }
        public string HandlingOverAgency { get; set; } public string ReasonForWithdrawl { get; set; } public string WithdrawlBranch { get; set; } public string DesiCode { get; set; }
        public string WithdrawlDesignation { get; set; } public int Strength { get; set; } public string Remarks { get; set; } public string CreatedBy { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The filter fields Type, FromDate and ToDate are strings, while the row fields carry a typed
    /// DateTime; the interface uses this one class as both filter and row.
    /// </summary>
    public class RptShowDeploymentDataModel
    {
        public string Type { get; set; } public string FromDate { get; set; } public string ToDate { get; set; } public string UnitCode { get; set; }
        public string UnitName { get; set; } public string BillingTypeName { get; set; } public int DeployedStrength { get; set; } public DateTime DeploymentDate { get; set; }
    }

    /// <summary>
    /// Mixes string filter fields and typed row fields in the same way as the report above, with
    /// WithDrawDate as the typed date.
    /// </summary>
    public class RptDateWiseWithdrawlDeploymentModel
    {
        public string Type { get; set; } public string FromDate { get; set; } public string ToDate { get; set; } public string UnitCode { get; set; }
        public string WithDrawType { get; set; } public int Strength { get; set; } public DateTime WithDrawDate { get; set; }
    }

    /// <summary>
    /// Type and RptType sit beside the ticket fields because this class is both the request and the
    /// row type of GetTicketDetailsDataOnFieldOfficerApp.
    /// </summary>
    public class GetTicketDetailsOnFoAppModel
    {
        public string Type { get; set; } public string RptType { get; set; } public string TicketNo { get; set; } public string UnitCode { get; set; }
        public string Description { get; set; } public string TicketStatus { get; set; }
    }

    /// <summary>
    /// Input for a ticket update: the ticket number, the field officer's employee code, a remark
    /// and a status, with a Message for the outcome.
    /// </summary>
    public class FieldOfficerUpdateTicketModel
    {
        public string TicketNo { get; set; } public string FoEmpCode { get; set; } public string FoRemark { get; set; } public string TicketStatus { get; set; }
        public string Message { get; set; }
    }
}
