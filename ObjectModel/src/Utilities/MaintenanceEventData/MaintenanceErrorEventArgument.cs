namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
  /// <summary>Provides data for the MaintenanceError-Event.</summary>
  public class MaintenanceErrorEventArgument
  {
    /// <summary>Stores the error message.</summary>
    private string errorText;

    /// <summary>Initializes a new instance of the <see cref="MaintenanceErrorEventArgument" /> class.</summary>
    /// <param name="errorText">The message that descibes the error.</param>
    public MaintenanceErrorEventArgument(string errorText)
    {
      this.ErrorText = errorText;
    }

    /// <summary>Gets the message that describes the error.</summary> 
    public string ErrorText
    {
      get { return this.errorText; }
      private set { this.errorText = value; }
    }
  }
}
