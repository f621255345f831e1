/*
 * Facade over the payroll store. It builds and combines filters, creates handles and records, and
 * reads and writes attributes addressed by attriplex strings. It also saves records, validates
 * fields and converts enums, dates, months and object ids between the API form and the system
 * form.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades
{
  using System;

  public interface IDataAccessService
  {
    IFilter CreateFilter(string filter);

    IFilter CombineFilters(IFilter firstFilter, IFilter secondFilter);

    IPersAggHandle CreateNewHandle();

    bool GetAttribute(IPersAggHandle handle, string attriplex, out string attributeValue);

    bool SetAttribute(IPersAggHandle handle, string attriplex, string attributeValue);

    bool SetMonthAttribute(IPersAggHandle handle, string attriplex, DateTime attributeValue);

    bool CreateNewPersAgg(
      int classId,
      IFilter filter,
      IPersAggHandle masterHandle,
      string ownerSetAttriplex,
      IPersAggHandle newHandle);

    bool Save(IPersAggHandle handle);

    bool CreateNewEmployee(
      IPersAggHandle newEmployeeHandle,
      string personnelNumber,
      string lastName,
      string firstName,
      string commencementOfEmployment,
      string accountingMonth);

    void ValidateField(string input, int dataTypeClassId, string propertyName);

    DateTime? ReadCurrentDateOfEmergence(IPersAggHandle clientHandle);

    bool CreateHistId(int classId, IPersAggHandle handle);

    /// <summary>
    /// ConvertEnumToLug and ConvertEnumToApi map one value of data type dataTypeId between the API
    /// and system forms, and IsEnumValueValid checks an API value for that type.
    /// </summary>
    string ConvertEnumToLug(int dataTypeId, string apiValue);

    string ConvertEnumToApi(int dataTypeId, string lugValue);

    bool IsEnumValueValid(int dataTypeId, string apiValue);

    string ConvertDateToLugMonth(DateTime dateValue);

    /// <summary>
    /// A nullable result, so a month string may yield no date.
    /// </summary>
    DateTime? ConvertLugMonthToDate(string month);

    string ConvertDateToLugDate(DateTime dateValue);

    bool SelectFilter(IPersAggHandle handle, IFilter filter);

    /// <summary>
    /// Reads a field from a dated history array for histDate and returns the value through
    /// attributeValue, with success as the bool result.
    /// </summary>
    bool GetHistAttribute(
      IPersAggHandle handle,
      DateTime histDate,
      string histArrayAttriplex,
      string fieldAttriplex,
      out string attributeValue);

    string ConvertObjectIdFromSqlToLug(string input);

    /// <summary>
    /// GetMinObjectId and GetMaxObjectId give the lowest and highest object id for a client number.
    /// </summary>
    string GetMinObjectId(int clientNumber);

    string GetMaxObjectId(int clientNumber);
  }
}
