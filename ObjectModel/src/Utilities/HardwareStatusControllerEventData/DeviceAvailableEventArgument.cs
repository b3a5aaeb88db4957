namespace Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData
{
  /// <summary>Provides data for the DeviceAvialableEvent.</summary>
  public class DeviceAvailableEventArgument
  {
    /// <summary>Stores the available member.</summary>
    private bool available;

    /// <summary>Gets or sets a value indicating whether available.</summary>
    /// <value><c>true</c> if passing; otherwise, <c>false</c>.</value>
    public bool Available
    {
      get { return this.available; }
      // This is a plain setter and raises no change notification, unlike the ModelBase properties.
      set { this.available = value; }
    }
  }
}
