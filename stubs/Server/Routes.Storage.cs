using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Microsoft.AspNetCore.StaticFiles;

namespace FENVELOR.Server
{
    public static partial class Routes
    {
        /// <summary>
        /// Storage paths. Azure: SAS tokens that Azurite (the blob service at the program's AzureBlobHost)
        /// accepts, signed with the account key and 3DES-encrypted with the program's S_KEY/S_IV. Huawei
        /// OBS: temporary credentials DES-encrypted with the program's HWDESKEY, and the object store the
        /// OBS stand-in (stubs/OBS) puts to, reads from and deletes from, kept in the ObsDir folder.
        /// </summary>
        public static void MapStorage(WebApplication app, Store store)
        {
            JsonNode cfg = store["storage"];
            // The program's own settings: the 3DES key and IV, and the blob host.
            Dictionary<string, string> settings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, (string)cfg["AppConfig"]))
                .Descendants("add").ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
            string account = (string)cfg["Account"];
            string blobHost = string.Format(settings["AzureBlobHost"], account);
            byte[] accountKey = Convert.FromBase64String((string)cfg["AccountKey"]);
            JsonNode containers = cfg["Containers"];
            bool created = false;

            // Service SAS (version 2018-03-28, the one WindowsAzure.Storage 9.3 signs) for one container.
            string Sas(string area, string permissions)
            {
                string container = (string)containers[area];
                if (!created)
                {
                    created = CreateContainers(blobHost, account, accountKey, containers.AsObject().Select(c => (string)c.Value));
                }
                string se = DateTime.UtcNow.AddHours(2).ToString("yyyy-MM-ddTHH:mm:ssZ");
                string sig = Sign(accountKey, string.Join("\n", permissions, "", se, $"/blob/{account}/{container}", "", "", "", SasVersion, "", "", "", "", ""));
                return $"?sv={SasVersion}&sr=c&sig={Uri.EscapeDataString(sig)}&se={Uri.EscapeDataString(se)}&sp={permissions}";
            }
            string Encrypted(string area, string permissions)
            {
                using TripleDES des = TripleDES.Create();
                byte[] plain = Encoding.UTF8.GetBytes(Sas(area, permissions));
                return Convert.ToBase64String(des.CreateEncryptor(Convert.FromBase64String(settings["S_KEY"]), Convert.FromBase64String(settings["S_IV"])).TransformFinalBlock(plain, 0, plain.Length));
            }
            object Credentials(string area) => new { UrlPre = $"{blobHost}{containers[area]}/", Credentials = Sas(area, "rl").TrimStart('?') };

            app.MapGet("/api/v1/storage/core/sas", () => Results.Json(Ok(Encrypted("Core", "racwdl"))));
            app.MapGet("/api/v1/admin/storage/third/sas", () => Results.Json(Ok(Encrypted("Third", "racwdl"))));
            app.MapGet("/api/v1/storage/school/sas", () => Results.Json(Ok(Encrypted("School", "racwdl"))));
            app.MapGet("/api/v1/storage/mt/school/sas", () => Results.Json(Ok(Encrypted("School", "racwdl"))));
            app.MapGet("/api/v1/admin/storage/school/scan", () => Results.Json(Ok(Encrypted("School", "rl"))));
            app.MapGet("/api/v1/storage/mt/reference/token", () => Results.Json(Ok(Credentials("Reference"))));
            app.MapGet("/api/v1/storage/cloudquestion/token", () => Results.Json(Ok(Credentials("CloudQuestion"))));
            app.MapGet("/api/v1/storage/container", () => Results.Json(Ok(new
            {
                CoreStorageAccount = account,
                CoreContainerName = (string)containers["Core"],
                ThirdContainerName = (string)containers["Third"],
                SchoolStorageAccount = account,
                SchoolContainerName = (string)containers["School"],
            })));

            // Huawei OBS: each call hands out new temporary credentials, valid for an hour.
            var issued = new ConcurrentDictionary<string, (string Sk, string Token, DateTime Expires)>();
            string obsDir = (string)cfg["ObsDir"];
            app.MapGet("/api/utility/v1/gethwstorageinfo", (HttpRequest req) =>
            {
                string endpoint = $"{req.Scheme}://{req.Host}/obs";
                var data = new Dictionary<string, object>();
                foreach (KeyValuePair<string, JsonNode> bucket in cfg["Buckets"].AsObject())
                {
                    data["Pre" + bucket.Key] = $"{endpoint}/{bucket.Value}/";
                    data["Bucket" + bucket.Key] = (string)bucket.Value;
                }
                string ak = Guid.NewGuid().ToString("N"), sk = Guid.NewGuid().ToString("N"), token = Guid.NewGuid().ToString("N");
                DateTime expires = DateTime.Now.AddHours(1);
                issued[ak] = (sk, token, expires);
                data["HWEndpoint"] = endpoint;
                data["HWTempAK"] = DesHex((string)cfg["HWDesKey"], ak);
                data["HWTempSK"] = DesHex((string)cfg["HWDesKey"], sk);
                data["HWTempToken"] = token;
                data["HWTempExpires"] = expires.ToString("yyyy-MM-dd HH:mm:ss");
                return Results.Json(Ok(data));
            });

