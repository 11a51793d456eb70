/*
 * Bundles a sequence of banner Guids with one DateActiveRangeOverrideItem in a single object.
 */
using MineVik.Data.Models.Override;
using System;
using System.Collections.Generic;

namespace MineVik.Api.Models.CMS.Migration.WinForm
{
    public class BannerSqlScriptRequest
    {
        public IEnumerable<Guid> BannerIds { get; set; }
        public DateActiveRangeOverrideItem DateActiveRangeOverride { get; set; }
    }
}
