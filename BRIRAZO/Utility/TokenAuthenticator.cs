/*
 * RestSharp authenticator that puts the stored token, unchanged and with no scheme prefix, into
 * the Authorization header of each request it authenticates.
 */
using RestSharp;
using RestSharp.Authenticators;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 请求头 Authorization 带上登录令牌；服务器在应答的 Authorization 头中返回新令牌
    /// </summary>
    public class TokenAuthenticator : IAuthenticator
    {
        private readonly string _token;

        public TokenAuthenticator(string token)
        {
            _token = token;
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            request.AddHeader("Authorization", _token);
        }
    }
}
