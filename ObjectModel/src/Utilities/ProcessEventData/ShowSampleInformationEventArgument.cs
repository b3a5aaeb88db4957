namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
  /// <summary>Provides data for the Show Sample Information-Event.</summary>
  public class ShowSampleInformationEventArgument
  {
    /// <summary>Stores a value indicating wether the sample information should be shown after importing and validation.</summary>
    private bool showSampleInformation;

    /// <summary>Initializes a new instance of the <see cref="ShowSampleInformationEventArgument" /> class.</summary>
    /// <param name="showSampleInformation">A value indicating wether the sample information should be shown.</param>
    public ShowSampleInformationEventArgument(bool showSampleInformation)
    {
      // The constructor goes through the setter, which has no side effects, so this is the same as
      // assigning the field. The property stays settable, so code holding this instance reads any
      // later change.
      this.ShowSampleInformation = showSampleInformation;
    }

    /// <summary>Gets or sets a value indicating wether the sample information should be shown after importing and validation.</summary> 
    public bool ShowSampleInformation
    {
      get { return this.showSampleInformation; }
      set { this.showSampleInformation = value; }
    }
  }
}
