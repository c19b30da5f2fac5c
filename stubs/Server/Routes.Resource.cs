using System.Collections.Concurrent;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.StaticFiles;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>
        /// Resource paths: the use counts of cloud and school resources (ApiDataHelper.UpdateCloudResourceUse /
        /// UpdateSchoolResourceUse), kept while the stand-in runs, and the help videos (FrmSelfVideo, VideoHost)
        /// served from data/video.
        /// </summary>
        public static void MapResource(WebApplication app, Store store)
        {
            // area (cloud|school) → resource id → "OperateType" (or "OperateType失败") → count
            var uses = new ConcurrentDictionary<string, ConcurrentDictionary<string, int>>();
            string Key(string area, string id) => area + "/" + id;

            // Body: ResourceUseDto {ResoureID, OperateType, OperateResult (1: success)}; the reply is the new count.
            app.MapPost("/api/v1/resource/{area}/operate", async (HttpRequest request, string area) =>
            {
                if (area != "cloud" && area != "school")
                {
                    return Results.NotFound();
                }
                JsonNode body = await JsonNode.ParseAsync(request.Body);
                string id = (string)body?["ResoureID"];
                string type = (string)body?["OperateType"];
                if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(type))
                {
                    return Results.Json(Fail("资源ID或操作类型为空"));
                }
                string counted = (int?)body["OperateResult"] == 1 ? type : type + "失败";
                int count = uses.GetOrAdd(Key(area, id), _ => new ConcurrentDictionary<string, int>()).AddOrUpdate(counted, 1, (_, n) => n + 1);
                return Results.Json(Ok(count));
            });

            // The counts recorded for one resource, e.g. {"云资源下载":2}.
            app.MapGet("/api/v1/resource/{area}/operate", (string area, string id) =>
                uses.TryGetValue(Key(area, id ?? ""), out var counts) ? Results.Json(Ok(counts)) : Results.Json(Fail("未记录该资源的使用")));

            // Help videos: data/video/{path}, with byte ranges for the player.
            string videoDir = Path.GetFullPath(Path.Combine(store.Dir, "video"));
            app.MapGet("/video/{**path}", (string path) =>
            {
                string file = Path.GetFullPath(Path.Combine(videoDir, path ?? ""));
                if (!file.StartsWith(videoDir + Path.DirectorySeparatorChar) || !File.Exists(file))
                {
                    return Results.NotFound();
                }
                new FileExtensionContentTypeProvider().TryGetContentType(file, out string type);
                return Results.File(file, type ?? "application/octet-stream", enableRangeProcessing: true);
            });
        }
    }
}
