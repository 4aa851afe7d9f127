/*
 * A list of label/value boxes. One Add overload appends a spacer of the given height and the other
 * appends a name/value pair; both return the new box so the caller can set it up further.
 */
namespace ValraLin.NetCore.PDF.Components;

internal class PropertyValueBoxList : List<PropertyValueBox>
{
    public PropertyValueBox Add(double space)
    {
        var x = new PropertyValueBox { Space = space };
        Add(x);

        return x;
    }

    public PropertyValueBox Add(string? name, string? value)
    {
        var x = new PropertyValueBox { Name = name, Value = value };
        Add(x);
        return x;
    }
}
