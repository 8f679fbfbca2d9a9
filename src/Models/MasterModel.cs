/*
 * Plain data-transfer classes with public get/set auto-properties and no logic. Nothing here
 * validates, converts or links one type to another, so values arrive and leave exactly as set.
 * Unset members keep the C# defaults: null for strings, 0 for numbers and DateTime.MinValue for
 * dates. Several request types nest a one-property Message class. ProjectAuditData sits in a
 * second namespace of the same file.
 */
using System;

namespace ELVABEX.Web.API.Models.Model.MasterModel
{
    public class CountryDetailsModel { public int Id { get; set; } public string CountryName { get; set; } public string Message { get; set; } }
    /// <summary>
    /// State, District and City types each add one more int id (CountryId, StateId, DistrictId)
    /// beside their own Id. These are bare ints with no reference in code, so an unset one reads as
    /// 0 rather than null.
    /// </summary>
    public class StateDetailsModel { public int Id { get; set; } public int CountryId { get; set; } public string StateName { get; set; } public string Message { get; set; } }
    public class DistrictDetailsModel { public int Id { get; set; } public int StateId { get; set; } public string DistrictName { get; set; } public string Message { get; set; } }
    public class CityDetailsModel { public int Id { get; set; } public int DistrictId { get; set; } public string CityName { get; set; } public string Message { get; set; } }
    /// <summary>
    /// Hospital, police station and fire station types have the same shape apart from the name
    /// property. ContactNo is a string, so leading zeros or a plus sign are kept exactly as given.
    /// </summary>
    public class HospitalDetailsModel { public int Id { get; set; } public int CityId { get; set; } public string HospitalName { get; set; } public string ContactNo { get; set; } public string Message { get; set; } }
    public class PoliceStationDetailsModel { public int Id { get; set; } public int CityId { get; set; } public string PoliceStationName { get; set; } public string ContactNo { get; set; } public string Message { get; set; } }
    public class FireStationDetailsModel { public int Id { get; set; } public int CityId { get; set; } public string FireStationName { get; set; } public string ContactNo { get; set; } public string Message { get; set; } }
    /// <summary>
    /// Branch and company are keyed by string codes, not int ids, so matching one depends on the
    /// exact text of the code.
    /// </summary>
    public class BranchMasterModel { public string BranchCode { get; set; } public string BranchName { get; set; } }
    public class CompanyMasterModel { public string CompanyCode { get; set; } public string CompanyName { get; set; } }
    public class DesignationModel { public int Id { get; set; } public string DesignationName { get; set; } }
    public class DepartmentModel { public int Id { get; set; } public string DepartmentName { get; set; } }
    /// <summary>
    /// Latitude and Longitude are doubles that default to 0, so a model built without them carries
    /// the point 0,0 rather than a missing value. PunchType is free text with no set of allowed
    /// values here.
    /// </summary>
    public class ELVABEX_punchInOutModel { public string EmpCode { get; set; } public string PunchType { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } public string Message { get; set; } }
    /// <summary>
    /// Unlike the punch in/out model, this one has a PunchTime and no coordinates.
    /// </summary>
    public class ELVABEX_todayPunchInModel { public string EmpCode { get; set; } public string PunchType { get; set; } public DateTime PunchTime { get; set; } }
    /// <summary>
    /// BatteryPercentage is a plain int with no bounds set in this type.
    /// </summary>
    public class ELVABEX_realTimeTrackingModel { public string EmpCode { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } public int BatteryPercentage { get; set; } }
    public class PanicMaster_mtbl { public int Id { get; set; } public string EmpCode { get; set; } public string UnitCode { get; set; } public string Remark { get; set; } public DateTime CreatedOn { get; set; } }
    public class ELVABEX_postInPanic
    {
        public string EmpCode { get; set; } public string UnitCode { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } public string Remark { get; set; }
        /// <summary>
        /// A nested class shares none of the outer class's members and is named through it, as
        /// ELVABEX_postInPanic.ELVABEX_postInMessagePanic. The same pattern recurs in the visit,
        /// diversion, site-visit and menu types.
        /// </summary>
        public class ELVABEX_postInMessagePanic { public string Message { get; set; } }
    }
    public class checkListMasterModel { public int ChecklistId { get; set; } public string Question { get; set; } }
    public class CheckListSubmitionitionModel { public bool IsSubmitted { get; set; } }
    public class ELVABEX_FoChecklistModel { public string EmpCode { get; set; } public string UnitCode { get; set; } public int ChecklistId { get; set; } public string Answer { get; set; } }
    public class ELVABEX_FoChecklist_SubOptionModel_Response { public string Message { get; set; } }
    /// <summary>
    /// FromDate and ToDate are strings, not DateTime, so whatever format the caller sends passes
    /// through unparsed and unchecked. The same holds for VisitDate and the diverse-visit range
    /// below.
    /// </summary>
    public class ChecklistParameterModel { public string UnitCode { get; set; } public string FromDate { get; set; } public string ToDate { get; set; } }
    public class GenerateChecklistRptModel { public string EmpCode { get; set; } public string Question { get; set; } public string Answer { get; set; } public DateTime SubmittedOn { get; set; } }
    public class ELVABEX_routePlanModel { public string RouteCode { get; set; } public string RouteName { get; set; } public int RouteType { get; set; } public string EmpCode { get; set; } public string UnitCode { get; set; } public int SequenceNo { get; set; } public string Message { get; set; } }
    /// <summary>
    /// The Get_ variant adds Id and drops RouteType and Message, so the two route plan types cannot
    /// be assigned to one another.
    /// </summary>
    public class Get_ELVABEX_routePlanModel { public int Id { get; set; } public string RouteCode { get; set; } public string RouteName { get; set; } public string EmpCode { get; set; } public string UnitCode { get; set; } public int SequenceNo { get; set; } }
    public class FillrouteNameInddlModel { public string RouteCode { get; set; } public string RouteName { get; set; } }
    /// <summary>
    /// This has the same two fields as FillEmpNameInddlModel further down, but they are distinct
    /// types, so a list of one is not a list of the other.
    /// </summary>
    public class FillroutewiseEmpNameInddlModel { public string EmpCode { get; set; } public string EmpName { get; set; } }
    public class ShowRouteVisitdataIngvModel { public string RouteCode { get; set; } public string EmpCode { get; set; } public string EmpName { get; set; } public string UnitCode { get; set; } public string UnitName { get; set; } public int SequenceNo { get; set; } public int Visits { get; set; } }
    public class ELVABEX_visitPlanModel
    {
        public string EmpCode { get; set; } public string UnitCode { get; set; } public string VisitDate { get; set; }
        public class ELVABEX_visitPlanmessageModel { public string Message { get; set; } }
    }
    public class visitPlan_DiversionModel
    {
        public int VisitPlanId { get; set; } public string UnitCode { get; set; } public string Reason { get; set; }
        public class ELVABEX_visitPlanDiversionmessageModel { public string Message { get; set; } }
    }
    public class DiverseVisitIngvModel { public string EmpCode { get; set; } public string FromDate { get; set; } public string ToDate { get; set; } }
    public class getDiverseVisitIngvModel { public string VisitDate { get; set; } public string PlannedUnitCode { get; set; } public string UnitCode { get; set; } public string Reason { get; set; } }
    /// <summary>
    /// This has the same three fields as the outer visitPlan_DiversionModel, yet it is a separate
    /// type with no nested message class.
    /// </summary>
    public class visitPlanDiversionDetailsModel { public int VisitPlanId { get; set; } public string UnitCode { get; set; } public string Reason { get; set; } }
    public class ELVABEX_foSiteVisitModel
    {
        public string EmpCode { get; set; } public string UnitCode { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } public string Remark { get; set; }
        public class ELVABEX_foSiteVisitMessageModel { public string Message { get; set; } }
    }
    public class ELVABEX_OBTEROBankSiteVisitePointsModel { public string UnitCode { get; set; } public string UnitName { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } }
    /// <summary>
    /// UserPass is a plain string property. The details type below has no password member, so an
    /// instance of it never carries one.
    /// </summary>
    public class ELVABEX_CreateLoginCredModel { public string UserName { get; set; } public string UserPass { get; set; } public string EmpCode { get; set; } }
    public class ELVABEX_CredDetailsDataModel { public string UserName { get; set; } public string EmpCode { get; set; } public string EmpName { get; set; } }
    public class GetELVABEX_MenuModel { public int MenuId { get; set; } public string MenuName { get; set; } public string Url { get; set; } }
    public class SubmitIn_ELVABEX_MenuModel
    {
        public string MenuName { get; set; } public string Url { get; set; }
        public class returnMessageIn_ELVABEX_MenuModel { public string Message { get; set; } }
    }
    public class ROLE_TBL { public int RoleId { get; set; } public string RoleName { get; set; } }
    public class ACCESS_TBL { public int AccessTypeId { get; set; } public string AccessTypeName { get; set; } }
    /// <summary>
    /// This has the same fields as PanicMaster_mtbl minus Id, and it is a separate type.
    /// </summary>
    public class PanicData { public string UnitCode { get; set; } public string EmpCode { get; set; } public string Remark { get; set; } public DateTime CreatedOn { get; set; } }
    /// <summary>
    /// This holds both counts with a StateId. The two types that follow each hold a single count
    /// keyed only by StateName.
    /// </summary>
    public class Statewisecounts { public int StateId { get; set; } public string StateName { get; set; } public int SiteCount { get; set; } public int PanicCount { get; set; } }
    public class Statewisesitescounts { public string StateName { get; set; } public int SiteCount { get; set; } }
    public class Statewiserpcounts { public string StateName { get; set; } public int RPCount { get; set; } }
    public class getlatlonformap { public string EmpCode { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } }
    public class GetRPDetailsModel { public string RouteCode { get; set; } public string RouteName { get; set; } public string EmpCode { get; set; } public string UnitCode { get; set; } }
    public class getsitesmodel { public string UnitCode { get; set; } public string UnitName { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } }
    public class ChecklistObservationModel { public string Answer { get; set; } public int ObservationCount { get; set; } }
    public class Userstatusonline { public string EmpCode { get; set; } public string EmpName { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } }
    /// <summary>
    /// The three status types differ only in their third data: online carries coordinates, offline
    /// a TrackedOn time, low battery a percentage.
    /// </summary>
    public class Userstatusoffline { public string EmpCode { get; set; } public string EmpName { get; set; } public DateTime TrackedOn { get; set; } }
    public class Userstatuslowbatter { public string EmpCode { get; set; } public string EmpName { get; set; } public int BatteryPercentage { get; set; } }
    public class RealTimePathModel { public double Latitude { get; set; } public double Longitude { get; set; } public DateTime TrackedOn { get; set; } }
    public class RouteSequence { public int SequenceNo { get; set; } public string UnitCode { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } }
    /// <summary>
    /// This differs from ELVABEX_realTimeTrackingModel only by the added TrackedOn, so a tracked
    /// point with its time needs this type.
    /// </summary>
    public class RealTimeTrackingModel { public string EmpCode { get; set; } public double Latitude { get; set; } public double Longitude { get; set; } public int BatteryPercentage { get; set; } public DateTime TrackedOn { get; set; } }
    public class ELVABEX_ClientREGIONBRANCH { public string ClientCode { get; set; } public string ClientName { get; set; } public string UnitCode { get; set; } public string UnitName { get; set; } }
    public class ELVABEX_FoRoutePlanList_Model { public string UnitCode { get; set; } public string UnitName { get; set; } }
    public class SGMRPEmpCodeWiseModel { public string RouteCode { get; set; } public string UnitCode { get; set; } public string UnitName { get; set; } }
    public class FillEmpNameInddlModel { public string EmpCode { get; set; } public string EmpName { get; set; } }
    public class FillUnitNameInddlModel { public string UnitCode { get; set; } public string UnitName { get; set; } }
}

namespace ELVABEX.Web.API.Models.Model.ReportsModel
{
    /// <summary>
    /// This class is in the ReportsModel namespace. The file's using System already covers it, so
    /// System.DateTime is simply spelled out in full.
    /// </summary>
    public class ProjectAuditData { public int VisitId { get; set; } public string EmpName { get; set; } public string UnitName { get; set; } public string Remark { get; set; } public System.DateTime VisitedOn { get; set; } }
}
