// Stand-in for the REST server the program talks to (Global.ServerHost). It answers only the
// paths the program calls, computing each reply from the request and the data files in data/.
// Each Routes.*.cs file adds the paths of one part of the program through a Map* method.
using System.Reflection;
using FENVELOR.Server;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
// The program reads replies with exact property names (JObject["Data"]), so names stay as written.
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
var store = new Store(Path.Combine(AppContext.BaseDirectory, "data"));
foreach (MethodInfo map in typeof(Routes).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name.StartsWith("Map")))
{
    map.Invoke(null, new object[] { app, store });
}
app.Run();
