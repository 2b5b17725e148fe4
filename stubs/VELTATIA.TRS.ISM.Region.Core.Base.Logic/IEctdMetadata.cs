// Stand-in for the ISM host's eCTD metadata interface and the item with which the host hands it in.
namespace VELTATIA.TRS.Common.Region.Core.Base.Interface
{
    /// <summary>
    /// eCTD metadata item of a submission
    /// </summary>
    public interface IEctdMetadata
    {
        /// <summary>
        /// Gets the name of the metadata.
        /// </summary>
        string MetadataName { get; }
        /// <summary>
        /// Gets the metadata value.
        /// </summary>
        string MetadataValue { get; }
        /// <summary>
        /// Gets the key of the node group that the item belongs to.
        /// </summary>
        long? NodeGroupKey { get; }
    }

    /// <summary>
    /// eCTD metadata item
    /// </summary>
    /// <seealso cref="IEctdMetadata" />
    public class EctdMetadata : IEctdMetadata
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EctdMetadata"/> class.
        /// </summary>
        /// <param name="metadataName">Name of the metadata.</param>
        /// <param name="metadataValue">The metadata value.</param>
        /// <param name="nodeGroupKey">The node group key.</param>
        public EctdMetadata(string metadataName, string metadataValue, long? nodeGroupKey)
        {
            MetadataName = metadataName;
            MetadataValue = metadataValue;
            NodeGroupKey = nodeGroupKey;
        }

        /// <inheritdoc />
        public string MetadataName { get; }
        /// <inheritdoc />
        public string MetadataValue { get; }
        /// <inheritdoc />
        public long? NodeGroupKey { get; }
    }
}
