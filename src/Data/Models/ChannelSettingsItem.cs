/*
 * Holds one channel's settings: its id, name, certificate file name, personal email flag and an
 * optional help form flag.
 */
using System;

namespace MineVik.Data.Models;

public class ChannelSettingsItem
{
  public Guid ChannelId { get; set; }
  public string ChannelName { get; set; }
  public string ChannelCertificateFile { get; set; }
  public bool AllowPersonalEmail { get; set; }
  public bool? ShowHelpForm { get; set; }
}
