/*
 * Builds API clients that send a bearer token obtained through the OAuth client-credentials grant
 * from the identity server. CreateApiClient awaits Login, then sets that token as a default
 * Authorization header on a new HttpClient aimed at the environment's API URL. Because the factory
 * is registered as a singleton, every caller shares its token cache, which serves only the client
 * id that obtained the token.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using DravoRo.ApiClient;
using BeldeNor.API;
using static System.Net.Mime.MediaTypeNames;

namespace BeldeNor;

public class DravoroApiClientFactory : IDravoroApiClientFactory
{
	private readonly IEnvironmentConfiguration _environmentConfiguration;
	private string? _accessToken;
	/// <summary>
	/// Set only when caching is enabled and a login succeeds; it holds an absolute UTC expiry time.
	/// </summary>
	private DateTime _accessTokenExpiresIn;
	private string? _accessTokenClientId;

	public DravoroApiClientFactory(IEnvironmentConfiguration environmentConfiguration)
	{
		_environmentConfiguration = environmentConfiguration;
	}

	public async Task<DravoRoApiClient> CreateApiClient(string clientId, string clientSecret, bool enableTokenCache)
	{
		var accessToken = await Login(clientId, clientSecret, enableTokenCache);

		var httpClient = new HttpClient
		{
			BaseAddress = new Uri(_environmentConfiguration.APIUrl),
			DefaultRequestHeaders = { { "Authorization", $"Bearer {accessToken}" }
		}};

		return new DravoRoApiClient(httpClient);

	}

	private async Task<string> Login(string clientId, string clientSecret, bool enableTokenCache)
	{
		var idServerApi = Refit.RestService.For<IAuthenticationService>(_environmentConfiguration.IdentityServerUrl);

		// All four conditions must hold for the cached token to be reused. A call with caching
		// disabled always requests a new token and leaves any cached token unchanged.
		if (enableTokenCache && !string.IsNullOrEmpty(_accessToken) && _accessTokenClientId == clientId && !TokenHelper.IsEmptyOrInvalid(_accessTokenExpiresIn))
		{
			// Reuse saved token during 'cache period'
			// -> this Makes sense in cases when token lives longer than actual export (e.g. 5 min).
			return _accessToken;
		}

		var requestData = new Dictionary<string, string> {
			{ "grant_type", "client_credentials" },
			{ "client_id", clientId },
			{ "client_secret", clientSecret }
		};

		var result = await idServerApi.GetToken(requestData);

		// A null result or any error goes to the exception below, which carries the status code
		// and error content.
		if (result?.IsSuccessStatusCode == true && result?.Error == null)
		{
			if (enableTokenCache)
			{
				_accessToken = result.Content.AccessToken;
				_accessTokenClientId = clientId;
				// For example, ExpiresIn 3600 received at 10:00 UTC stores 11:00 UTC.
				_accessTokenExpiresIn = DateTime.UtcNow.AddSeconds(result.Content.ExpiresIn);
			}

			return result.Content.AccessToken;
		}
		else
		{
			throw new InvalidOperationException($"Login failed. Status Code: {result?.StatusCode} Content: {(result?.Error as Refit.ApiException)?.Content}");
		}
	}
}

public interface IDravoroApiClientFactory
{
	Task<DravoRoApiClient> CreateApiClient(string clientId, string clientSecret, bool enableTokenCache);
}
