/*
 * App version details in raw and formatted form, with a numeric build number.
 */
using System;

namespace PriveNo.Shared.Models
{
    public interface IApp
    {
        Theme.ILFString Version { get; }
        uint Build { get; }
        Theme.ILFString FormattedVersion { get; }
        Theme.ILFString FormattedBuild { get; }
    }
}
