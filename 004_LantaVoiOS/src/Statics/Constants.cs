namespace LantaVo.iOS.Statics
{
    /// <summary>
    /// Layout spacings in points. Padding_N is N points; Padding holds the named steps of the
    /// standard 8 point grid.
    /// </summary>
    public static class Constants
    {
        public const float Padding_0 = 0f;
        public const float Padding_4 = 4f;
        public const float Padding_5 = 5f;
        public const float Padding_8 = 8f;
        public const float Padding_10 = 10f;
        public const float Padding_12 = 12f;
        public const float Padding_15 = 15f;
        public const float Padding_16 = 16f;
        public const float Padding_17 = 17f;
        public const float Padding_22 = 22f;
        public const float Padding_24 = 24f;
        public const float Padding_25 = 25f;
        public const float Padding_30 = 30f;
        public const float Padding_32 = 32f;
        public const float Padding_100 = 100f;

        public static class Padding
        {
            public const float None = 0f;
            public const float Standard = 8f;
            public const float Double = Standard * 2;
        }
    }
}
