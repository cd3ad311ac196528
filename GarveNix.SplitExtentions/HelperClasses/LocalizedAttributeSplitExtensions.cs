/*
 * Provides a DescriptionAttribute whose description is built each time it is read, by looking up
 * the stored key along with a default value and wrapping the result in a prefix and postfix.
 */
using System.ComponentModel;

namespace GarveNix.SplitExtentions.HelperClasses;

public class LocalizedAttributeSplitExtensions(
    string displayNameKey,
    string defaultValue,
    string prefix,
    string postfix)
    : DescriptionAttribute(displayNameKey) {
    private string _defaultValue = defaultValue;
    private string _postfix = postfix;
    private string _prefix = prefix;

    /// <summary>
    /// Uses empty prefix and postfix, so the description is just the looked-up text.
    /// </summary>
    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) : this(displayNameKey,
        defaultValue, "", "") { }

    /// <summary>
    /// DescriptionValue holds the key given to the base constructor.
    /// </summary>
    public override string Description => _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) + _postfix;
}
