using System.Text.Json.Nodes;

namespace FENVELOR.Server
{
    /// <summary>The stand-in's data: one JSON file per part in data/, kept in memory while it runs.</summary>
    public class Store
    {
        private readonly string _dir;
        private readonly Dictionary<string, JsonNode> _files = new Dictionary<string, JsonNode>();

        public Store(string dir) { _dir = dir; }

        public string Dir => _dir;

        /// <summary>The content of data/{name}.json (loaded on first use).</summary>
        public JsonNode this[string name]
        {
            get
            {
                lock (_files)
                {
                    if (!_files.TryGetValue(name, out JsonNode node))
                    {
                        node = JsonNode.Parse(File.ReadAllText(Path.Combine(_dir, name + ".json")));
                        _files[name] = node;
                    }
                    return node;
                }
            }
        }
    }

    /// <summary>The reply shape of the program's BaseEntity&lt;T&gt;.</summary>
    public static partial class Routes
    {
        public static object Ok(object data, string message = "") => new { IsSuccess = true, OutputMessage = message, Data = data };

        public static object Fail(string message) => new { IsSuccess = false, OutputMessage = message, Data = (object)null };
    }
}
