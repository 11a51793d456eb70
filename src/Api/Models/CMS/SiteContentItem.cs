/*
 * Holds a content record's id, revision id, title and content; the Key attribute marks Id as the
 * primary key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MineVik.Api.Models.CMS
{
    public class SiteContentItem
    {
        [Key]
        public Guid Id { get; set; }
        public Guid RevisionId { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
