namespace MineVik.Api.Models.MeetTheTeam
{
    /// <summary>
    /// One field sales manager of the meet-the-team page.
    /// </summary>
    public class FieldSalesManagerItem
    {
    }
}
