using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Finance.UserFinanceData.DTO.View;

/// <summary>
/// Finance order that paid for a membership update.
/// </summary>
public class UserFinanceOrderViewModel : BaseAcademyModel
{
}
