/*
 * Retrieves the materials-and-tools FAQ entries with one GET to
 * CommonQuestion/MaterialsAndToolsFAQs through the ApiUserClient-based helper. The ApiResponse
 * holding the sequence of CommonQuestionItem is passed back untouched, and nothing is kept between
 * calls.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.CMS;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class CommonQuestionClient : ApplicationHttpClientHelper, ICommonQuestionClient
    {
        public CommonQuestionClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<IEnumerable<CommonQuestionItem>>> GetMaterialsAndToolsFAQs()
        {
            return await Get<ApiResponse<IEnumerable<CommonQuestionItem>>>("CommonQuestion/MaterialsAndToolsFAQs");
        }
    }
}
