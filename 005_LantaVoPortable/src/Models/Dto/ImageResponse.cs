namespace LantaVo.Portable.Models.Dto;


    /// <summary>
    /// For read traveler profile image response
    /// </summary> 
    public record ImageResponse
    {
        /// <summary>
        /// Both values are optional; null means the service omitted them.
        /// </summary>
        public string? Type { get; set; }
        public int? MultimediaId { get; set; }

    }
