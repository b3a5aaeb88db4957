/*
 * Turns a ColumnId into a channel name by translating the enum value and prefixing it with the
 * localized channel prefix, through one shared static translator.
 */
using System.ComponentModel;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
  [LicenseProviderAttribute(typeof(SharedLicenseProvider))]
  public sealed class ColumnIdToChannelNameTranslator
  {
    private static EnumTranslator<ColumnId> columnIdTranslator;

    private ColumnIdToChannelNameTranslator()
    {
      LicenseManager.Validate(GetType());
    }

    static ColumnIdToChannelNameTranslator()
    {
      columnIdTranslator = new EnumTranslator<ColumnId>();
    }

    public static string Translate(ColumnId columnId)
    {
      string channelName = string.Empty;
      string translatedColumnName = columnIdTranslator.Translate(columnId).Translation;
      // A one-character translation gets a space after the prefix, so translation A gives the
      // prefix, a space and A, whereas a translation of two or more characters, or an empty one,
      // follows the prefix directly.
      if(translatedColumnName.Length == 1)
        channelName = StringFormatter.Format("{0} {1}", Messages.ChannelPrefix, translatedColumnName);
      else
        channelName = StringFormatter.Format("{0}{1}", Messages.ChannelPrefix, translatedColumnName);

      return channelName;
    }
  }
}
