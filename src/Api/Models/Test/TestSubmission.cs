namespace MineVik.Api.Models.Test;

/// <summary>
/// Body of the test call; the API sends the same shape back.
/// </summary>
public class TestSubmission
{
}
