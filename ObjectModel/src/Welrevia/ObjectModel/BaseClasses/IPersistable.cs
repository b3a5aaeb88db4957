
namespace Welrevia.ObjectModel.BaseClasses
{
    /// <summary>
    /// Interface, which defines the functionality of persistable objects of the core layer. 
    /// </summary>
    public interface IPersistable
    {
        /// <summary>
        /// Gets the descriptor of this <see cref="IPersistable" /> object, which holds all the information 
        /// needed to sring this objecto to the database or to a remote service function.
        /// </summary>
        /// <returns>The database descriptor of this object.</returns>
        EntityDescriptor GetDescriptor();

        /// <summary>
        /// Gets and sets the name of this <see cref="IPersistable" /> object.
        /// </summary>
        string Name { get; set; }
    }
}
