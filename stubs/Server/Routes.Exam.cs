using System.Collections.Concurrent;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>Exam paths: the answer card's page count, kept per exam id while the stand-in runs.</summary>
        public static void MapExam(WebApplication app, Store store)
        {
            var cardPages = new ConcurrentDictionary<string, int>();

            // ApiDataHelper.UpdateCardPages: form fields ExamID and Pages (a whole number of pages, at least 1).
            app.MapPost("/api/v1/exam/cardpages", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                string examId = form["ExamID"];
                if (string.IsNullOrEmpty(examId) || !int.TryParse(form["Pages"], out int pages) || pages < 1)
                {
                    return Results.Json(Fail("考试ID或页数无效"));
                }
                cardPages[examId] = pages;
                return Results.Json(Ok(pages));
            });

            // The page count recorded for an exam.
            app.MapGet("/api/v1/exam/cardpages", (string examId) =>
                cardPages.TryGetValue(examId ?? "", out int pages) ? Results.Json(Ok(pages)) : Results.Json(Fail("未记录该考试的答题卡页数")));
        }
    }
}
