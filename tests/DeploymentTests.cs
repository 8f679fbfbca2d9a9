/*
 * xUnit tests that call the deployment data methods on a StandIn fixture and check what comes back
 * after rows go in by raw SQL or through those same methods. IClassFixture gives every test in the
 * class one shared StandIn, so data written by one test stays visible to the others. Each test
 * therefore uses its own units, tickets or names and asserts only on rows it can tell apart. The
 * Deploy helper fills a save request with fixed values, so tests pass only the fields they vary.
 */
using ELVABEX.Web.API.Models.DeployMentModel.DeployModel;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class DeploymentTests : IClassFixture<StandIn>
{
    private readonly StandIn _db;

    public DeploymentTests(StandIn db) => _db = db;

    /// <summary>
    /// Month and Year are always March 2026, and UnitName is the unit code plus " site", so D3 can
    /// expect "U3 site". Billing defaults to Monthly.
    /// </summary>
    private Task<SaveInDeploymentPlanTemplateModel> Deploy(string unit, string designation, int strength, string date, string billing = "Monthly") =>
        _db.Deployment.SaveInDeploymentPlanTemplate(new SaveInDeploymentPlanTemplateModel
        {
            Month = "March", Year = 2026, UnitCode = unit, UnitName = unit + " site", DeployedDesignation = designation,
            DeployedStrength = strength, DeploymentDate = DateTime.Parse(date), BillingTypeName = billing
        });

    [Fact]
    public async Task D1_FormLookUpsListWhatIsStored()
    {
        _db.Sql("INSERT INTO department (DepartmentName) VALUES (@Name)", new[] { new { Name = "Security" }, new { Name = "Admin" } });
        _db.Sql("INSERT INTO dutyhours (DutyHours) VALUES (@Hours)", new[] { new { Hours = 12 }, new { Hours = 8 } });
        _db.Sql("INSERT INTO deploydays (Days) VALUES (@Days)", new[] { new { Days = 30 }, new { Days = 26 } });
        _db.Sql("INSERT INTO bdperson (BDPersonName) VALUES (@Name)", new[] { new { Name = "Ravi" }, new { Name = "Asha" } });
        _db.Sql("INSERT INTO billingtype (BillingTypeName) VALUES (@Name)", new[] { new { Name = "Monthly" }, new { Name = "Daily" } });
        _db.Sql("INSERT INTO company (CompanyCode, CompanyName) VALUES (@Code, @Name)", new[] { new { Code = "C1", Name = "Elva" }, new { Code = "C2", Name = "Bex" } });
        _db.Sql("INSERT INTO branch (BranchCode, BranchName, CompanyCode) VALUES (@Code, @Name, @Company)",
            new[] { new { Code = "B1", Name = "Pune", Company = "C1" }, new { Code = "B2", Name = "Mumbai", Company = "C1" }, new { Code = "B3", Name = "Delhi", Company = "C2" } });
        _db.Sql("INSERT INTO designation (DesignationName) VALUES (@Name)", new[] { new { Name = "Supervisor" }, new { Name = "Guard" } });

        // The rows are inserted in the opposite order, yet they are expected back in ascending
        // order: Admin before Security, 8 before 12, 26 before 30.
        Assert.Equal(new[] { "Admin", "Security" }, (await _db.Deployment.GetDepartmentDetails()).Select(d => d.DepartmentName));
        Assert.Equal(new[] { 8, 12 }, (await _db.Deployment.GetDutyHoursDetailsInddl()).Select(d => d.DutyHours));
        Assert.Equal(new[] { 26, 30 }, (await _db.Deployment.GetDeploymentDays()).Select(d => d.Days));
        // Assert.Subset only checks that Asha and Ravi are among the names returned. That leaves
        // room for Meena, which D2 may add to the same shared database.
        Assert.Subset((await _db.Deployment.GetBDPersonNameInddl()).Select(p => p.BDPersonName).ToHashSet(), new[] { "Asha", "Ravi" }.ToHashSet());
        Assert.Equal(new[] { "Daily", "Monthly" }, (await _db.Deployment.GetBillingTypeInddl()).Select(b => b.BillingTypeName));
        Assert.Equal(new[] { "Bex", "Elva" }, (await _db.Deployment.GetCompanyNameInddl()).Select(c => c.CompanyName));
        // Only C1's branches are expected, so Delhi, filed under C2, is left out.
        Assert.Equal(new[] { "Mumbai", "Pune" }, (await _db.Deployment.GetBranchNameInddl("C1")).Select(b => b.BranchName));
        Assert.Equal(new[] { "Guard", "Supervisor" }, (await _db.Deployment.GetDesignationInddl()).Select(d => d.DesignationName));
    }

    [Fact]
    public async Task D2_BDPersonIsSavedOnceAndNeverBlank()
    {
        Assert.Equal("Saved", (await _db.Deployment.SaveBDPersonNameIntlb(new SaveBDPersonModel { BDPersonName = "Meena" })).Message);
        // " meena " counts as a duplicate of "Meena", so the name is compared trimmed and without
        // regard to case. A name of spaces alone is refused as blank.
        Assert.Equal("BD person name already exists", (await _db.Deployment.SaveBDPersonNameIntlb(new SaveBDPersonModel { BDPersonName = " meena " })).Message);
        Assert.Equal("BD person name is required", (await _db.Deployment.SaveBDPersonNameIntlb(new SaveBDPersonModel { BDPersonName = " " })).Message);
        // Assert.Single confirms that neither the duplicate nor the blank left a second matching
        // row.
        Assert.Single((await _db.Deployment.GetBDPersonNameInddl()).Where(p => p.BDPersonName.ToLower().Contains("meena")));
    }

    [Fact]
    public async Task D3_DeploymentPlanIsSavedAndListed()
    {
        var saved = await Deploy("U3", "Guard", 4, "2026-03-02");
        Assert.Equal("Deployment plan saved", saved.Message);
        var row = Assert.Single((await _db.Deployment.GetDeploymentPlanTemplateDataINgv()).Where(d => d.UnitCode == "U3"));
        Assert.Equal(("U3 site", "Guard", 4, new DateTime(2026, 3, 2)), (row.UnitName, row.DeployedDesignation, row.DeployedStrength, row.DeploymentDate));
    }

    [Fact]
    public async Task D4_D5_UnitsDeploymentsAndWithdrawal()
    {
        _db.Sql("INSERT INTO unit (UnitCode, UnitName, CompanyCode, ClientCode) VALUES (@Code, @Name, @Company, @Client)",
            new[] { new { Code = "U4", Name = "Atm", Company = "C1", Client = "K1" }, new { Code = "U5", Name = "Branch", Company = "C1", Client = "K1" }, new { Code = "U6", Name = "Other", Company = "C1", Client = "K2" } });
        // U6 belongs to client K2, so filtering on company C1 and client K1 returns only U4 and
        // U5.
        Assert.Equal(new[] { "U4", "U5" }, (await _db.Deployment.GetClientUnitnameCompanyBranchWise(new GetClientUnitnameCompanyBranchWiseModel { CompanyCode = "C1", ClientCode = "K1" })).Select(u => u.UnitCode));

        await Deploy("U4", "Guard", 10, "2026-03-01");
        await Deploy("U4", "Supervisor", 2, "2026-03-01");
        Assert.Equal(new[] { ("Guard", 10), ("Supervisor", 2) }, (await _db.Deployment.GetShowUnitWiseDeploymentDetailsData("U4")).Select(d => (d.DeployedDesignation, d.DeployedStrength)));

        var withdrawal = await _db.Deployment.WithdrawlDeploymentPlanTemplate(new WithdrawlDeploymentModel
        {
            Month = "March", Year = 2026, UnitCode = "U4", WithDrawType = "Partial", WithDrawDate = new DateTime(2026, 3, 20), WithdrawlDesignation = "Guard", Strength = 3
        });
        // This is a partial withdrawal of 3 of the 10 Guards deployed above. The Guard strength
        // left is 10 - 3 = 7, while the 2 Supervisors are untouched.
        Assert.Equal("Withdrawn 3 Guard from U4", withdrawal.Message);
        // Year goes in here as the string "2026", while the withdrawal request above takes it as
        // an int.
        var left = await _db.Deployment.GetUnitCodeWiseWithDrowData(new HRMSUnitSelectDataForWithdrowModel { Month = "March", Year = "2026", UnitCode = "U4" });
        Assert.Equal(new[] { ("Guard", 7), ("Supervisor", 2) }, left.Select(d => (d.DeployedDesignation, d.Strength)));
    }

    [Fact]
    public async Task D6_ReportsFilterByDatesAndType()
    {
        await Deploy("R1", "Guard", 1, "2025-01-10", "Daily");
        await Deploy("R2", "Guard", 1, "2025-01-20", "Monthly");
        // All three plans carry March 2026 from Deploy, so the filter can only tell them apart by
        // DeploymentDate. R1 (Jan 10) and R2 (Jan 20) fall in January 2025 and R3 (Feb 10) does
        // not; Type "Daily" then leaves only R1.
        await Deploy("R3", "Guard", 1, "2025-02-10", "Daily");
        var report = new RptShowDeploymentDataModel { Type = "All", FromDate = "2025-01-01", ToDate = "2025-01-31" };
        Assert.Equal(new[] { "R1", "R2" }, (await _db.Deployment.RptShowDeploymentData(report)).Select(r => r.UnitCode));
        report.Type = "Daily";
        Assert.Equal(new[] { "R1" }, (await _db.Deployment.RptShowDeploymentData(report)).Select(r => r.UnitCode));

        // Only R1 is both a Full withdrawal and dated in January: R2 is Partial, and R3 falls in
        // March.
        foreach (var (unit, type, date) in new[] { ("R1", "Full", "2025-01-15"), ("R2", "Partial", "2025-01-16"), ("R3", "Full", "2025-03-01") })
            await _db.Deployment.WithdrawlDeploymentPlanTemplate(new WithdrawlDeploymentModel { UnitCode = unit, WithDrawType = type, WithDrawDate = DateTime.Parse(date), Strength = 1 });
        var withdrawn = await _db.Deployment.RptShowDateWiseWithdrawlDeployment(new RptDateWiseWithdrawlDeploymentModel { Type = "Full", FromDate = "2025-01-01", ToDate = "2025-01-31" });
        Assert.Equal(new[] { "R1" }, withdrawn.Select(r => r.UnitCode));
    }

    [Fact]
    public async Task D7_FieldOfficerClosesATicket()
    {
        _db.Sql("INSERT INTO ticket (TicketNo, UnitCode, Description, TicketStatus) VALUES (@No, 'T1', @Text, 'Open')",
            new[] { new { No = "TK1", Text = "Gate light" }, new { No = "TK2", Text = "Guard absent" } });
        // Type carries the same "T1" that the insert wrote into UnitCode, and RptType "Open"
        // matches the TicketStatus given to both rows.
        var open = new GetTicketDetailsOnFoAppModel { Type = "T1", RptType = "Open" };
        Assert.Equal(new[] { "TK1", "TK2" }, (await _db.Deployment.GetTicketDetailsDataOnFieldOfficerApp(open)).Select(t => t.TicketNo));

        var update = await _db.Deployment.FieldOfficerUpdateTicket(new FieldOfficerUpdateTicketModel { TicketNo = "TK1", FoEmpCode = "E1", FoRemark = "Fixed", TicketStatus = "Closed" });
        Assert.Equal("Ticket TK1 Closed", update.Message);
        // Closing TK1 drops it from the Open list. An unknown ticket number then yields a message
        // rather than an exception.
        Assert.Equal(new[] { "TK2" }, (await _db.Deployment.GetTicketDetailsDataOnFieldOfficerApp(open)).Select(t => t.TicketNo));
        Assert.Equal("Ticket not found", (await _db.Deployment.FieldOfficerUpdateTicket(new FieldOfficerUpdateTicketModel { TicketNo = "TK9" })).Message);
    }

    [Fact]
    public async Task DatabaseErrorReachesTheCallerAsAnException()
    {
        _db.Sql("ALTER TABLE billingtype RENAME TO billingtype_off");
        try
        {
            var error = await Assert.ThrowsAsync<SqlException>(() => _db.Deployment.GetBillingTypeInddl());
            Assert.Contains("billingtype", error.Message);
        }
        finally
        {
            // Restoring the name matters because the fixture is shared: other tests that read
            // billingtype would fail without it.
            _db.Sql("ALTER TABLE billingtype_off RENAME TO billingtype");
        }
    }
}
