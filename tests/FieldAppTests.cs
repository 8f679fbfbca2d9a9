/*
 * Exercises MasterRepository's field-app calls against the database behind a StandIn fixture:
 * visit plans and diversions, site visits, log-ins, menus, state dashboards, live-map tracking and
 * drop-downs. Helpers seed units by raw SQL, while tracking points and route plans go through the
 * repository's own submit methods. xUnit shares one StandIn across the class, so rows written by
 * one test stay visible to the others, and several assertions filter out other tests' codes before
 * comparing.
 */
using ELVABEX.Web.API.Models.Model.MasterModel;
using ELVABEX.Web.API.Repository.Implementation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class FieldAppTests : IClassFixture<StandIn>
{
    private readonly StandIn _db;
    private MasterRepository Master => _db.Master;

    public FieldAppTests(StandIn db) => _db = db;

    /// <summary>
    /// Dapper runs the statement once per item of the projected sequence, so each tuple becomes one
    /// unit row. The name is the code plus " site", and every unit gets company C and client K,
    /// which the lookups by company and client rely on.
    /// </summary>
    private void Units(params (string Code, int State, double Lat, double Lon)[] units) =>
        _db.Sql("INSERT INTO unit (UnitCode, UnitName, CompanyCode, ClientCode, StateId, Latitude, Longitude) VALUES (@Code, @Code || ' site', 'C', 'K', @State, @Lat, @Lon)",
            units.Select(u => new { u.Code, u.State, u.Lat, u.Lon }));

    /// <summary>
    /// Longitude is set equal to latitude, so tracked points and the equal-coordinate units all lie
    /// on one diagonal and distance order follows latitude alone; battery defaults to 80.
    /// </summary>
    private Task Track(string emp, double lat, int battery = 80) =>
        Master.Submit_ELVABEX_realTimeTracking_tbl(new ELVABEX_realTimeTrackingModel { EmpCode = emp, Latitude = lat, Longitude = lat, BatteryPercentage = battery });

    private Task Route(string route, string emp, string unit, int sequence) =>
        Master.Submit_ELVABEX_routePlan_tbl(new ELVABEX_routePlanModel { RouteCode = route, RouteName = route, EmpCode = emp, UnitCode = unit, SequenceNo = sequence });

    [Fact]
    public async Task M9_VisitPlansDiversionsAndNearestUnits()
    {
        Units(("V1", 0, 10, 10), ("V2", 0, 20, 20), ("V3", 0, 11, 11));
        var plan = await Master.Submit_ELVABEX_visitPlan_tbl(new ELVABEX_visitPlanModel { EmpCode = "E9", UnitCode = "V2", VisitDate = "2026-05-01" });
        await Master.Submit_ELVABEX_visitPlan_tbl(new ELVABEX_visitPlanModel { EmpCode = "E9", UnitCode = "V1", VisitDate = "2026-05-02" });
        await Master.Submit_ELVABEX_visitPlan_tbl(new ELVABEX_visitPlanModel { EmpCode = "E9", UnitCode = "V3", VisitDate = "2026-05-03" });
        // The submit message ends with the new plan's id, so the last space-separated word is
        // parsed; this ties the diversion to the first plan, whose unit is V2.
        int planId = int.Parse(plan.Message.Split(' ').Last());
        var diversion = new visitPlan_DiversionModel { VisitPlanId = planId, UnitCode = "V3", Reason = "Road closed" };
        Assert.Equal("Diversion saved", (await Master.ELVABEX_visitPlan_Diversion_tbl(diversion)).Message);
        diversion.VisitPlanId = 999;
        Assert.Equal("Visit plan not found", (await Master.ELVABEX_visitPlan_Diversion_tbl(diversion)).Message);

        var diverse = Assert.Single(await Master.ELVABEX_getVisitDiverseRouteIngv(new DiverseVisitIngvModel { EmpCode = "E9", FromDate = "2026-05-01", ToDate = "2026-05-31" }));
        // The diverse-route row pairs the plan's own unit with the unit actually visited: V2 was
        // planned and V3 was visited.
        Assert.Equal(("V2", "V3", "Road closed"), (diverse.PlannedUnitCode, diverse.UnitCode, diverse.Reason));
        Assert.Equal(planId, Assert.Single(await Master.Get_ELVABEX_visitPlanDiversionDetails("E9")).VisitPlanId);

        await Track("E9", 10.1);
        // With the latest point at (10.1, 10.1), V1 at (10, 10) is about 0.14 away, V3 at (11, 11)
        // about 1.27 and V2 at (20, 20) about 14, so the expected order is nearest first, not by
        // visit date.
        Assert.Equal(new[] { "V1", "V3", "V2" }, (await Master.GetVisitPlanForEmpCode("E9")).Select(u => u.UnitCode));
        await Route("RP9", "E9", "V2", 1);
        await Route("RP9", "E9", "V1", 2);
        // V2 has sequence 1 yet V1 comes first, so this list is also expected in distance order
        // from the tracked point rather than in sequence order.
        Assert.Equal(new[] { "V1", "V2" }, (await Master.GetVisitPlanRPEmpCodeWise("E9")).Select(u => u.UnitCode));
    }

    [Fact]
    public async Task M10_SiteVisitsPointsAndAuditReport()
    {
        Units(("S1", 0, 1, 1), ("S2", 0, 2, 2));
        _db.Sql("INSERT INTO employee (EmpCode, EmpName) VALUES ('E10', 'Divya')");
        var visits = new List<ELVABEX_foSiteVisitModel> { new() { EmpCode = "E10", UnitCode = "S1", Remark = "All fine" }, new() { EmpCode = "E10", UnitCode = "S2", Remark = "Gate broken" } };
        var last = await Master.Submit_ELVABEX_foSiteVisitLst(visits);
        // The list submit reports only the last saved visit, and its id is the third word of the
        // message.
        Assert.Matches("^Site visit [0-9]+ saved$", last.Message);
        // Auditing that id returns one row joined to the employee and unit names with the S2
        // remark, so the id belongs to the list's last visit.
        var audit = Assert.Single(await Master.GetELVABEX_GetAuditReportDetails(last.Message.Split(' ')[2]));
        Assert.Equal(("Divya", "S2 site", "Gate broken"), (audit.EmpName, audit.UnitName, audit.Remark));
        // Units from M9 also have company C and client K, so only codes starting with S are
        // compared.
        Assert.Equal(new[] { "S1", "S2" }, (await Master.Get_ELVABEX_OBTEROBankSiteVisitePoints("C", "K")).Select(p => p.UnitCode).Where(c => c.StartsWith("S")));
    }

    [Fact]
    public async Task M11_LogInCredentialsAreFoundOnlyByTheirPassword()
    {
        var credentials = new List<ELVABEX_CreateLoginCredModel> { new() { UserName = "fo1", UserPass = "p1", EmpCode = "E11" }, new() { UserName = "fo2", UserPass = "p2", EmpCode = "E12" } };
        Assert.Equal("2 log-ins created", (await Master.Submit_ELVABEX_CreateLogInCred_Json(credentials)).Message);
        Assert.Equal("E12", Assert.Single(await Master.Get_ELVABEX_CredDetailsData("fo2", "p2")).EmpCode);
        // The same user name with the other account's password finds nothing, so the lookup
        // matches name and password together.
        Assert.Empty(await Master.Get_ELVABEX_CredDetailsData("fo2", "p1"));
    }

    [Fact]
    public async Task M12_M13_MenuRolesAndAccessTypes()
    {
        Assert.Equal("Menu saved", (await Master.SubmitIn_ELVABEX_MenuTbl(new SubmitIn_ELVABEX_MenuModel { MenuName = "Visits", Url = "/visits" })).Message);
        await Master.SubmitIn_ELVABEX_MenuTbl(new SubmitIn_ELVABEX_MenuModel { MenuName = "Panic", Url = "/panic" });
        Assert.Equal(new[] { "/visits", "/panic" }, (await Master.GetELVABEX_Menu_tbl()).Select(m => m.Url));
        _db.Sql("INSERT INTO role (RoleName) VALUES (@Name)", new[] { new { Name = "Admin" }, new { Name = "Field officer" } });
        _db.Sql("INSERT INTO accesstype (AccessTypeName) VALUES (@Name)", new[] { new { Name = "Web" }, new { Name = "App" } });
        Assert.Equal(new[] { "Admin", "Field officer" }, (await Master.GETROLE()).Select(r => r.RoleName));
        Assert.Equal(new[] { "Web", "App" }, (await Master.ELVABEX_Master_AccessTypeTable()).Select(a => a.AccessTypeName));
    }

    [Fact]
    public async Task M14_StateDashboardCountsAndFiltersByState()
    {
        _db.Sql("INSERT INTO state (Id, StateName) VALUES (@Id, @Name)", new[] { new { Id = 41, Name = "Goa" }, new { Id = 42, Name = "Kerala" } });
        Units(("G1", 41, 15, 74), ("G2", 41, 15.5, 74), ("K1", 42, 10, 76));
        // G1 gets two panic alerts and K1 one, which drives the panic counts asserted below.
        foreach (var unit in new[] { "G1", "G1", "K1" })
            await Master.Submit_ELVABEX_postInPanicMaster(new ELVABEX_postInPanic { EmpCode = "E14", UnitCode = unit, Remark = unit });
        await Route("RG", "E14", "G1", 1);
        // These answers carry only a unit code, so the state filter below reaches them through the
        // unit's state: G2 has one Yes and one No, and K1's No belongs to state 42.
        await Master.Submit_ELVABEX_FoChecklist_Json(new List<ELVABEX_FoChecklistModel> { new() { UnitCode = "G2", Answer = "Yes" }, new() { UnitCode = "G2", Answer = "No" }, new() { UnitCode = "K1", Answer = "No" } });
        var today = DateTime.UtcNow.ToString("yyyy-MM-dd");

        Assert.Equal(new[] { "G1", "G1" }, (await Master.GetPanicDataByStateAsync("41")).Select(p => p.UnitCode));
        Assert.Equal(3, (await Master.GetPanicDataByStateAsync()).Count(p => p.EmpCode == "E14"));
        // State 41 has units G1 and G2 and two panics, both on G1; state 42 has K1 with one panic.
        Assert.Equal(new[] { ("Goa", 2, 2), ("Kerala", 1, 1) }, (await Master.Getstatewisecount()).Select(s => (s.StateName, s.SiteCount, s.PanicCount)));
        Assert.Equal(1, Assert.Single(await Master.Getsitecountbystate("42")).SiteCount);
        // Only state 41 has a route stop (RG on G1), which gives counts 1 and 0 in state order.
        Assert.Equal(new[] { 1, 0 }, (await Master.Getrpcountbystate()).Select(s => s.RPCount));
        Assert.Equal("RG", Assert.Single(await Master.getrpdetails("41")).RouteCode);
        Assert.Equal(new[] { "G1", "G2" }, (await Master.Getsitesdetails("41")).Select(s => s.UnitCode));
        // Only G2's two answers fall in state 41 for today's UTC date. They are grouped by answer
        // and sorted alphabetically, each with a count of 1.
        Assert.Equal(new[] { ("No", 1), ("Yes", 1) }, (await Master.GetChecklistObservationscount("41", today, today)).Select(o => (o.Answer, o.ObservationCount)));
    }

    [Fact]
    public async Task M15_LiveMapFollowsEachEmployeesLatestPoint()
    {
        _db.Sql("INSERT INTO employee (EmpCode, EmpName, StateId) VALUES (@Code, @Code, @State)", new[] { new { Code = "ON", State = 51 }, new { Code = "LOW", State = 52 }, new { Code = "OFF", State = 51 } });
        // OFF's only point is written directly with a timestamp two hours old, so it counts as
        // stale while the points submitted below are current; that makes OFF the single offline
        // employee.
        _db.Sql("INSERT INTO tracking (EmpCode, Latitude, Longitude, BatteryPercentage, TrackedOn) VALUES ('OFF', 1, 1, 90, datetime('now', @Age))", new { Age = "-2 hours" });
        await Track("ON", 5, 15);
        await Track("ON", 6);
        await Track("LOW", 7, 10);
        Units(("M1", 0, 1, 1), ("M2", 0, 2, 2));
        await Route("RM", "ON", "M2", 2);
        await Route("RM", "ON", "M1", 1);

        Assert.Equal(new[] { "OFF", "ON" }, (await Master.GetLAT_LON_MAP("51")).Select(p => p.EmpCode));
        // Only ON is online in state 51, and it is placed at its later point, latitude 6, not at
        // 5.
        Assert.Equal(new[] { ("ON", 6.0) }, (await Master.GetUserstatusonline("51")).Select(u => (u.EmpCode, u.Latitude)));
        // E9 can still be online from its tracking point in M9, because the fixture is shared, so
        // it is dropped before comparing.
        Assert.Equal(new[] { "LOW", "ON" }, (await Master.Getstatusonlineformap()).Select(u => u.EmpCode).Where(e => e != "E9"));
        Assert.Equal("OFF", Assert.Single(await Master.Getuserstatusoffline()).EmpCode);
        // Only LOW, at battery 10, is flagged. ON is not flagged even though its first point read
        // 15, because its latest point reads 80.
        Assert.Equal("LOW", Assert.Single(await Master.Getuserstatuslowbattery()).EmpCode);
        Assert.Equal(new[] { 5.0, 6.0 }, (await Master.Getrealtimepathstatusformap("ON")).Select(p => p.Latitude));
        // Stops come back by sequence number, M1 then M2, even though M2 was added first.
        Assert.Equal(new[] { "M1", "M2" }, (await Master.Getrealtimeroutepath("ON")).Select(s => s.UnitCode));
    }

    [Fact]
    public async Task M16_DropDowns()
    {
        _db.Sql("INSERT INTO unit (UnitCode, UnitName, ClientCode, ClientName, RegionId, BranchCode) VALUES (@Code, @Code, 'KB', 'Bank', 6, @Branch)",
            new[] { new { Code = "D1", Branch = "7" }, new { Code = "D2", Branch = "8" } });
        _db.Sql("INSERT INTO employee (EmpCode, EmpName) VALUES (@Code, @Name)", new[] { new { Code = "E161", Name = "Zoya" }, new { Code = "E162", Name = "Amit" } });
        Assert.Equal(new[] { "D1", "D2" }, (await Master.ELVABEX_BRANCHREGIONCLIENT(6)).Select(u => u.UnitCode));
        Assert.Equal(new[] { "D2" }, (await Master.ELVABEX_BRANCHREGIONCLIENT(6, 8)).Select(u => u.UnitCode));
        // Other tests add employees as well, so only these two names are compared; they come back
        // sorted by name.
        Assert.Equal(new[] { "Amit", "Zoya" }, (await Master.Get_EmpNameInddl()).Select(e => e.EmpName).Where(n => n is "Amit" or "Zoya"));
        Assert.Contains("D1", (await Master.Get_UnitNameInddl()).Select(u => u.UnitName));
    }
}
