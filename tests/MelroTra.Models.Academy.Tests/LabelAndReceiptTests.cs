/*
 * Checks JSON binding and enum labels without a database. A checkout-style JSON object
 * deserialized with Newtonsoft.Json fills a payment receipt view, snake_case key included. The
 * label helpers return EnumMember or Description text, and fall back to the number for values with
 * no declared member.
 */
using MelroTra.Models.Academy.AcademyTasks.DTO.Enum;
using MelroTra.Models.Academy.Membership.DTO.Enum;
using MelroTra.Models.Academy.UsersMemberships.DTO.View;
using Newtonsoft.Json;

namespace MelroTra.Models.Academy.Tests;

public class LabelAndReceiptTests
{
    [Fact]
    public void CheckoutJsonBindsToPaymentReceipt()
    {
        const string json = """
            {"token":"tok_1","type":"payment","state":"PENDING","amount":49.99,"currency":"EUR",
             "checkout_url":"https://checkout.example/pay/tok_1"}
            """;

        // The snake_case key "checkout_url" binds to CheckoutUrl, as the last tuple element shows.
        var receipt = JsonConvert.DeserializeObject<UserMembershipPaymentReceiptViewModel>(json)!;

        Assert.Equal(("tok_1", "payment", "PENDING", 49.99m, "EUR", "https://checkout.example/pay/tok_1"),
            (receipt.Token, receipt.Type, receipt.State, receipt.Amount, receipt.Currency, receipt.CheckoutUrl));
    }

    [Fact]
    public void TaskTypeLabelsAreTheirEnumMemberValues()
    {
        Assert.Equal("close_question", TaskTypeEnum.CloseQuestion.GetEnumMemberValue());
        Assert.Equal("open_question", TaskTypeEnum.OpenQuestion.GetEnumMemberValue());
        Assert.Equal("hands_on", TaskTypeEnum.HandsOn.GetEnumMemberValue());
        // 7 is not a declared member, so the label falls back to the number as text.
        Assert.Equal("7", ((TaskTypeEnum)7).GetEnumMemberValue());
    }

    [Fact]
    public void MembershipLevelLabelsAreTheirDescriptions()
    {
        Assert.Equal("Start", MembershipLevelEnum.START.GetDescription());
        Assert.Equal("Maverick", MembershipLevelEnum.MAVERICK.GetDescription());
        Assert.Equal("Evolution", MembershipLevelEnum.EVOLUTION.GetDescription());
        // The same fallback holds for descriptions: an undeclared 9 gives "9".
        Assert.Equal("9", ((MembershipLevelEnum)9).GetDescription());
    }
}
