/*
 * Checks a VAT number against the VIES service and reshapes the answer into a CheckVatResponse.
 * TryCheckVatAsync calls CheckVatAsync repeatedly, swallowing every exception, and returns null
 * once all attempts fail. CheckVatAsync makes one request, title-cases the name and address in the
 * current culture, and splits the address lines into separate fields.
 */
using System.Globalization;
using Vies;

namespace Backoffice.Services
{
    public record CheckVatResponse
    {
        public required string CountryCode { get; init; }
        public required string Name { get; init; }
        public required string VatNumber { get; init; }
        public required string Address { get; init; }
        public required string City { get; init; }
        public required string PostalCode { get; init; }
        public required bool Valid { get; init; }
    }

    public class VIESService
    {
        public VIESService()
        {
        }

        /// <summary>
        /// Attempts follow each other with no delay, and a zero or negative numberOfTries returns
        /// null without sending any request.
        /// </summary>
        public async Task<CheckVatResponse?> TryCheckVatAsync(string countryCode, string vatNumber, int numberOfTries = 5)
        {
            for (int i = 0; i < numberOfTries; i++)
            {
                try
                {
                    return await CheckVatAsync(countryCode, vatNumber);
                }
                catch
                {
                }
            }
            return null;
        }

        public async Task<CheckVatResponse> CheckVatAsync(string countryCode, string vatNumber)
        {
            checkVatPortTypeClient client = new();
            checkVatRequest request = new(countryCode, vatNumber);
            checkVatResponse response = await client.checkVatAsync(request);
            TextInfo textInfo = CultureInfo.CurrentCulture.TextInfo;
            // Lower-casing first lets ToTitleCase recapitalise all-caps words, since it leaves
            // fully upper-case words unchanged; for example "ACME TRADING" becomes "Acme Trading".
            string name = textInfo.ToTitleCase(response.name.ToLower());
            string orgAddress = textInfo.ToTitleCase(response.address.ToLower());

            string address = string.Empty;
            string city = string.Empty;
            string postalCode = string.Empty;

            // Any newline style separates lines and blank lines are dropped; the first three
            // become address, city and postal code in that order, and any further lines are
            // ignored.
            string[] addresses = orgAddress.Split(["\r\n", "\r", "\n"], StringSplitOptions.RemoveEmptyEntries);

            if (addresses.Length > 0) address = addresses[0];
            if (addresses.Length > 1) city = addresses[1];
            if (addresses.Length > 2) postalCode = addresses[2];

            return new CheckVatResponse()
            {
                CountryCode = response.countryCode.ToUpper(),
                Name = name,
                VatNumber = vatNumber,
                Address = address,
                City = city,
                PostalCode = postalCode,
                Valid = response.valid
            };
        }
    }
}
