using System.IO.Compression;
using System.Text.Json.Nodes;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>Start-up paths: the version checks, the server probe and the ad package.</summary>
        public static void MapStart(WebApplication app, Store store)
        {
            app.MapGet("/api/appversion/v1/{appType}/version", (string appType, HttpRequest request) =>
            {
                JsonNode row = store["versions"][appType];
                if (row == null)
                {
                    return Results.Json(Fail("no version for " + appType));
                }
                JsonNode reply = row.DeepClone();
                reply["AppType"] = appType;
                reply["Url"] = $"{request.Scheme}://{request.Host}/{row["Url"]}";
                return Results.Json(Ok(reply));
            });

            app.MapGet("/api/v1/test/testapi", () => Results.Json(Ok("ok")));

            // The ad package: an OPC zip ([Content_Types].xml first) of the files in data/ad, served with Range support.
            app.MapGet("/files/ad.zip", () =>
            {
                var zip = new MemoryStream();
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                {
                    string dir = Path.Combine(store.Dir, "ad");
                    string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
                    var types = string.Join("", files.Select(f => Path.GetExtension(f).TrimStart('.')).Distinct()
                        .Select(e => $"<Default Extension=\"{e}\" ContentType=\"application/octet-stream\" />"));
                    using (var writer = new StreamWriter(archive.CreateEntry("[Content_Types].xml").Open()))
                    {
                        writer.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" + types + "</Types>");
                    }
                    foreach (string file in files)
                    {
                        archive.CreateEntryFromFile(file, Path.GetRelativePath(dir, file).Replace('\\', '/'));
                    }
                }
                return Results.File(zip.ToArray(), "application/zip", "ad.zip", enableRangeProcessing: true);
            });
        }
    }
}
