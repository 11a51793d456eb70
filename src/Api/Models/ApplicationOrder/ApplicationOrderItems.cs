namespace MineVik.Api.Models.ApplicationOrder;

/// <summary>
/// Card application form, order and history payloads exchanged with the API.
/// </summary>
public class ApplicationOrderFormStatusItem
{
}

public class ApplicationOrderPlacedResultItem
{
}

public class ApplicationOrderHistoryItem
{
}

public class ApplicationOrderAddressVerificationItem
{
}

public class ApplicationOrderSubmission
{
}
