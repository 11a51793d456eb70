/*
 * Records a site event key with its session, request URL and, optionally, an employee number.
 */
namespace MineVik.Api.Models;

public class SiteEventItem
{
    public string? SiteEventKey { get; set; }
    public string? SessionId { get; set; }
    public string? RequestUrl { get; set; }
    public string? EmployeeNumber { get; set; }

    /// <summary>
    /// An empty constructor lets serialisers create the object and then fill in its properties.
    /// </summary>
    public SiteEventItem()
    {
        
    }

    /// <summary>
    /// The employee number can be left out and then stays null.
    /// </summary>
    public SiteEventItem(string seKey, string? sessionId, string requestUrl, string? employeeNumber = null)
    {
        this.SiteEventKey = seKey;
        this.SessionId = sessionId;
        this.RequestUrl = requestUrl;
        this.EmployeeNumber = employeeNumber;
    }
}
