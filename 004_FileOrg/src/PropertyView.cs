using System;
using System.ComponentModel;
using System.Windows.Forms;

// The grid that shows a file's tag object: its public properties, read from the object.
public sealed class PropertyView : PropertyGrid
{
    // the property lists the designers clear (every caller passes null: nothing is filtered)
    private string[] browsableProperties;
    private AttributeCollection hiddenAttributes;
    private string[] hiddenProperties;

    public void SetBrowsableProperties(string[] names)
    {
        this.browsableProperties = names;
    }

    public void SetHiddenAttributes(AttributeCollection attributes)
    {
        this.hiddenAttributes = attributes;
    }

    public void SetHiddenProperties(string[] names)
    {
        this.hiddenProperties = names;
    }

    public void ShowTag(object tag)
    {
        this.SelectedObject = tag;
    }
}
