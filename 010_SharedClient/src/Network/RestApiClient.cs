/*
 * Holds an HttpClient set to a fixed base address at construction.
 */
namespace Shared.Client.Network;

public class RestApiClient
{
    private readonly HttpClient _httpClient;

    public RestApiClient(HttpClient httpClient) {
        _httpClient = httpClient;

        _httpClient.BaseAddress = new Uri("https://swapi.dev/api/");
    }
}
