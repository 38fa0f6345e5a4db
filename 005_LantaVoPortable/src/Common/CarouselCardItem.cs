#nullable enable
using System.IO;

namespace LantaVo.Portable.Common;

/// <summary>
/// DTO for a Carousel Card.
/// </summary>
/// <param name="ImageStream">Background Image</param>
/// <param name="Title">Card Title</param>
/// <param name="Description">Card Description</param>
/// <param name="OnSelectionAction">Action to perform when title is clicked</param>
public sealed record CarouselCardItem(Stream ImageStream, string Title, string Description, Action OnSelectionAction);
