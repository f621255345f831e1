/*
 * Keeps three parts of the data being exchanged. Context graph elements can be found by type or
 * predicate and inserted at an index. Business-object hierarchy elements can be found by type or
 * index and include one target element. Field values are stored by field id.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades
{
  using System;

  public interface IDataTree
  {
    IContextGraphElement GetContextGraphElementByType(Type type);

    bool RemoveContextGraphElementByType(Type type);

    bool ReplaceContextGraphElementByType(Type type, IContextGraphElement contextGraphElement);

    IContextGraphElement BuildNewContextGraphElement(Type type, string filterId);

    /// <summary>
    /// Pairs with InsertContextGraphElement to place a new element relative to one found by the
    /// predicate.
    /// </summary>
    int FindContextGraphElementIndex(Predicate<IContextGraphElement> match);

    void InsertContextGraphElement(int index, IContextGraphElement contextGraphElement);

    IBusinessObjectHierarchyElement GetBusinessObjectHierarchyElementByType(Type type);

    IBusinessObjectHierarchyElement GetBusinessObjectHierarchyElementByIndex(int index);

    int CountBusinessObjectHierarchyElements();

    IBusinessObjectHierarchyElement GetTargetBusinessObjectHierarchyElement();

    bool ReplaceBusinessObjectHierarchyElementByType(Type type, IBusinessObjectHierarchyElement businessObjectHierarchyElement);

    string GetHistEnum(IBusinessObjectHierarchyElement businessObjectHierarchyElement, int fieldId);

    /// <summary>
    /// fieldName is stored with the value, but lookup and removal use fieldId only.
    /// </summary>
    void AddToValueDictionary(int fieldId, object value, string fieldName);

    bool TryGetFromValueDictionary(int fieldId, out object value);

    bool RemoveFromValueDictionary(int fieldId);
  }
}
