/*
 * A news item: id, title, text, image URL, first publication time in raw and formatted forms, and
 * an optional link checked with HasLink.
 */
using System;

namespace PriveNo.Shared.Models
{
    public interface INews
    {
        string Id { get; }
        string Title { get; }
        string Text { get; }
        string ImageUrl { get; }
        DateTime FirstPublicationDateTime { get; }
        Theme.ILFString FormattedDateTime { get; }
        Theme.ILFString FormattedDate { get; }
        Theme.ILFString FormattedTime { get; }
        string Link { get; }
        bool HasLink();
    }
}
