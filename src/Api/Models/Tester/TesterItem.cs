/*
 * Says whether a user is an active tester and gives their settings; the second class carries an
 * email address and password.
 */
namespace MineVik.Api.Models.Tester;

public class TesterItem
{
    public bool IsActiveTester { get; set; }
    public TesterSettingsItem? Settings { get; set; }
}

public class TesterPasswordSubmissionModel
{
    public string EmailAddress { get; set; }
    public string Password { get; set; }
}
