// Stand-in for the ISM host's regional object interface and the object with which the host hands it in.
namespace VELTATIA.TRS.Common.Core.Interface
{
    /// <summary>
    /// Regional object
    /// </summary>
    public interface IRegionalObject
    {
        /// <summary>
        /// Gets the description.
        /// </summary>
        string Description { get; }
    }

    /// <summary>
    /// Regional object
    /// </summary>
    /// <seealso cref="IRegionalObject" />
    public class RegionalObject : IRegionalObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegionalObject"/> class.
        /// </summary>
        /// <param name="description">The description.</param>
        public RegionalObject(string description)
        {
            Description = description;
        }

        /// <inheritdoc />
        public string Description { get; }
    }
}
