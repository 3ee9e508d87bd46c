// Stand-in for ABP's list result DTO (Volo.Abp.Application.Dtos).
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

/// <summary>
/// A list of items returned by an app service.
/// </summary>
public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; }

    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }
}
