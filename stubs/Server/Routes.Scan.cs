using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>
        /// Scan paths. The Hanwang OCR service (Messages.Hanwang_Url + Hanwang_RelativeUrl) reads the posted
        /// image with Debian's tesseract. "My scans" records, the question searches (aft, boli) that look the
        /// image's text up among the questions in data/scan.json, and the deep-recognition results kept per scan,
        /// each found question's HTML put in the third-party store (HtmlFile). The behaviour records (syslog).
        /// </summary>
        public static void MapScan(WebApplication app, Store store)
        {
            var scans = new ConcurrentDictionary<string, JsonObject>();
            var questions = new ConcurrentDictionary<string, JsonNode>();

            app.MapPost("/hanwang/ocr", async (HttpRequest request) =>
            {
                JsonNode body = await JsonNode.ParseAsync(request.Body);
                if ((string)body?["Key"] != (string)store["scan"]["HanwangKey"])
                {
                    return Results.Json(new { Code = 0, Result = "Key 无效" });
                }
                byte[] image;
                try
                {
                    image = Convert.FromBase64String((string)body["Base64img"] ?? "");
                }
                catch (FormatException)
                {
                    return Results.Json(new { Code = 0, Result = "图片不是 base64" });
                }
                string text = Tesseract(image);
                if (text == null)
                {
                    return Results.Json(new { Code = 0, Result = "图片无法识别" });
                }
                // Combine: the text's lines joined without the blank ones between them.
                if ((bool?)body["Combine"] == true)
                {
                    text = string.Join("\n", text.Split('\n').Where(l => l.Trim() != ""));
                }
                return Results.Json(new { Code = 1, Result = text.Trim() });
            });

            app.MapPost("/api/v1/scan/create", async (HttpRequest request) =>
            {
                JsonObject scan = (await JsonNode.ParseAsync(request.Body))?.AsObject();
                if (scan == null || string.IsNullOrEmpty((string)scan["FilePath"]))
                {
                    return Results.Json(Fail("扫描图片路径为空"));
                }
                // the record is known by its image's name (the program names each collected scan with a new GUID)
                string id = Path.GetFileNameWithoutExtension((string)scan["FilePath"]);
                scan["ID"] = id;
                scan["IsDepth"] = false;
                scans[id] = scan;
                return Results.Json(Ok(id));
            });

            JsonObject Scan(string scanId) => scans.TryGetValue(scanId ?? "", out JsonObject scan) ? scan : null;
            // The deep-recognition part of a scan record (ThirdQuestionIDs).
            object Depth(JsonObject scan) => new
            {
                IsDepth = (bool)scan["IsDepth"],
                ThirdFlag = (string)scan["ThirdFlag"],
                Found = (bool?)scan["Found"] ?? false,
                Remarks = (string)scan["Remarks"],
                DepthDate = (string)scan["DepthDate"],
                ThirdIDs = scan["Questions"]?.AsArray().Select(q => new { ID = (string)q["ID"], ThirdID = (string)q["ThirdID"], HtmlFile = (string)q["HtmlFile"] }),
                Questions = scan["Questions"]
            };
            app.MapGet("/api/v1/scan/thirdids", (string scanId) =>
                Scan(scanId) is JsonObject scan ? Results.Json(Ok(Depth(scan))) : Results.Json(Fail("扫描记录不存在")));

            // Stores a search's questions as the scan's deep-recognition result.
            IResult SaveDepth(string scanId, string thirdFlag, bool found, string remarks, IEnumerable<JsonNode> list)
            {
                JsonObject scan = Scan(scanId);
                if (scan == null)
                {
                    return Results.Json(Fail("扫描记录不存在"));
                }
                var saved = new JsonArray();
                foreach (JsonNode q in list)
                {
                    JsonNode copy = q.DeepClone();
                    copy["ID"] = Guid.NewGuid().ToString("N");
                    copy["ScanID"] = scanId;
                    copy["ThirdFlag"] = thirdFlag;
                    // the found question's HTML, from its own content in data/scan.json, in the third-party store
                    JsonNode own = store["scan"]["Questions"].AsArray().FirstOrDefault(s => (string)s["ThirdID"] == (string)copy["ThirdID"]) ?? copy;
                    copy["HtmlFile"] = $"aft/{(string)own["ThirdID"] ?? (string)copy["ID"]}.html";
                    PutThird((string)copy["HtmlFile"], $"<html><head><meta charset=\"utf-8\"></head><body>{(string)own["Topic"]}{(string)own["Answer"]}{(string)own["Analysis"]}</body></html>");
                    questions[(string)copy["ID"]] = copy;
                    saved.Add(copy);
                }
                scan["IsDepth"] = true;
                scan["ThirdFlag"] = thirdFlag;
                scan["Found"] = found;
                scan["Remarks"] = remarks;
                scan["DepthDate"] = DateTime.Now.ToString("s");
                scan["Questions"] = saved;
                return Results.Json(Ok(Depth(scan)));
            }

            // DepthInput: the questions the aft search found.
            app.MapPost("/api/v1/scan/depth", async (HttpRequest request) =>
            {
                JsonNode body = await JsonNode.ParseAsync(request.Body);
                return SaveDepth((string)body?["ScanID"], (string)body?["ThirdFlag"], (bool?)body?["Found"] ?? false, (string)body?["Remarks"],
                    body?["Questions"]?.AsArray() ?? new JsonArray());
            });

            // AddBliQuestionsInput: the boli search's question texts, each with its extra (answer, analysis, ...).
            app.MapPost("/api/v1/scan/depth/bli", async (string scanId, HttpRequest request) =>
            {
                JsonNode body = await JsonNode.ParseAsync(request.Body);
                var contents = body?["Contents"]?.AsArray() ?? new JsonArray();
                var extra = body?["Extra"]?.AsArray() ?? new JsonArray();
                var list = contents.Select((c, i) =>
                {
                    JsonNode q = i < extra.Count && extra[i] != null ? JsonNode.Parse((string)extra[i]) : new JsonObject();
                    q["Topic"] = (string)c;
                    return q;
                }).ToList();
                return SaveDepth(scanId, "boli", list.Count > 0, list.Count > 0 ? "" : "未找到习题", list);
            });

            // Behaviour records (SysLogHelper): each scan or OCR counted by its kind and type.
            var logs = new ConcurrentDictionary<string, int>();
            app.MapGet("/api/v1/syslog/{kind:regex(^(scanlog|ocrlog)$)}/{type:int}", (string kind, int type) =>
                Results.Json(Ok(logs.AddOrUpdate($"{kind}/{type}", 1, (k, count) => count + 1).ToString())));

            app.MapGet("/api/v1/scan/thirdquestion", (string id) =>
                questions.TryGetValue(id ?? "", out JsonNode q) ? Results.Json(Ok(q)) : Results.Json(Fail("习题不存在")));

            // The first question of a scan's result, as it is (no BaseEntity).
            app.MapGet("/api/v1/scan/thirdquestion/topic", (string scanId) =>
                Results.Json(Scan(scanId)?["Questions"]?.AsArray().FirstOrDefault() ?? new JsonObject()));

            // The questions of data/scan.json whose text the image holds, best first.
            async Task<List<JsonNode>> Search(HttpRequest request)
            {
                IFormFile file = request.HasFormContentType ? (await request.ReadFormAsync()).Files.FirstOrDefault() : null;
                if (file == null)
                {
                    return new List<JsonNode>();
                }
                var image = new MemoryStream();
                await file.CopyToAsync(image);
                string text = Plain(Tesseract(image.ToArray()) ?? "");
                return store["scan"]["Questions"].AsArray()
                    .Select(q => (q, score: Overlap(Plain((string)q["Topic"]), text)))
                    .Where(m => m.score >= 0.5).OrderByDescending(m => m.score).Select(m => m.q).ToList();
            }

            // AftQuestionEntity: the best match, is_figured_out 0 when none.
            app.MapPost("/api/v1/scan/third/aft", async (HttpRequest request) =>
            {
                JsonNode q = (await Search(request)).FirstOrDefault();
                var result = q == null ? (object)new { image_search_id = Guid.NewGuid().ToString("N"), is_figured_out = 0 } : new
                {
                    image_search_id = (string)q["ThirdID"],
                    is_figured_out = 1,
                    answer_html_content = (string)q["Answer"],
                    subject = (string)q["LearningStageSubjectName"],
                    knowledge_point = (string)q["Knowledge"],
                    @abstract = (string)q["Topic"],
                    unified_label = new { difficulty = new { id = (int)q["DifficaltID"], name = (string)q["DifficaltName"] } }
                };
                return Results.Json(new { question = new { status = "0", msg = q == null ? "未找到习题" : "ok", success = "true",
                    data = new { meta = new { status = 0, msg = "ok" }, data = new { search_result = result } } } });
            });

            // BoliQuestionData: every match, its text in data and the rest of it (JSON) in extra.
            app.MapPost("/api/v1/scan/third/boli", async (HttpRequest request) =>
            {
                List<JsonNode> found = await Search(request);
                return Results.Json(new
                {
                    Found = found.Count > 0,
                    result = found.Count > 0 ? "success" : "fail",
                    errors = found.Count > 0 ? null : new { code = 404, message = "未找到习题", developer_message = "no question matches the image text" },
                    message = "",
                    data = found.Select(q => (string)q["Topic"]),
                    extra = found.Select(q =>
                    {
                        JsonObject rest = q.DeepClone().AsObject();
                        rest.Remove("Topic");
                        return rest.ToJsonString();
                    })
                });
            });
        }

        /// <summary>Runs `tesseract image stdout -l chi_sim+eng`; null when it fails.</summary>
        private static string Tesseract(byte[] image)
        {
            string file = Path.Combine(Path.GetTempPath(), "scan-" + Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(file, image);
            try
            {
                var start = new ProcessStartInfo("tesseract") { RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
                foreach (string arg in new[] { file, "stdout", "-l", "chi_sim+eng" })
                {
                    start.ArgumentList.Add(arg);
                }
                using Process process = Process.Start(start);
                process.StandardError.ReadToEndAsync();
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0 ? text : null;
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Text without tags and white space.</summary>
        private static string Plain(string html) => Regex.Replace(Regex.Replace(html ?? "", "<[^>]*>", ""), @"\s", "");

        /// <summary>The share of the question's character pairs found in the text.</summary>
        private static double Overlap(string question, string text)
        {
            if (question.Length < 2)
            {
                return 0;
            }
            int pairs = Enumerable.Range(0, question.Length - 1).Count(i => text.Contains(question.Substring(i, 2)));
            return pairs / (double)(question.Length - 1);
        }
    }
}
