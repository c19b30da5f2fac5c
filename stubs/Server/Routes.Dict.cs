/*
 * Registers GET paths that serve the rows of the dict data set: a version list of each entry that
 * has a TableID, listed tables by name (any other name gives 404), and chapters filtered by
 * BookID.
 */
using System.Text.Json.Nodes;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>Dictionary tables UpdateDirection downloads through api/dict/v1/{table}/list.</summary>
        private static readonly string[] DictLists =
        {
            "code_area", "code_learning_stage", "code_learning_stage_subject", "code_notify_category",
            "code_question_ability", "code_question_difficalt", "code_exam_template", "mt_stagesubject_questiontype",
            "code_school_level", "code_subject", "code_tag", "code_teacher_level", "mt_area_book", "mt_book"
        };

        /// <summary>
        /// Dictionary paths: the version of each table and each table's rows, from data/dict.json, where
        /// a versioned table is {TableID, Version, Rows} and a book's chapters are plain lists.
        /// </summary>
        public static void MapDict(WebApplication app, Store store)
        {
            app.MapGet("/api/dict/v1/version", () => Results.Json(Ok(store["dict"].AsObject()
                .Where(t => t.Value is JsonObject o && o.ContainsKey("TableID"))
                .Select(t => new JsonObject { ["TableID"] = (int)t.Value["TableID"], ["TableName"] = t.Key, ["Version"] = (int)t.Value["Version"] })
                .ToList())));
            app.MapGet("/api/dict/v1/{table}/list", (string table) =>
                DictLists.Contains(table) ? Results.Json(Ok(store["dict"][table]["Rows"])) : Results.NotFound());
            app.MapGet("/api/base/v1/bookversion/get", () => Results.Json(Ok(store["dict"]["mt_bookversion"]["Rows"])));
            app.MapGet("/api/mt/reference/v1/get", () => Results.Json(Ok(store["dict"]["mt_reference_book"]["Rows"])));
            app.MapGet("/api/mt/reference/v1/{bookID}/chapter", (string bookID) =>
                Results.Json(Ok(RowsOf(store["dict"]["mt_reference_chapter"], bookID))));
            app.MapGet("/api/base/v1/{bookID}/bookchapter", (string bookID) =>
                Results.Json(Ok(RowsOf(store["dict"]["mt_chapter"], bookID))));
        }

        private static List<JsonNode> RowsOf(JsonNode chapters, string bookID)
        {
            return chapters.AsArray().Where(c => (string)c["BookID"] == bookID).ToList();
        }
    }
}