            // Objects: reads are public (the pages load them through the Pre* addresses); writes and
            // deletes must be signed with issued credentials: "OBS {ak}:{base64 HMAC-SHA1(sk, METHOD\n/bucket/key)}".
            IResult Refused(HttpRequest req, string bucket, string key)
            {
                // Only the method and /bucket/key are signed here, whereas OBS itself signs the
                // method, Content-MD5, Content-Type, Date and the canonical x-obs- headers ahead
                // of the resource.
                string[] auth = req.Headers.Authorization.ToString().Replace("OBS ", "").Split(':');
                if (auth.Length != 2 || !issued.TryGetValue(auth[0], out var c) || c.Expires < DateTime.Now
                    || req.Headers["x-obs-security-token"] != c.Token
                    || auth[1] != Convert.ToBase64String(new HMACSHA1(Encoding.UTF8.GetBytes(c.Sk)).ComputeHash(Encoding.UTF8.GetBytes($"{req.Method}\n/{bucket}/{key}"))))
                {
                    return ObsError(403, "AccessDenied", "The credentials or the signature do not match.");
                }
                return null;
            }
            string ObjectPath(string bucket, string key) => Path.Combine(obsDir, bucket, key);
            // The third-party store the question searches fill: the same key in the OBS third bucket and the Azure third container.
            PutThird = (key, html) =>
            {
                string path = ObjectPath((string)cfg["Buckets"]["Third"], key);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, html);
                var put = new HttpRequestMessage(HttpMethod.Put, $"{blobHost}{containers["Third"]}/{key}{Sas("Third", "racwdl")}") { Content = new StringContent(html, Encoding.UTF8, "text/html") };
                put.Headers.Add("x-ms-blob-type", "BlockBlob");
                using var http = new HttpClient();
                http.Send(put).EnsureSuccessStatusCode();
            };
            app.MapPut("/obs/{bucket}/{**key}", async (HttpRequest req, string bucket, string key) =>
            {
                IResult refused = Refused(req, bucket, key);
                if (refused != null)
                {
                    return refused;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(ObjectPath(bucket, key)));
                using (FileStream file = File.Create(ObjectPath(bucket, key)))
                {
                    await req.Body.CopyToAsync(file);
                }
                // The reply is 200 with an empty body and no ETag header, while OBS sends the
                // stored object's ETag on a successful put.
                return Results.Ok();
            });
            // Any caller may read here, with no signature, and a Range header is ignored; OBS
            // checks reads against the bucket's and object's access rules unless they allow public
            // reads, and honours byte ranges.
            app.MapGet("/obs/{bucket}/{**key}", (string bucket, string key) =>
            {
                if (!File.Exists(ObjectPath(bucket, key)))
                {
                    return ObsError(404, "NoSuchKey", "The specified key does not exist.");
                }
                new FileExtensionContentTypeProvider().TryGetContentType(key, out string type);
                return Results.File(Path.GetFullPath(ObjectPath(bucket, key)), type ?? "application/octet-stream");
            });
            app.MapDelete("/obs/{bucket}/{**key}", (HttpRequest req, string bucket, string key) =>
            {
                IResult refused = Refused(req, bucket, key);
                if (refused != null)
                {
                    return refused;
                }
                File.Delete(ObjectPath(bucket, key));
                return Results.NoContent();
            });
        }

        /// <summary>Stores an HTML text at a key of the third-party store (set by MapStorage).</summary>
        private static Action<string, string> PutThird;

        private const string SasVersion = "2018-03-28";

        private static string Sign(byte[] key, string stringToSign) => Convert.ToBase64String(new HMACSHA256(key).ComputeHash(Encoding.UTF8.GetBytes(stringToSign)));

        /// <summary>Creates the containers in the blob service with an account SAS; false while it does not answer.</summary>
        private static bool CreateContainers(string blobHost, string account, byte[] accountKey, IEnumerable<string> containers)
        {
            string se = DateTime.UtcNow.AddMinutes(5).ToString("yyyy-MM-ddTHH:mm:ssZ");
            string sig = Sign(accountKey, string.Join("\n", account, "rwdlac", "b", "sco", "", se, "", "", SasVersion, ""));
            using var http = new HttpClient();
            try
            {
                foreach (string container in containers)
                {
                    var response = http.PutAsync($"{blobHost}{container}?restype=container&sv={SasVersion}&ss=b&srt=sco&sp=rwdlac&se={Uri.EscapeDataString(se)}&sig={Uri.EscapeDataString(sig)}", null).Result;
                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.Conflict)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        /// <summary>Hex of the DES-CBC (key = IV) encryption, as HuaweiObs.DecryptString reads it.</summary>
        private static string DesHex(string key, string text)
        {
            using DES des = DES.Create();
            byte[] plain = Encoding.UTF8.GetBytes(text);
            byte[] k = Encoding.UTF8.GetBytes(key);
            return Convert.ToHexString(des.CreateEncryptor(k, k).TransformFinalBlock(plain, 0, plain.Length));
        }

        /// <summary>
        /// The error body holds only Code and Message, while OBS error replies also carry fields
        /// such as RequestId and HostId.
        /// </summary>
        private static IResult ObsError(int status, string code, string message) =>
            Results.Content(new XElement("Error", new XElement("Code", code), new XElement("Message", message)).ToString(), "application/xml", null, status);
    }
}
