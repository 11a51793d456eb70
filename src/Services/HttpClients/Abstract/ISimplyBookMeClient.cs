/*
 * Declares an availability check that returns a wrapped bool and a call for predefined values.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.SimplyBookMe;

namespace MineVik.Services.HttpClients.Abstract;

public interface ISimplyBookMeClient
{
    Task<ApiResponse<bool>> IsSimplyBookMeUp();
    Task<ApiResponse<PredefinedValueItem>> GetPredefinedValues();
}
