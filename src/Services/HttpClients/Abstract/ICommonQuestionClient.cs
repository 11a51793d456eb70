using MineVik.Api.Models;
using MineVik.Api.Models.CMS;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the materials and tools FAQs.
/// </summary>
public interface ICommonQuestionClient
{
    Task<ApiResponse<IEnumerable<CommonQuestionItem>>> GetMaterialsAndToolsFAQs();
}
