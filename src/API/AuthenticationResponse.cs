/*
 * Maps the token endpoint's JSON body. Snake_case names such as access_token bind through
 * JsonPropertyName, while Scope binds by its own name.
 */
using System.Text.Json.Serialization;

namespace BeldeNor.API
{
    public class AuthenticationResponse
    {
        [JsonPropertyName("access_token")]
        public string? AccessToken { get; set; }
        [JsonPropertyName("expires_in")]
        public double ExpiresIn { get; set; }
        public string? Scope { get; set; }
        [JsonPropertyName("token_type")]
        public string TokenType { get; set; }
        [JsonPropertyName("refresh_token")]
        public string? RefreshToken { get; set; }
    }
}
