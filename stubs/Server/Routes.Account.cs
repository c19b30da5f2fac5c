/*
 * Registers a login POST that answers with a copy of the matching teacher row, a new random token,
 * no password and an empty menu.
 */
using System.Text.Json.Nodes;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>Login: the account and password are checked against data/accounts.json.</summary>
        public static void MapAccount(WebApplication app, Store store)
        {
            app.MapPost("/api/v1/teacher/login", async (HttpRequest request) =>
            {
                JsonNode body = await JsonNode.ParseAsync(request.Body);
                string account = (string)body?["Account"];
                string password = (string)body?["Password"];
                if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
                {
                    return Results.Json(Fail("请输入账号和密码"));
                }
                JsonNode row = store["accounts"]["teachers"].AsArray().FirstOrDefault(t => (string)t["Teacher"]["Account"] == account);
                if (row == null || (string)row["Password"] != password)
                {
                    return Results.Json(Fail("账号或密码错误"));
                }
                JsonNode login = row.DeepClone();
                login["Token"] = Guid.NewGuid().ToString("N");
                login.AsObject().Remove("Password");
                login["Menu"] = new JsonArray();
                return Results.Json(Ok(login));
            });
        }
    }
}
