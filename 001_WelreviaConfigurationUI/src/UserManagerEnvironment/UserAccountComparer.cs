using System;
using System.Collections.Generic;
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

    public int Compare(UserAccount x, UserAccount y)
    {
      int result = _comparer(x, y);
      if ((result == 0) && (String.Compare(PropertyName, "UserId", StringComparison.Ordinal) != 0))
        result = String.Compare(x.UserId, y.UserId, StringComparison.OrdinalIgnoreCase) * Direction;
      return result;
    }
  }
}
