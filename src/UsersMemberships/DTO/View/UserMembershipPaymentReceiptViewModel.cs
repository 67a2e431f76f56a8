/*
 * Payment receipt shape bound to JSON through Newtonsoft property names; the amount is a decimal
 * and every other field is a string.
 */
using Newtonsoft.Json;

namespace MelroTra.Models.Academy.UsersMemberships.DTO.View
{
    public class UserMembershipPaymentReceiptViewModel
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        /// <summary>
        /// The explicit name binds the snake_case key, which the default name match would miss.
        /// </summary>
        [JsonProperty("checkout_url")]
        public string CheckoutUrl { get; set; }
    }
}
