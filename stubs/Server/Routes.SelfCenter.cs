using System.Text.Json.Nodes;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>Personal centre: a student's account and password, looked up in data/students.json.</summary>
        public static void MapSelfCenter(WebApplication app, Store store)
        {
            app.MapPost("/api/v1/teacher/studentpwd", async (HttpRequest request) =>
            {
                IFormCollection form = await request.ReadFormAsync();
                JsonNode row = store["students"]["classes"].AsArray()
                    .Where(c => (string)c["ClassID"] == form["ClassID"])
                    .SelectMany(c => c["Students"].AsArray())
                    .FirstOrDefault(s => (string)s["StudentID"] == form["StudentID"]);
                if (row == null)
                {
                    return Results.Json(Fail("该班级中没有这个学生"));
                }
                return Results.Json(Ok(new { Account = (string)row["Account"], Password = (string)row["Password"] }));
            });
        }
    }
}
