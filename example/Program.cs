// Saves a BD person and lists them all, calling the library as the API's controllers do.
using ELVABEX.Web.API.Models.DeployMentModel.DeployModel;
using ELVABEX.Web.API.Repository;
using ELVABEX.Web.API.Repository.DeploymentImplementation;
using ELVABEX.Web.API.Repository.Implementation;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;

// The configuration is read from appsettings.json in the executable's folder.
var configuration = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build();
// The same configuration object fills all four constructor arguments.
var dbContext = new ELVABEXDbContext(configuration, configuration, configuration, configuration);
// NullLogger discards every log entry the repository writes.
var deployment = new DeploymentMAsterRepository(dbContext, NullLogger<MasterRepository>.Instance);

// The first command-line argument, when given, is the name to save; otherwise a fixed sample name
// is used.
var saved = await deployment.SaveBDPersonNameIntlb(new SaveBDPersonModel { BDPersonName = args.Length > 0 ? args[0] : "Asha Rao" });
// Shows the Message carried on the model that the save returns.
Console.WriteLine($"{saved.BDPersonName}: {saved.Message}");
foreach (var person in await deployment.GetBDPersonNameInddl())
    Console.WriteLine($"{person.Id} {person.BDPersonName}");
