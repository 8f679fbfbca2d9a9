using Dapper;
using ELVABEX.Web.API.Repository;
using ELVABEX.Web.API.Repository.DeploymentImplementation;
using ELVABEX.Web.API.Repository.Implementation;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using System.Collections.Generic;
using System.Data.SqlClient;

/// <summary>Starts the SQL Server stand-in on a free port and builds the repositories as a caller would.</summary>
public class StandIn
{
    private readonly string _connectionString;
    public readonly DeploymentMAsterRepository Deployment;
    public readonly MasterRepository Master;
    public readonly UserRepository Users;

    public StandIn()
    {
        _connectionString = $"Server=127.0.0.1,{new SqlServer.Server(0).Port};Database=ELVABEX;User Id=app;Password=app;Encrypt=false";
        // Each argument gets a configuration holding only its own key, so a connection read from the wrong one fails.
        IConfiguration Config(string key) => new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { ["ConnectionString:" + key] = _connectionString }).Build();
        var dbContext = new ELVABEXDbContext(Config("SqlConnection_ELVABEX"), Config("SqlConnection"), Config("SqlConnection_Deploy"), Config("SqlConnection_PriceRevision"));
        Deployment = new DeploymentMAsterRepository(dbContext, NullLogger<MasterRepository>.Instance);
        Master = new MasterRepository(dbContext, NullLogger<MasterRepository>.Instance);
        Users = new UserRepository(dbContext, NullLogger<UserRepository>.Instance);
    }

    /// <summary>Runs SQL once, or once per item of a list of parameter objects.</summary>
    public void Sql(string sql, object parameters = null)
    {
        using (var connection = new SqlConnection(_connectionString)) connection.Execute(sql, parameters);
    }
}
