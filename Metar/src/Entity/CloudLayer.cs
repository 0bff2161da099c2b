namespace Metar.Entity
{
    /// <summary>
    /// One cloud group: a layer such as BKN015CB, vertical visibility VV002, or a no-cloud
    /// descriptor such as NSC.
    /// </summary>
    public sealed class CloudLayer
    {
        /// <summary>
        /// None is used for a no-cloud descriptor.
        /// </summary>
        public enum CloudAmount
        {
            None,
            FEW,
            SCT,
            BKN,
            OVC,
            VV
        }

        /// <summary>
        /// CannotMeasure stands for "///".
        /// </summary>
        public enum CloudType
        {
            Empty,
            CB,
            TCU,
            CannotMeasure
        }

        public CloudAmount Amount { get; set; }

        public CloudType Type { get; set; }

        /// <summary>
        /// Null when the height is "///" or for a no-cloud descriptor.
        /// </summary>
        public Value BaseHeight { get; set; }

        /// <summary>
        /// NSC or NCD; null for a layer.
        /// </summary>
        public string NoCloudDescriptor { get; set; }

        public string FullLayer { get; set; }
    }
}
