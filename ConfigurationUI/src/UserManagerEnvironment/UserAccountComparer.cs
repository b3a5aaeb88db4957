using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Welrevia.ObjectModel.Models.UserData;
namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
  public class UserAccountComparer : IComparer<UserAccount>
  {
    private delegate int UserAccountComparerDelegate(UserAccount userAccount1, UserAccount userAccount2);
    private UserAccountComparerDelegate _comparer;
    private string _propertyName;
    private int _direction;
    public string PropertyName
    {
      get { return _propertyName; }
      private set { _propertyName = value; }
    }
    // 1: Ascending, -1: Descending
    public int Direction
    {
      get { return _direction; }
      private set { _direction = value; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserAccountComparer"/> class that compares the accounts by
    /// a property (texts without regard to case), ties by user id.
    /// </summary>
    /// <param name="propertyName">The name of the <see cref="UserAccount"/> property.</param>
    /// <param name="direction">The sort direction.</param>
    public UserAccountComparer(string propertyName, ListSortDirection direction)
    {
      PropertyName = propertyName;
      Direction = direction == ListSortDirection.Ascending ? 1 : -1;
      PropertyInfo property = typeof(UserAccount).GetProperty(propertyName);
      _comparer = delegate(UserAccount userAccount1, UserAccount userAccount2)
      {
        object value1 = property.GetValue(userAccount1, null);
        object value2 = property.GetValue(userAccount2, null);
        if (property.PropertyType == typeof(string))
          return String.Compare((string)value1, (string)value2, StringComparison.OrdinalIgnoreCase) * Direction;
        return Comparer.Default.Compare(value1, value2) * Direction;
      };
    }

    public int Compare(UserAccount x, UserAccount y)
    {
      int result = _comparer(x, y);
      if ((result == 0) && (String.Compare(PropertyName, "UserId", StringComparison.Ordinal) != 0))
        result = String.Compare(x.UserId, y.UserId, StringComparison.OrdinalIgnoreCase) * Direction;
      return result;
    }
  }
}
