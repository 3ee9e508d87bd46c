// Stand-in for ABP's form attributes; ReadOnlyInput picks the ReadOnly editor template.
using System;
using System.ComponentModel.DataAnnotations;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

/// <summary>
/// Leaves a property out of a generated form.
/// </summary>
public class DynamicFormIgnore : Attribute
{
}

/// <summary>
/// Shows a property as a read-only input.
/// </summary>
public class ReadOnlyInput : UIHintAttribute
{
    public ReadOnlyInput() : base("ReadOnly")
    {
    }
}

/// <summary>
/// Takes a select's options from the named page property.
/// </summary>
public class SelectItems : Attribute
{
    public SelectItems(string itemsListPropertyName)
    {
    }
}

/// <summary>
/// Shows a property as a text area.
/// </summary>
public class TextArea : Attribute
{
    public int Rows { get; set; }
}
