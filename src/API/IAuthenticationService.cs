/*
 * Refit client that posts the parameter dictionary to the token endpoint. ApiResponse exposes the
 * HTTP status instead of throwing on failure.
 */
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BeldeNor.API
{
    public partial interface IAuthenticationService
    {
        [Post("/api/v1/auth/token")]
        Task<ApiResponse<AuthenticationResponse>> GetToken(IDictionary<string, string> parameters);
    }
}
