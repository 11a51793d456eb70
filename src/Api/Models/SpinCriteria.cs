namespace MineVik.Api.Models;

/// <summary>
/// One criterion of a spin campaign status.
/// </summary>
public class SpinCriteria
{
}
