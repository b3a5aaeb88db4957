namespace Welrevia.ObjectModel.Models.Utilities
{
  using Welrevia.Utility.Internationalization;

  /// <summary>Provides functionality been able to translate <see cref="CalibrationResultType" /> values to strings.</summary>
  public sealed class CalibrationResultTypeTranslator
  {
    /// <summary>Stores the enum translator.</summary>
    private static EnumTranslator<CalibrationResultType> typeTranslator;

    /// <summary>Initializes a new instance of the <see cref="CalibrationResultTypeTranslator" /> class.</summary>
    private CalibrationResultTypeTranslator()
    {
    }

    /// <summary>Translates the specified type.</summary>
    /// <param name="type">The type.</param>
    /// <returns>Returns a description of the given type.</returns>
    public static string Translate(CalibrationResultType type)
    {
      // All callers share one translator, which the static constructor creates before the first
      // call.
      return typeTranslator.Translate(type).Translation;
    }

    /// <summary>Initializes static members of the <see cref="CalibrationResultTypeTranslator" /> class.</summary>
    static CalibrationResultTypeTranslator()
    {
      // This static constructor runs once per application domain, before Translate is first used.
      typeTranslator = new EnumTranslator<CalibrationResultType>();
    }
  }
}
