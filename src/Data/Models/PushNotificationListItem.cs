/*
 * One push notification as listed to a user: its ids, title, body, raw data string, long content,
 * send time and read flag.
 */
using System;

namespace MineVik.Data.Models;

public class PushNotificationListItem
{
  public Guid PushNotificationId { get; set; }
  public Guid PushNotificationCampaignId { get; set; }
  public string Title { get; set; }
  public string Body { get; set; }
  public string Data { get; set; }
  public string LongContent { get; set; }
  public DateTime DateSent { get; set; }
  public bool IsRead { get; set; }
}
