using Welrevia.ObjectModel.Models.Environment;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// CartridgeType IService: loads and lists the IVD cartridge types of the current run mode.
    /// </summary>
    public interface ICartridgeTypeService : IProfileService<CartridgeType>
    {
    }
}
