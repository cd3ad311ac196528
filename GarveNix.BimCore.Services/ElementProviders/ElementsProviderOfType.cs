/*
 * Provides a Revit document's elements by passing the document, with a type fixed at construction,
 * to CollectorUtils.GetElementsOfCategoryClass.
 */
using GarveNix.Common.ValueProviders.Interfaces;
using GarveNix.ElementUtils;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace GarveNix.BimCore.Services.ElementProviders;
public class ElementsProviderOfType : IValueProvider<Document, List<Element>> {
    private Type _type;
    public ElementsProviderOfType(Type type) {
        _type= type;
    }

    /// <summary>
    /// The stored type is the only state, so one instance can serve any number of documents.
    /// </summary>
    public List<Element> Provide(Document doc) { return CollectorUtils.GetElementsOfCategoryClass(doc, _type); }
}
