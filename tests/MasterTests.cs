/*
 * Checks MasterRepository's master-data and field calls end to end: place masters,
 * emergency-service masters, HRMS look-ups, punches, tracking, panic alerts, checklists and route
 * plans. Each test saves through the repository or seeds tables by raw SQL, then reads back
 * through the matching get call and compares names, messages or order. One StandIn is shared by
 * every test in the class, so where two tests write the same table the assertions narrow to their
 * own rows.
 */
using ELVABEX.Web.API.Models.Model.MasterModel;
using ELVABEX.Web.API.Repository.Implementation;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class MasterTests : IClassFixture<StandIn>
{
    private readonly StandIn _db;
    private MasterRepository Master => _db.Master;

    public MasterTests(StandIn db) => _db = db;

    /// <summary>
    /// Today's UTC date is used as both ends of report date ranges, so rows saved during the test
    /// fall inside them.
    /// </summary>
    private static string Today => DateTime.UtcNow.ToString("yyyy-MM-dd");

    [Fact]
    public async Task M1_PlaceMastersAreSavedAndListed()
    {
        Assert.Equal("Saved", (await Master.SubmitCountryDetails(new CountryDetailsModel { CountryName = "India" })).Message);
        await Master.SubmitCountryDetails(new CountryDetailsModel { CountryName = "Nepal" });
        // Parent ids are the literal 1, which matches the id the first saved row of each table is
        // expected to receive.
        await Master.SubmitStateDetails(new StateDetailsModel { CountryId = 1, StateName = "Goa" });
        await Master.SubmitDistrictDetails(new DistrictDetailsModel { StateId = 1, DistrictName = "North Goa" });
        Assert.Equal("Saved", (await Master.SubmitCityDetails(new CityDetailsModel { DistrictId = 1, CityName = "Panaji" })).Message);
        // An id of 0 lists every row in saved order, while a real id such as 2 returns only that
        // row, here the second country saved.
        Assert.Equal(new[] { "India", "Nepal" }, (await Master.GetCountryDetails(0)).Select(c => c.CountryName));
        Assert.Equal("Nepal", Assert.Single(await Master.GetCountryDetails(2)).CountryName);
        Assert.Equal((1, "Goa"), (await Master.GetStateDetails(1)).Select(s => (s.CountryId, s.StateName)).Single());
        Assert.Equal("North Goa", Assert.Single(await Master.GetDistrictDetails(0)).DistrictName);
        Assert.Equal((1, "Panaji"), (await Master.GetCityDetails(1)).Select(c => (c.DistrictId, c.CityName)).Single());
    }

    [Fact]
    public async Task M2_EmergencyServiceMastersAreSavedAndListed()
    {
        await Master.SubmitHospitalDetails(new HospitalDetailsModel { CityId = 2, HospitalName = "City Hospital", ContactNo = "108" });
        await Master.SubmitHospitalDetails(new HospitalDetailsModel { CityId = 2, HospitalName = "Care Clinic", ContactNo = "109" });
        Assert.Equal("Saved", (await Master.SubmitPoliceStation(new PoliceStationDetailsModel { CityId = 2, PoliceStationName = "Central", ContactNo = "100" })).Message);
        Assert.Equal("Saved", (await Master.SubmitFireStation(new FireStationDetailsModel { CityId = 2, FireStationName = "East", ContactNo = "101" })).Message);
        // The city filter keeps out the hospital that the update test saves under city 9 in the
        // same fixture.
        Assert.Equal(new[] { "City Hospital", "Care Clinic" }, (await Master.GetHospitalDetails(0)).Where(h => h.CityId == 2).Select(h => h.HospitalName));
        // Police and fire stations are written only by this test, so a single row is expected.
        Assert.Equal("100", Assert.Single(await Master.GetPoliceStationDetails(0)).ContactNo);
        Assert.Equal("East", Assert.Single(await Master.GetFireStationDetails(0)).FireStationName);
    }

    [Fact]
    public async Task SubmitWithAnIdChangesThatRowInsteadOfAddingOne()
    {
        await Master.SubmitHospitalDetails(new HospitalDetailsModel { CityId = 9, HospitalName = "Old name" });
        // The new row's id is found through the list, using city 9 as a marker no other test
        // writes.
        var id = (await Master.GetHospitalDetails(0)).Single(h => h.CityId == 9).Id;
        // A non-zero id makes submit update that row and report Updated. An unknown id reports Not
        // found and adds nothing; an added row would make the Single lookup below fail on two
        // city-9 rows.
        Assert.Equal("Updated", (await Master.SubmitHospitalDetails(new HospitalDetailsModel { Id = id, CityId = 9, HospitalName = "New name" })).Message);
        Assert.Equal("Not found", (await Master.SubmitHospitalDetails(new HospitalDetailsModel { Id = 999, CityId = 9 })).Message);
        Assert.Equal("New name", (await Master.GetHospitalDetails(0)).Single(h => h.CityId == 9).HospitalName);
    }

    [Fact]
    public async Task M3_HrmsLookUpsListWhatIsStored()
    {
        _db.Sql("INSERT INTO company (CompanyCode, CompanyName) VALUES (@Code, @Name)", new[] { new { Code = "H1", Name = "Elva" }, new { Code = "H2", Name = "Bex" } });
        _db.Sql("INSERT INTO branch (BranchCode, BranchName, CompanyCode) VALUES (@Code, @Name, 'H1')", new[] { new { Code = "HB1", Name = "Pune" }, new { Code = "HB2", Name = "Agra" } });
        _db.Sql("INSERT INTO designation (DesignationName) VALUES (@Name)", new[] { new { Name = "Guard" }, new { Name = "Supervisor" } });
        _db.Sql("INSERT INTO department (DepartmentName) VALUES (@Name)", new[] { new { Name = "Security" }, new { Name = "Admin" } });
        // Companies come back sorted by name rather than insertion order, while departments below
        // keep insertion order.
        Assert.Equal(new[] { "Bex", "Elva" }, (await Master.GetHRMS_CompanyMasterDetails()).Select(c => c.CompanyName));
        Assert.Equal(new[] { "Agra", "Pune" }, (await Master.GetCmpWiseHRMS_BranchMaster("H1")).Select(b => b.BranchName));
        // An empty model lists all designations, and setting Id narrows the result to that row,
        // the second one inserted.
        Assert.Equal(new[] { "Guard", "Supervisor" }, (await Master.GetDesignationDetails(new DesignationModel())).Select(d => d.DesignationName));
        Assert.Equal("Supervisor", Assert.Single(await Master.GetDesignationDetails(new DesignationModel { Id = 2 })).DesignationName);
        Assert.Equal(new[] { "Security", "Admin" }, (await Master.GetDepartmentDetails(new DepartmentModel())).Select(d => d.DepartmentName));
    }

    [Fact]
    public async Task M4_PunchesOfTodayMakeThePunchInStatus()
    {
        // The reply names the punch type, and coordinates are not required: the OUT punch below is
        // saved without them.
        Assert.Equal("Punch IN recorded", (await Master.Submit_ELVABEX_punchInOut(new ELVABEX_punchInOutModel { EmpCode = "E4", PunchType = "IN", Latitude = 18.5, Longitude = 73.8 })).Message);
        await Master.Submit_ELVABEX_punchInOut(new ELVABEX_punchInOutModel { EmpCode = "E4", PunchType = "OUT" });
        await Master.Submit_ELVABEX_punchInOut(new ELVABEX_punchInOutModel { EmpCode = "E5", PunchType = "IN" });
        // Only E4's punches are returned, in the order they were made; E5's IN is left out.
        var status = await Master.Get_ELVABEX_todayPunchInStatus("E4");
        Assert.Equal(new[] { "IN", "OUT" }, status.Select(p => p.PunchType));
        // Punch times are compared with the UTC date, so they are expected to be stored in UTC.
        Assert.Equal(DateTime.UtcNow.Date, status.First().PunchTime.Date);
    }

    [Fact]
    public async Task M5_TrackingPointIsStored()
    {
        // This submit returns the message string itself, not an object with a Message.
        Assert.Equal("Location saved", await Master.Submit_ELVABEX_realTimeTracking_tbl(new ELVABEX_realTimeTrackingModel { EmpCode = "E50", Latitude = 18.52, Longitude = 73.85, BatteryPercentage = 80 }));
        var point = Assert.Single(await Master.Getrealtimepathstatusformap("E50"));
        Assert.Equal((18.52, 73.85), (point.Latitude, point.Longitude));
    }

    [Fact]
    public async Task M6_PanicAlertsAreRaisedAndListedByUnit()
    {
        var panic = await Master.Submit_ELVABEX_postInPanicMaster(new ELVABEX_postInPanic { EmpCode = "E6", UnitCode = "P6", Remark = "Intruder" });
        Assert.Equal("Panic alert raised", panic.Message);
        await Master.Submit_ELVABEX_postInPanicMaster(new ELVABEX_postInPanic { EmpCode = "E7", UnitCode = "P6", Remark = "Fire" });
        await Master.Submit_ELVABEX_postInPanicMaster(new ELVABEX_postInPanic { EmpCode = "E7", UnitCode = "P7", Remark = "Other unit" });
        // Listing by unit P6 returns its two alerts in the order raised and leaves out P7's alert.
        Assert.Equal(new[] { "Intruder", "Fire" }, (await Master.Get_ELVABEX_PanicMaster("P6")).Select(p => p.Remark));
    }

    [Fact]
    public async Task M7_ChecklistIsAnsweredAndReported()
    {
        _db.Sql("INSERT INTO unit (UnitCode, UnitName, ClientCode) VALUES ('K7', 'Atm', 'KC7')");
        // The questions belong to client KC7, but the lookup below is by unit K7, so questions are
        // expected to be found through the unit's client code.
        _db.Sql("INSERT INTO checklist (ClientCode, Question) VALUES ('KC7', @Question)", new[] { new { Question = "Lights on?" }, new { Question = "Guard in uniform?" } });
        var questions = (await Master.GetELVABEX_getClientWiseChecklist("K7")).ToList();
        Assert.Equal(new[] { "Lights on?", "Guard in uniform?" }, questions.Select(q => q.Question));

        Assert.False(Assert.Single(await Master.CheckListSubmitionition("E7", "K7")).IsSubmitted);
        // Each answer takes its question's id in order; the first answer is Yes and the rest are
        // No.
        var answers = questions.Select((q, i) => new ELVABEX_FoChecklistModel { EmpCode = "E7", UnitCode = "K7", ChecklistId = q.ChecklistId, Answer = i == 0 ? "Yes" : "No" }).ToList();
        Assert.Equal("2 answers saved", (await Master.Submit_ELVABEX_FoChecklist_Json(answers)).Message);
        Assert.True(Assert.Single(await Master.CheckListSubmitionition("E7", "K7")).IsSubmitted);
        // Submission status is kept per employee and unit: E8 has answered nothing for K7.
        Assert.False(Assert.Single(await Master.CheckListSubmitionition("E8", "K7")).IsSubmitted);

        var report = await Master.GetELVABEX_GenerateChecklistReport(new ChecklistParameterModel { UnitCode = "K7", FromDate = Today, ToDate = Today });
        // The report pairs each question with its answer for the unit within today's window, in
        // question order.
        Assert.Equal(new[] { ("Lights on?", "Yes"), ("Guard in uniform?", "No") }, report.Select(r => (r.Question, r.Answer)));
    }

    [Fact]
    public async Task M8_RoutePlanIsSavedAndLookedUp()
    {
        _db.Sql("INSERT INTO employee (EmpCode, EmpName) VALUES ('E80', 'Kiran')");
        _db.Sql("INSERT INTO unit (UnitCode, UnitName) VALUES (@Code, @Name)", new[] { new { Code = "RA", Name = "Alpha" }, new { Code = "RB", Name = "Beta" } });
        var first = await Master.Submit_ELVABEX_routePlan_tbl(new ELVABEX_routePlanModel { RouteCode = "RT8", RouteName = "North", RouteType = 8, EmpCode = "E80", UnitCode = "RA", SequenceNo = 1 });
        await Master.Submit_ELVABEX_routePlan_tbl(new ELVABEX_routePlanModel { RouteCode = "RT8", RouteName = "North", RouteType = 8, EmpCode = "E80", UnitCode = "RB", SequenceNo = 2 });
        // The message ends with the new row's id, which is parsed as the last word and identifies
        // the RA stop.
        Assert.StartsWith("Route plan saved with Id ", first.Message);
        int id = int.Parse(first.Message.Split(' ').Last());

        Assert.Equal("RA", Assert.Single(await Master.Get_ELVABEX_routeDetailById(id)).UnitCode);
        // Route names are looked up by route type 8 and appear once, even though two rows share
        // the route.
        Assert.Equal("North", Assert.Single(await Master.Get_routeNameInddl(8)).RouteName);
        Assert.Equal("Kiran", Assert.Single(await Master.Get_routewiseEmpNameInddl("RT8")).EmpName);
        Assert.Equal("Alpha", Assert.Single(await Master.Get_ShowRouteVisitdataIngv(id)).UnitName);
        // By route code, each stop's unit name is listed in sequence order.
        Assert.Equal(new[] { "Alpha", "Beta" }, (await Master.Get_RouteWiseEmpDetailsInddl("RT8")).Select(r => r.UnitName));
        Assert.Equal(new[] { 1, 2 }, (await Master.Get_RouteVisitListRouteCandEmpCWiseIngv("RT8", "E80")).Select(r => r.SequenceNo));
    }
}
