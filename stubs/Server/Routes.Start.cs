using System.Text.Json.Nodes;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>Start-up paths: the version checks and the server probe.</summary>
        public static void MapStart(WebApplication app, Store store)
        {
            app.MapGet("/api/v1/test/testapi", () => Results.Json(Ok("ok")));
        }
    }
}
