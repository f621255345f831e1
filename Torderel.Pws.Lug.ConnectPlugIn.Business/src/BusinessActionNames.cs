/*
 * Holds the business action name used to create a new employee, as a string constant.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
  /// <summary>
  /// Defines business actions in Torderel.Pws.Lug.ConnectPlugIn.Business layer
  /// </summary>
  internal static class BusinessActionNames
  {
    #region Constants

    public const string CreateNewEmployee = "CreateNewEmployee";

    #endregion
  }
}
